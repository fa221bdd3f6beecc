/*
 * Clips an Image to a rectangle with rounded corners and rebuilds the clip whenever the size or
 * CornerRadius changes.
 */
namespace ViewKit
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using BetterDP;
    public class RoundedCornerImageView : Image
    {
        static RoundedCornerImageView()
        {
            DP.InitializeProperties(typeof(RoundedCornerImageView));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RoundedCornerImageView),
                                                     new FrameworkPropertyMetadata(typeof(RoundedCornerImageView)));
        }
        [DP(DefaultValue = 0.0)]
        public double CornerRadius
        {
            get { return this.Get<double>(); }
            set { this.Set(value); }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property.Name == "Width" || e.Property.Name == "Height" || e.Property.Name == "CornerRadius")
                UpdateClip();
        }

        /// <summary>
        /// Covers auto-sized images, whose Width and Height stay NaN while layout changes
        /// RenderSize.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            UpdateClip();
        }

        private void UpdateClip()
        {
            // An explicit Width or Height wins, and NaN means unset, so the laid-out size is used
            // instead. Example: with Width NaN, RenderSize 120 by 80 and CornerRadius 8, the clip
            // runs from (0,0) to (120,80) with corners of radius 8.
            double w = double.IsNaN(this.Width) ? this.RenderSize.Width : this.Width;
            double h = double.IsNaN(this.Height) ? this.RenderSize.Height : this.Height;

            // Before the first layout both sizes can be 0, and the clip is then removed.
            if (w <= 0 || h <= 0)
            {
                this.Clip = null;
                return;
            }
            this.Clip = new RectangleGeometry(new Rect(0, 0, w, h), CornerRadius, CornerRadius);
        }
    }

}
