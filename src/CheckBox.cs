/*
 * Extends the WPF check box with the shared ViewKit appearance and with text styling that defaults
 * to the Body style and the Primary color, with Bold and SemiBold flags alongside. The static
 * constructor runs attribute-driven property setup and redirects the default style key to this
 * type.
 */
using System.Windows;
using BetterDP;

namespace ViewKit
{

    public class CheckBox : System.Windows.Controls.CheckBox, IControl
    {

        public static readonly DependencyProperty AppearanceProperty =
                               ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(CheckBox));

        static CheckBox()
        {
            BetterDP.DP.InitializeProperties(typeof(CheckBox));
            // Without this override, WPF would keep applying the base CheckBox style instead of
            // one keyed by this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckBox), new FrameworkPropertyMetadata(typeof(CheckBox)));
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }

        [BetterDP.DP(DefaultValue = Text.Style.Body)]
        public Text.Style TextStyle { get => this.Get<Text.Style>(); set => this.Set(value); }

        [BetterDP.DP(DefaultValue = Text.ColorStyle.Primary)]
        public Text.ColorStyle TextColorStyle { get => this.Get<Text.ColorStyle>(); set => this.Set(value); }

        [BetterDP.DP]
        public bool Bold { get => this.Get<bool>(); set => this.Set(value); }

        [BetterDP.DP]
        public bool SemiBold { get => this.Get<bool>(); set => this.Set(value); }
    }
}
