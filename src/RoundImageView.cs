/*
 * An Image that clips itself to a circle whose diameter is its shorter set side, rebuilding the
 * clip when Width or Height changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BetterDP;

namespace ViewKit
{
    public class RoundImageView : Image
    {
        static RoundImageView()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RoundImageView), new FrameworkPropertyMetadata(typeof(RoundImageView)));
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Only explicit Width or Height changes rebuild the clip; a size that comes from
            // layout alone leaves the clip as it was.
            if (e.Property.Name == "Width" || e.Property.Name == "Height")
            {
                UpdateClip();
            }
        }

        private void UpdateClip()
        {
            // Uses the shorter side, e.g. 40×30 gives radius 15, centred at (15,15); a side left
            // unset (NaN) is passed over.
            var radius = double.MinNumber(Width, Height) / 2;
            Clip = new EllipseGeometry(new Point(radius, radius), radius, radius);
        }
    }
}
