/*
 * Draws a ring chart of storage use on the PART_Canvas template part. SetData copies the items; it
 * raises the total to the items' sum when they exceed it, or else appends an extra item for the
 * unaccounted remainder, coloured with the free colour, and then swaps the list in under a lock.
 * Update runs on data, highlight and appearance changes and on every render: it snapshots that
 * list, clears the canvas and draws one slice per item, starting at the top and going clockwise,
 * each clipped to a ring. HighlightItem lightens one slice and can split it to show its purgeable
 * part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using ColorSetKit;
using Functional;

namespace ViewKit
{
    class DataSizeView : UserControl
    {
        static DataSizeView()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(DataSizeView));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DataSizeView),
                new FrameworkPropertyMetadata(typeof(DataSizeView))
            );
        }

        public static readonly DependencyProperty AppearanceProperty;
        
        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        private Canvas Canvas { get; set; }

        /// <summary>
        /// Total stays null until SetData runs, and a null Total makes Update leave the canvas
        /// blank.
        /// </summary>
        private UInt64? Total { get; set; }
        
        private UInt64? Free { get; set; }

        private List<DataSizeItem> Items { get; set; }

        /// <summary>
        /// Highlight is an index into the list as drawn, including any appended remainder item;
        /// null highlights nothing.
        /// </summary>
        private int? Highlight { get; set; }

        private bool HighlightPurgeable { get; set; }
        
        public void SetData(UInt64 total, UInt64 free, List<DataSizeItem> items)
        {
            // The caller's list is copied, so appending the remainder item never changes it.
            var itemsCopy = new List<DataSizeItem>(items);
            this.Total = total;
            this.Free = free;

            // For total 100 and sizes 30 and 20 the sum is 50, so a remainder item of 50 is
            // appended. Sizes 70 and 50 sum to 120, which becomes the total with no remainder
            // item. The subtraction runs only when the sum fits within total, so the unsigned
            // result stays non-negative.
            var otherDataSize = itemsCopy.Reduce(0UL, (a, b) => a + b.Size);
            if (otherDataSize > total)
            {
                this.Total = otherDataSize;
            }
            else
            {
                var difference = itemsCopy.Reduce(total, (a, b) => a - b.Size);
                if (difference > 0)
                {
                    // The remainder's colour comes from a lambda, so it follows the Appearance at
                    // drawing time rather than at the time the data was set.
                    itemsCopy.Add(new DataSizeExtraItem(difference, () => DataSizeItem.FreeColor(Appearance)));
                }
            }
            
            // Items is replaced and read only under Lock, and Update draws from its own copy, so
            // drawing always sees a whole list.
            lock (Lock)
            {
                this.Items = itemsCopy;
            }
            
            Update();
        }

        public void HighlightItem(int? index, bool highlightPurgeable = false)
        {
            Highlight = index;
            HighlightPurgeable = highlightPurgeable;
            Update();
        }
         
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property.Name == "Appearance")
            {
                Update();
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            // Every render repaints the canvas from scratch, because Update clears the canvas
            // children before drawing.
            Update();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.Canvas = this.GetTemplateChild("PART_Canvas") as Canvas;
        }
        
        /// <summary>
        /// LineWidth is half the canvas's smaller side minus 50 and sets the ring's thickness,
        /// since the inner circle's radius is the outer radius minus it.
        /// </summary>
        private double LineWidth => Math.Min(
            Canvas?.ActualWidth ?? 0,
            Canvas?.ActualHeight ?? 0
        ) / 2 - 50;
        private Object Lock = new object();
        
        private void Update()
        {
            List<DataSizeItem> items;
            ulong total;
            
            lock (Lock)
            {
                items = new List<DataSizeItem>(this.Items ?? new List<DataSizeItem>());
            }
            
            var canvas = Canvas;
            if (canvas == null)
            {
                return;
            }
            
            Canvas.Children.Clear();
            
            // With no total or no items, the canvas is emptied, made transparent and left blank.
            if (Total is UInt64 totalValue && items.Count > 0)
            {
                 total = totalValue;
            }
            else
            {
                Canvas.Background = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
                return;
            }

            var width = this.ActualWidth;
            var height = this.ActualHeight;
            var centerX = width / 2;
            var centerY = height / 2;
            // Centre and radius come from the control's own size, while LineWidth comes from the
            // canvas size.
            var radius = Math.Min(width, height) / 2;
            // Angles are in degrees with y pointing down, so -90 is straight up from the centre
            // and increasing angles run clockwise.
            var angle = -90.0;
            var previousAngle = angle;

            // Two concentric circles in a GeometryGroup, filled even-odd by default, leave only
            // the band between them, so every slice is clipped to a ring.
            var clip = new GeometryGroup();
            clip.Children.Add(
                new EllipseGeometry(
                    new Point(centerX, centerY),
                    radius,
                    radius
                )
            );
            clip.Children.Add(
                new EllipseGeometry(
                    new Point(centerX, centerY),
                    radius - LineWidth,
                    radius - LineWidth
                )
            );
                
            items.Enumerated().ForEach(item =>
            {
                // Zero-sized items are skipped without moving the angle, and a zero total skips
                // every slice, so no division by zero occurs.
                if (item.Value.Size == 0)
                {
                    return;
                }

                if (total == 0)
                {
                    return;
                }
                // ratio is a percentage of total and angle is the slice's end: a size of 25 out of
                // 100 gives a ratio of 25 and moves the angle from -90 to 0, a quarter turn to the
                // right.
                var ratio = 100 * ((double)item.Value.Size / total);
                var line1X = radius * Math.Cos(angle * Math.PI / 180) + centerX;
                var line1Y = radius * Math.Sin(angle * Math.PI / 180) + centerY;
                angle = ratio * 360 / 100 + previousAngle;
                var color = item.Value.Color();
                // Without purgeable highlighting, only the slice whose index equals Highlight is
                // drawn lighter.
                if (HighlightPurgeable == false &&
                    (Highlight ?? -1) == item.Key)
                {
                    DrawSegment(canvas, clip, radius, centerX, centerY, line1X, line1Y, ratio, angle, color.ByIncreasingLightness(0.1));
                    previousAngle = angle;
                }
                else if (HighlightPurgeable &&
                    ((Highlight ?? -1) == item.Key || (
                        Highlight is int highlightIndex &&
                        highlightIndex > 0 &&
                        highlightIndex < items.Count &&
                        items[highlightIndex] is DataSizeExtraItem))
                    )
                {
                    DrawSegment(canvas, clip, radius, centerX, centerY, line1X, line1Y, ratio, angle, color.ByIncreasingLightness(0.1));
                    // The whole slice is first drawn lighter, then its non-purgeable part is drawn
                    // over it in the normal colour from the same start, so only the purgeable tail
                    // stays light. A size of 40 with 10 purgeable, out of 100, paints 144 degrees
                    // light and then its first 108 degrees normal.
                    var ratio2 = 100 * ((double)(item.Value.Size - item.Value.Purgeable) / total);
                    var line2X = radius * Math.Cos(previousAngle * Math.PI / 180) + centerX;
                    var line2Y = radius * Math.Sin(previousAngle * Math.PI / 180) + centerY;
                    var angle2 = ratio2 * 360 / 100 + previousAngle;
                    DrawSegment(canvas, clip, radius, centerX, centerY, line2X, line2Y, ratio2, angle2, color);
                    previousAngle = angle;
                }
                else
                {
                    DrawSegment(canvas, clip, radius, centerX, centerY, line1X, line1Y, ratio, angle, color);
                    previousAngle = angle;
                }
            });
        }

        /// <summary>
        /// Builds a wedge from the centre to the start point, along a clockwise arc to the point at
        /// angle and back to the centre, then adds it to the canvas clipped to the ring.
        /// </summary>
        private void DrawSegment(
            Canvas canvas,
            Geometry clip,
            double radius,
            double centerX,
            double centerY,
            double line1X,
            double line1Y, 
            double ratio,
            double angle,
            SolidColorBrush color)
        {
            var line2X = (radius * Math.Cos(angle * Math.PI / 180) + centerX);
            var line2Y = (radius * Math.Sin(angle * Math.PI / 180) + centerY);
            
            var arcRadius = radius;
            var arcRadiusY = radius;
            
            // Two arcs join the same endpoints, so a slice above half the circle needs the
            // large-arc flag; at a ratio of 60, the 216-degree arc is chosen.
            var largeArcFlag = ratio > 50;
                    
            var path = new Path
            {
                Fill = color,
                // A whole circle starts and ends its arc at one point, which draws nothing, so it is
                // an ellipse.
                Data = ratio >= 100 ? new EllipseGeometry(new Point(centerX, centerY), radius, radius) : (Geometry)new PathGeometry(new List<PathFigure>
                {
                    new PathFigure(
                        new Point(centerX, centerY),
                        new List<PathSegment>
                        {
                            new LineSegment(
                                new Point(line1X, line1Y),
                                false
                            ),
                                    
                            new ArcSegment
                            {
                                Size = new Size(arcRadius, arcRadiusY),
                                Point = new Point(line2X, line2Y),
                                SweepDirection = SweepDirection.Clockwise,
                                IsLargeArc = largeArcFlag
                            },
                            
                            new LineSegment(
                                new Point(centerX, centerY),
                                false)
                        },
                        true)
                }),
                Clip = clip,
            };
            canvas.Children.Add(path);
        }
    }
}
