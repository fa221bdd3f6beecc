/*
 * Extends the standard WPF Border with the shared Appearance property, reused through AddOwner,
 * and overrides the default style key so styles are looked up by this type. InitializeProperties
 * runs for any BetterDP-attributed properties.
 */
using System.Windows;
using System.Windows.Media.Effects;

namespace ViewKit
{
    public class Border : System.Windows.Controls.Border, IControl
    {
        static Border()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(Border));
            BetterDP.DP.InitializeProperties(typeof(Border));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Border),
                new FrameworkPropertyMetadata(typeof(Border))
            );
        }

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        public static readonly DependencyProperty AppearanceProperty;
    }
}
