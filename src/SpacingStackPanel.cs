/*
 * A stack panel that puts a fixed gap between consecutive visible children. Measure sums child
 * sizes along the stacking axis, adding one gap per child, then removes the trailing gap. Arrange
 * walks the same children in the same order and moves a running offset forward by each child's
 * desired length plus the gap. Changing Spacing invalidates measure, so both passes run again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ViewKit
{
    public class SpacingStackPanel : StackPanel
    {

        /// <summary>
        /// The metadata gives no default, so Spacing starts at 0 and the panel lays out like a
        /// plain stack panel.
        /// </summary>
        public static DependencyProperty SpacingProperty = DependencyProperty.Register("Spacing", typeof(Double), typeof(SpacingStackPanel), new PropertyMetadata(new PropertyChangedCallback(OnSpacingChanged)));

        public Double Spacing
        {
            get => (Double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            var retval = new System.Windows.Size();
            var children = Children;

            var layoutSize = availableSize;

            Boolean horizontal = Orientation == Orientation.Horizontal;
            var spacing = Spacing;
            Boolean reachedVisible = false;

            // Measure one direction at infinity ...
            if (horizontal)
                layoutSize = new Size(Double.PositiveInfinity, layoutSize.Height);
            else
                layoutSize = new Size(layoutSize.Width, Double.PositiveInfinity);

            foreach (var c in children.OfType<UIElement>())
            {

                // Collapsed children take neither space nor a gap. Hidden children still count,
                // because they keep their size.
                if (c.Visibility == Visibility.Collapsed) continue;
                
                reachedVisible = true;

                c.Measure(layoutSize);

                if (horizontal)
                {
                    // Example: horizontal, with children 40 and 60 wide and spacing 8, gives
                    // 40+8+60+8 = 116 here. It becomes 108 once the trailing gap is removed below.
                    // Height is the tallest child.
                    retval = new Size(retval.Width + c.DesiredSize.Width + spacing,Math.Max(retval.Height, c.DesiredSize.Height));
                }
                else
                {
                    retval = new Size(Math.Max(retval.Width, c.DesiredSize.Width), retval.Height + c.DesiredSize.Height + spacing);
                }
            }

            // Subtract last spacing ...
            if (horizontal)
                retval = new Size(retval.Width - (reachedVisible ? spacing : 0), retval.Height);
            else
                retval = new Size(retval.Width, retval.Height - (reachedVisible ? spacing : 0));

            return retval;
        }

        protected override Size ArrangeOverride(System.Windows.Size finalSize)
        {
            Boolean horizontal = Orientation == Orientation.Horizontal;
            var spacing = Spacing;
            var position = 0.0;

            foreach (UIElement c in Children.OfType<UIElement>())
            {
                if (c.Visibility == Visibility.Collapsed) continue;

                if (horizontal)
                {
                    var w = c.DesiredSize.Width;
                    // Each child gets its desired width and the panel's full final height. The
                    // offset then moves past the child and the gap.
                    c.Arrange(new Rect(position, 0, w, finalSize.Height));
                    position += w + spacing;
                }
                else
                {
                    var h = c.DesiredSize.Height;
                    c.Arrange(new Rect(0, position, finalSize.Width, h));
                    position += h + spacing;
                }
            }

            return finalSize;
        }

        public static void OnSpacingChanged(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            var sp = o as SpacingStackPanel;

            if (sp != null) sp.InvalidateMeasure();
        }
    }
}
