/*
 * Extends the WPF radio button with the shared Appearance property and text styling properties
 * (style, color style, bold, semibold), all registered once in the static constructor before any
 * instance exists.
 */
using System.Windows;
using System.Windows.Controls;

using BetterDP;

namespace ViewKit
{
    public class RadioButton : System.Windows.Controls.RadioButton, IControl
    {
        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        [BetterDP.DP(DefaultValue = Text.Style.Body)]
        public Text.Style TextStyle { get => this.Get<Text.Style>(); set => this.Set(value); }

        [BetterDP.DP(DefaultValue = Text.ColorStyle.Primary)]
        public Text.ColorStyle TextColorStyle { get => this.Get<Text.ColorStyle>(); set => this.Set(value); }

        [DP]
        public bool Bold { get => this.Get<bool>(); set => this.Set(value); }

        [DP]
        public bool SemiBold { get => this.Get<bool>(); set => this.Set(value); }

        public static readonly DependencyProperty AppearanceProperty;

        static RadioButton()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(RadioButton));

            DP.InitializeProperties(typeof(RadioButton));
            // WPF then looks up the default style keyed by this type rather than by the base
            // RadioButton, so the control's look comes from a style defined for it.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadioButton), new FrameworkPropertyMetadata(typeof(RadioButton)));
        }
    }
}
