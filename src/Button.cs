using System.Drawing;
using System.Windows;
using System.Windows.Media;

namespace ViewKit
{

    public class Button : System.Windows.Controls.Button, IControl
    {

        /// <summary>
        /// The same Appearance property as the other controls, shared through AddOwner.
        /// </summary>
        public static readonly DependencyProperty AppearanceProperty =
                               ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(Button));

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

        /// <summary>
        /// Large and Medium are independent flags; nothing here stops both being true.
        /// </summary>
        [BetterDP.DP]
        public bool Large { get; set; }

        [BetterDP.DP]
        public bool Medium { get; set; }

        [BetterDP.DP]
        public bool AsDefault { get; set; }

        /// <summary>
        /// A System.Drawing Icon, unlike CustomImage, which is a WPF ImageSource; this class never
        /// chooses between them.
        /// </summary>
        [BetterDP.DP]
        public Icon TemplateImage { get; set; }

        [BetterDP.DP]
        public ImageSource CustomImage { get; set; }

        [BetterDP.DP(DefaultValue = ImagePosition.Left)]
        public ImagePosition ImagePosition { get; set; }

        [BetterDP.DP]
        public double ImageSize { get; set; }

        [BetterDP.DP]
        public Thickness ImageMargin { get; set; }

        [BetterDP.DP]
        public Thickness ContentPadding { get; set; }

        [BetterDP.DP]
        public System.Windows.CornerRadius CornerRadius { get; set; }

        [BetterDP.DP]
        public bool ImageOnly { get; set; }
    }
}
