/*
 * Draws a battery gauge from Percent and Appearance using four named template parts: an outer
 * border, a fill, a button border and a clipping rectangle. Template application, size changes,
 * measure, arrange and changes to Percent or Appearance all lead into Update. Update does nothing
 * until all four parts exist and then queues the drawing work on the dispatcher. That work picks
 * brushes by charge level, publishes the fill width as BatteryFillWidth, and sizes the corners,
 * button and clip as fixed percentages of the outer border's actual size.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BetterDP;
using ColorSetKit;

namespace ViewKit
{
    public class BatteryView : UserControl, IControl
    {
        /// <summary>
        /// Appearance reuses the shared ViewKit.Appearance property identity through AddOwner. The
        /// default style key points style lookup at this type, and InitializeProperties runs for
        /// the BetterDP-attributed Percent declared below.
        /// </summary>
        static BatteryView()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(BatteryView));
            BatteryFillWidthProperty = DependencyProperty.Register("BatteryFillWidth", typeof(double), typeof(BatteryView),
                new PropertyMetadata(0.0)
            );
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(BatteryView),
                new FrameworkPropertyMetadata(typeof(BatteryView))
            );
            BetterDP.DP.InitializeProperties(typeof(BatteryView));
        }

        public static readonly DependencyProperty AppearanceProperty;

        public static readonly DependencyProperty BatteryFillWidthProperty;

        public BatteryView()
        {
            
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Each part is fetched with as, so a template that lacks one, or uses another element
            // type for it, leaves it null and Update keeps returning early.
            Border = GetTemplateChild("PART_Border") as System.Windows.Controls.Border;
            ClipRect = GetTemplateChild("PART_ClipRect") as RectangleGeometry;
            Button = GetTemplateChild("PART_Button") as System.Windows.Controls.Border;
            Fill = GetTemplateChild("PART_Fill") as System.Windows.Controls.Border;
            Update();
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo info)
        {
            base.OnRenderSizeChanged(info);
            Update();
        }
        
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Percent is declared through the BetterDP attribute, so the change is recognised by
            // property name rather than by a static field; any other property change is ignored
            // here.
            if (e.Property.Name == "Percent" || e.Property.Name == "Appearance")
            {
                Update();
            }
        }

        /// <summary>
        /// Measure and arrange both request a redraw; since Update only queues its work, no part
        /// sizes change inside the layout call itself.
        /// </summary>
        protected override Size MeasureOverride(Size available)
        {
            Update();
            return base.MeasureOverride(available);
        }

        protected override Size ArrangeOverride(Size bounds)
        {
            Update();
            return base.ArrangeOverride(bounds);
        }

        private void Update()
        {
            // All four template parts are dereferenced in the queued action, so every call is a
            // no-op until OnApplyTemplate has found them.
            if (Border == null || Button == null || ClipRect == null || Fill == null)
            {
                return;
            }
            
            // Each call queues a separate action, and ActualWidth and ActualHeight are read when
            // that action runs, not when Update was called.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // The neutral brush for the non-fill areas differs by theme: a darker neutral on
                // Dark, otherwise a light neutral with its lightness changed.
                var normalBrush = Appearance == VisualAppearance.Dark ?
                    Colors.Color(Colors.PredefinedColor.Neutral60, Appearance) :
                    Colors.Color(Colors.PredefinedColor.Neutral94, Appearance).ByChangingLightness(0.9);
                var fillBrush = Colors.Color(Colors.PredefinedColor.Positive, Appearance);
                // Charge colour: below 20 is Negative, from 20 up to below 50 is Attention, and 50
                // or more keeps Positive; for example, 35 gives Attention.
                if (this.Percent < 20)
                {
                    fillBrush = Colors.Color(Colors.PredefinedColor.Negative, Appearance);
                }
                else if (this.Percent < 50)
                {
                    fillBrush = Colors.Color(Colors.PredefinedColor.Attention, Appearance);
                }

                Border.Background = normalBrush;
                Fill.Background = fillBrush;
                // Button takes the fill colour only when Percent is 100 or more, and the neutral
                // colour otherwise.
                Button.Background = this.Percent >= 100 ? fillBrush : normalBrush;
                // Everything below scales with the border's actual size: for a 100 by 40 border at
                // Percent 35, the fill width is 35 and the corner radius 7, and the button is 5
                // wide and 16 high with a 2 left margin and right corners of 6.
                this.BatteryFillWidth = Border.ActualWidth * this.Percent / 100;
                Border.CornerRadius = new CornerRadius(Border.ActualWidth * 7 / 100);
                Button.Width = Border.ActualWidth * 5 / 100;
                Button.Height = Border.ActualHeight * 40 / 100;
                Button.CornerRadius = new CornerRadius(0, Border.ActualWidth * 6 / 100, Border.ActualWidth * 6 / 100, 0);
                Button.Margin = new Thickness(Border.ActualWidth * 2 / 100, 0, 0, 0);
                // The clip rectangle covers the whole border and copies its corner radius, so
                // content clipped by it follows the border's rounded outline.
                ClipRect.RadiusX = Border.CornerRadius.TopLeft;
                ClipRect.RadiusY = Border.CornerRadius.TopLeft;
                ClipRect.Rect = new Rect(0, 0, Border.ActualWidth, Border.ActualHeight);
            }));
        }

        private System.Windows.Controls.Border Border
        {
            get;
            set;
        }
        
        private System.Windows.Controls.Border Fill
        {
            get;
            set;
        }

        private RectangleGeometry ClipRect
        {
            get;
            set;
        }

        private System.Windows.Controls.Border Button
        {
            get;
            set;
        }

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        [BetterDP.DP()]
        public double Percent
        {
            get => this.Get<double>();
            set => this.Set(value);
        }

        public double BatteryFillWidth
        {
            get => (double)GetValue(BatteryFillWidthProperty);
            set => SetValue(BatteryFillWidthProperty, value);
        }
    }
}
