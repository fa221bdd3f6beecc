/*
 * Extends the WPF button with ViewKit settings for size, default-button state, image and layout.
 * Each setting is an attributed property backed by Get and Set. The static constructor runs the
 * attribute-driven setup, then points the default style key at this type, so templates are looked
 * up under ViewKit.Button rather than under the base button.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using BetterDP;

namespace ViewKit
{

    public class Button : System.Windows.Controls.Button, IControl
    {

        public static readonly DependencyProperty AppearanceProperty =
                               ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(Button));

        /// <summary>
        /// A static constructor runs once, before the first Button is created or a static member is
        /// used, so both setup calls happen only a single time for this type.
        /// </summary>
        static Button()
        {
            BetterDP.DP.InitializeProperties(typeof(Button));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Button), new FrameworkPropertyMetadata(typeof(Button)));
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }

        [BetterDP.DP]
        public bool Large { get => this.Get<bool>(); set => this.Set(value); }

        [BetterDP.DP]
        public bool Medium { get => this.Get<bool>(); set => this.Set(value); }

        [BetterDP.DP]
        public bool AsDefault { get => this.Get<bool>(); set => this.Set(value); }

        [BetterDP.DP]
        public Icon TemplateImage { get => this.Get<Icon>(); set => this.Set(value); }

        [BetterDP.DP]
        public ImageSource CustomImage { get => this.Get<ImageSource>(); set => this.Set(value); }

        /// <summary>
        /// The explicit default of Left applies until a value is set.
        /// </summary>
        [BetterDP.DP(DefaultValue = ImagePosition.Left)]
        public ImagePosition ImagePosition { get => this.Get<ImagePosition>(); set => this.Set(value); }

        [BetterDP.DP]
        public double ImageSize { get => this.Get<double>(); set => this.Set(value); }

        [BetterDP.DP]
        public Thickness ImageMargin { get => this.Get<Thickness>(); set => this.Set(value); }

        [BetterDP.DP]
        public Thickness ContentPadding { get => this.Get<Thickness>(); set => this.Set(value); }

        [BetterDP.DP]
        public System.Windows.CornerRadius CornerRadius { get => this.Get<System.Windows.CornerRadius>(); set => this.Set(value); }

        [BetterDP.DP]
        public bool ImageOnly { get => this.Get<bool>(); set => this.Set(value); }
    }
}
