/*
 * Declares a control with no drawing code of its own, so its look comes from a default style keyed
 * to GradientView itself. It exposes the shared Appearance property, a corner radius defaulting to
 * 5.0 and two optional colours. The static constructor adds this type as an owner of Appearance,
 * then initialises the DP-attributed properties, then overrides the style key.
 */
namespace ViewKit
{
    using BetterDP;
    using ColorSetKit;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public class GradientView : UserControl, IControl
    {
        public static readonly DependencyProperty AppearanceProperty;

        static GradientView()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(GradientView));

            DP.InitializeProperties(typeof(GradientView));

            // Without this override the control would pick up UserControl's default style instead
            // of one keyed to GradientView.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GradientView), new FrameworkPropertyMetadata(typeof(GradientView)));
        }

        public GradientView()
        {
        }

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        [DP(DefaultValue = 5.0)]
        public double CornerRadius
        {
            get => this.Get<double>();
            set => this.Set(value);
        }

        [DP]
        public Color? Color1
        {
            get => this.Get<Color?>();
            set => this.Set(value);
        }

        [DP]
        public Color? Color2
        {
            get => this.Get<Color?>();
            set => this.Set(value);
        }
    }
}
