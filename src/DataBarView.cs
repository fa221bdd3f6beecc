/*
 * Renders a horizontal stacked bar of data items, with segment widths proportional to each item's
 * Size over a given total. SetData stores the items and total. Every refresh, whether from data,
 * template application or a size change, builds a fresh Grid with one column and one coloured
 * Border per item and replaces the content of the PART_Border template part. Short segments are
 * widened to at least CornerRadius, and the extra is taken back from a later segment so the bar
 * keeps its overall width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ViewKit
{
    public class DataBarView : UserControl, IControl
    {
        static DataBarView()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(DataBarView));
            BackgroundColorNameProperty = DependencyProperty.Register(
                "BackgroundColorName",
                typeof(string),
                typeof(DataBarView),
                new PropertyMetadata()
            );
            // CornerRadius defaults to 5 and serves both as the rounding of the bar's ends and as
            // the minimum segment width.
            CornerRadiusProperty = DependencyProperty.Register(
                "CornerRadius",
                typeof(double),
                typeof(DataBarView),
                new PropertyMetadata(5.0)
            );
            BetterDP.DP.InitializeProperties(typeof(DataBarView));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DataBarView),
                new FrameworkPropertyMetadata(typeof(DataBarView))
            );
        }

        public static readonly DependencyProperty AppearanceProperty;
        
        public static readonly DependencyProperty BackgroundColorNameProperty;
        
        public static readonly DependencyProperty CornerRadiusProperty;
        
        public DataBarView()
        {
            this.SizeChanged += (o, e) =>
            {
                Refresh();
            };
        }
        
        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        /// <summary>
        /// The data sequence is kept as given, not copied, and is enumerated again on every
        /// refresh.
        /// </summary>
        public void SetData(IEnumerable<DataSizeItem> data, UInt64 total)
        {
            Data = data;
            Total = total;
            Refresh();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            Border = GetTemplateChild("PART_Border") as System.Windows.Controls.Border;
            Refresh();
        }
        
        private void Refresh()
        {
            var border = Border;
            if (border == null)
            {
                return;
            }
            // Both early returns leave the previous content in place rather than clearing it.
            if (double.IsNaN(border.ActualWidth))
            {
                return;
            }
            var grid = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Stretch
            };
            
            // With a total of zero the grid stays empty, so the border's content is cleared and no
            // division by zero happens.
            if (Total > 0)
            {
                RefreshDataBars(grid, border.ActualWidth);
            }

            border.Child = grid;
        }

        /// <summary>
        /// Widths are adjusted in one pass: a segment narrower than CornerRadius is raised to it
        /// and the shortfall is added to sum, and the next segment that is at least sum wider than
        /// CornerRadius gives that shortfall back. For width 200, total 100, sizes 1, 49 and 50,
        /// and radius 5: 2 becomes 5 with sum 3, 98 becomes 95 with sum 0, and 100 stays, totalling
        /// 200.
        /// </summary>
        private void RefreshDataBars(Grid grid, double width)
        {
            var data = Data ?? new List<DataSizeItem>();
            
            var sum = 0.0;
            foreach (var item in data)
            {
                var w = width * ((double)item.Size / Total);

                if (w < CornerRadius)
                {
                    sum += CornerRadius - w;
                    w = CornerRadius;
                }
                else if (w - CornerRadius >= sum)
                {
                    w -= sum;
                    sum = 0;
                }

                // GridLength rejects negative widths, so any negative result is clamped to zero.
                if (w < 0)
                {
                    w = 0;
                }
                
                grid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(w)
                });
            }

            var index = 0;
            foreach (var item in data)
            {
                var element = new System.Windows.Controls.Border
                {
                    Background = item.Color(),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Stretch
                };
                
                // Only the first segment rounds its left corners and only the last its right
                // corners; a single item counts as first, so its right side stays square.
                if (index == 0)
                {
                    element.CornerRadius = new CornerRadius(CornerRadius, 0, 0, CornerRadius);
                }
                else if (index == data.Count() - 1)
                {
                    element.CornerRadius = new CornerRadius(0, CornerRadius, CornerRadius, 0);
                }

                // Columns were added in the same order as the data, so index ties each Border to
                // the column sized for it.
                Grid.SetColumn(element, index);
                Grid.SetRow(element, 0);
                grid.Children.Add(element);
                
                index++;
            }
        }

        private IEnumerable<DataSizeItem> Data { get; set; }

        private UInt64 Total { get; set; }
        
        private System.Windows.Controls.Border Border { get; set; }
        
        public string BackgroundColorName
        {
            get => GetValue(BackgroundColorNameProperty) as string;
            set => SetValue(BackgroundColorNameProperty, value);
        }
        
        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
