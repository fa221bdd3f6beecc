/*
 * Lays out a column header's two children, a title and a sort indicator, side by side, giving the
 * title priority and shrinking first the gap, then the title, as the column narrows. Measure works
 * out SortIndicatorOffset and arrange reads it, so the indicator's x position comes from the last
 * measure pass.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using BetterDP;

namespace ViewKit {
    /// <summary>
    /// panel with support title + sorting indicator in left or in right when there is no space for title + panel width
    /// </summary>
    public class ListViewHeaderPanel: Panel {
        private static readonly double SpaceBetweenTitleAndIndicator = 15d;
        private static readonly Size InfiniteSize = new Size(double.PositiveInfinity, double.PositiveInfinity);
        /// <summary>
        /// Left edge of the sort indicator during arrange; negative when the indicator is wider
        /// than the panel.
        /// </summary>
        private double SortIndicatorOffset;

        static ListViewHeaderPanel() {
            DP.InitializeProperties(typeof(ListViewHeaderPanel));
        }

        #region Panel overrides
        protected override Size MeasureOverride(Size availableSize) {
            var firstChild = this.FirstChild();
            var secondChild = this.SecondChild();

            firstChild.Measure(InfiniteSize);

            // The gap margin from the last pass is cleared so the unconstrained measure gives the
            // indicator's bare width.
            secondChild.Margin = new Thickness(0);
            secondChild.Measure(InfiniteSize);

            var spaceBetweenWidth = SpaceBetweenTitleAndIndicator + firstChild.DesiredSize.Width + secondChild.DesiredSize.Width;

            //if column is too small, distance between title and image could by 0
            var spaceBetweenTitleAndIndicator = SpaceBetweenTitleAndIndicator;
            if (spaceBetweenWidth > availableSize.Width) {
                // Example: title 60, indicator 10 and width 80 need 85, which is 5 too many, so
                // the gap drops from 15 to 10; it never goes below 0.
                spaceBetweenTitleAndIndicator = Math.Max(0, SpaceBetweenTitleAndIndicator - (spaceBetweenWidth - availableSize.Width));
            }

            // if sort icon size is larger than available size -> move to left.
            if (secondChild.DesiredSize.Width > availableSize.Width) {
                // Example: width 8 and indicator 12 give an offset of -2, centring the indicator
                // over the column; the title is then measured to zero width and the panel claims
                // only the available width.
                SortIndicatorOffset = (availableSize.Width - secondChild.DesiredSize.Width) / 2;
                if (availableSize.Width < 6)
                    secondChild.Measure(new Size(0, availableSize.Height));
                else
                    secondChild.Measure(new Size(secondChild.DesiredSize.Width - SortIndicatorOffset, availableSize.Height));

                firstChild.Measure(new Size(0, availableSize.Height));
                return new Size(availableSize.Width, Math.Max(firstChild.DesiredSize.Height, secondChild.DesiredSize.Height));
            }

            //Normal logic title has first priority. If there is small text in a wide cell the sort icon has to float to prevent it from "jumping" from 1 position to another when the list changes so much that the title of the column gets cut off.
            secondChild.Margin = new Thickness(spaceBetweenTitleAndIndicator, 0, 0, 0);
            // The indicator's desired width now includes its left margin, so the title gets what
            // is left after both indicator and gap.
            secondChild.Measure(availableSize);
            var titleSize = new Size(availableSize.Width - secondChild.DesiredSize.Width, availableSize.Height);
            if (titleSize.Width < firstChild.DesiredSize.Width) {
                // The title does not fit, so the indicator is pinned to the right end and the
                // title is clipped, or hidden entirely when fewer than 16 pixels (Label) or 18
                // pixels (other elements) remain.
                SortIndicatorOffset = (availableSize.Width - secondChild.DesiredSize.Width);
                if (firstChild is Label) {
                    if (titleSize.Width < 16)
                        titleSize.Width = 0;
                }
                else if (titleSize.Width < 18)//"empter text ui to prevent text disappear behind sort icon"); 16 is because of system text control jump 1 px
                    titleSize.Width = 0;
                firstChild.Measure(titleSize);
            }
            else {
                //default
                SortIndicatorOffset = firstChild.DesiredSize.Width;
            }
            return new Size(firstChild.DesiredSize.Width + secondChild.DesiredSize.Width, Math.Max(firstChild.DesiredSize.Height, secondChild.DesiredSize.Height));
        }

        protected override Size ArrangeOverride(Size finalSize) {
            var firstChild = this.FirstChild();
            var secondChild = this.SecondChild();
            Point firstChildOffset;
            Point secondChildOffset;

            //logic for two alignments
            if (this.HorizontalContentAlignment == HorizontalAlignment.Right) {
                firstChildOffset = new Point(finalSize.Width - (secondChild.DesiredSize.Width + firstChild.DesiredSize.Width), (finalSize.Height - firstChild.DesiredSize.Height) / 2);
                // Right alignment puts the pair flush right; the indicator sits at the right edge
                // unless measure gave a negative centring offset.
                secondChildOffset = new Point(SortIndicatorOffset < 0 ? SortIndicatorOffset : (finalSize.Width - secondChild.DesiredSize.Width), (finalSize.Height - secondChild.DesiredSize.Height) / 2);
            }
            else if (this.HorizontalContentAlignment == HorizontalAlignment.Center) {
                firstChildOffset = new Point((finalSize.Width - (secondChild.DesiredSize.Width + firstChild.DesiredSize.Width)) / 2, (finalSize.Height - firstChild.DesiredSize.Height) / 2);

                // With a title of some width the indicator follows the centred title at its
                // offset; with an empty title the offset is used as it is.
                if (firstChild.DesiredSize.Width > 0)
                    secondChildOffset = new Point(SortIndicatorOffset < 0 ? SortIndicatorOffset : (firstChildOffset.X + SortIndicatorOffset), (finalSize.Height - secondChild.DesiredSize.Height) / 2);
                else
                    secondChildOffset = new Point(SortIndicatorOffset, (finalSize.Height - secondChild.DesiredSize.Height) / 2);
            }
            else {
                // Left and Stretch both land here: title at x 0, indicator at SortIndicatorOffset,
                // each centred vertically.
                firstChildOffset = new Point(0, (finalSize.Height - firstChild.DesiredSize.Height) / 2);
                secondChildOffset = new Point(SortIndicatorOffset, (finalSize.Height - secondChild.DesiredSize.Height) / 2);
            }


            // Children are arranged at their desired sizes and are not stretched to the final
            // size.
            firstChild.Arrange(new Rect(firstChildOffset, firstChild.DesiredSize));
            secondChild.Arrange(new Rect(secondChildOffset, secondChild.DesiredSize));

            return finalSize;
        }
        #endregion

        #region helper accessors
        private FrameworkElement FirstChild() {
            // Both accessors throw unless the panel has exactly two children and the requested one
            // is a FrameworkElement, so measure and arrange fail at once on any other content.
            if (this.InternalChildren.Count != 2)
                throw new NotImplementedException("ListViewHeaderPanel require 2 FrameworkElement children (title and sortIndicator)");
            if (this.InternalChildren[0] is FrameworkElement child)
                return child;

            throw new NotImplementedException("First child is not a FrameworkElement; ListViewHeaderPanel require 2 FrameworkElement children (title and sortIndicator)");
        }
        private FrameworkElement SecondChild() {
            if (this.InternalChildren.Count != 2)
                throw new NotImplementedException("ListViewHeaderPanel require 2 FrameworkElement childs (title and sortIndicator)");
            if (this.InternalChildren[1] is FrameworkElement child)
                return child;

            throw new NotImplementedException("Second child is not a FrameworkElement; ListViewHeaderPanel require 2 FrameworkElement children (title and sortIndicator)");
        }
        #endregion

        [DP]
        public System.Windows.HorizontalAlignment HorizontalContentAlignment {
            get { return this.Get<System.Windows.HorizontalAlignment>(); }
            set => this.Set<System.Windows.HorizontalAlignment>(value);
        }
    }
}
