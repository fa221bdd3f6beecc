/*
 * Draws a drop shadow around a ViewKit Border as an adorner. A black child Border matching the
 * adorned element's corners carries the Shadow effect, and a clip hides everything inside the
 * adorned element's bounds, so only the shadow spilling outside shows. The adornee's SizeChanged
 * and IsVisibleChanged events keep the clip, visibility and corner radius in step.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;
using BetterDP;

namespace ViewKit
{
    public class BorderShadowAdorner : Adorner
    {
        static BorderShadowAdorner()
        {
            BetterDP.DP.InitializeProperties(typeof(BorderShadowAdorner));
        }

        public BorderShadowAdorner(Border adornedElement) : base(adornedElement)
        {
            // The child lives in a VisualCollection; together with VisualChildrenCount and
            // GetVisualChild, this is what lets the adorner render it.
            VisualChildren = new VisualCollection(this);

            Border = new Border
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Background = new SolidColorBrush(System.Windows.Media.Colors.Black),
                CornerRadius = adornedElement.CornerRadius,
                Visibility = adornedElement.Visibility
            };
            VisualChildren.Add(Border);

            SnapsToDevicePixels = true;
            UseLayoutRounding = true;
            // Hit testing is off, so the shadow never intercepts input meant for the elements
            // beneath it.
            IsHitTestVisible = false;
            UpdateClip();
            adornedElement.SizeChanged += (o, e) =>
            {
                UpdateClip();
            };
            adornedElement.IsVisibleChanged += (o, e) =>
            {
                // Visibility changes also refresh the corner radius, which is otherwise copied
                // only once in the constructor.
                Update();
            };
        }

        private VisualCollection VisualChildren { get; set; }
        
        private Border Border
        {
            get;
            set;
        }

        private void Update()
        {
            UpdateClip();
            this.Border.Visibility = AdornedElement.Visibility;
            if (AdornedElement is Border border)
            {
                this.Border.CornerRadius = border.CornerRadius;
            }
        }

        private void UpdateClip()
        {
            // The clip is a rectangle reaching 1000 units beyond each side of the adornee, with
            // the adornee's own rectangle inside it. GeometryGroup's default even-odd fill turns
            // the overlap into a hole: a 200 by 100 element yields a 2200 by 1100 frame with a 200
            // by 100 gap, so shadow blur can show up to 1000 units out.
            var geometryGroup = new GeometryGroup();

            geometryGroup.Children.Add(new RectangleGeometry(
                new Rect(
                    -1000,
                    -1000,
                    AdornedElement.RenderSize.Width + 2000,
                    AdornedElement.RenderSize.Height + 2000)
            ));
            geometryGroup.Children.Add(new RectangleGeometry(
                new Rect(
                    0,
                    0,
                    AdornedElement.RenderSize.Width,
                    AdornedElement.RenderSize.Height)
                ));

            Border.Clip = geometryGroup;
        }

        protected override Size ArrangeOverride(Size size)
        {
            Border.Arrange(new Rect(0, 0, size.Width, size.Height));
            return size;
        }

        protected override int VisualChildrenCount => VisualChildren.Count;

        protected override Visual GetVisualChild(int index)
        {
            return VisualChildren[index];
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property.Name == "Shadow")
            {
                // The effect is applied to the black child, not the adornee, so the adorned
                // element itself is drawn unchanged.
                this.Border.Effect = Shadow;
            }
        }

        [BetterDP.DP]
        public DropShadowEffect Shadow
        {
            get => this.Get<DropShadowEffect>();
            set => this.Set(value);
        }
    }
}
