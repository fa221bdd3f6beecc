/*
 * Declares a Button that adds the shared Appearance property and three image settings for its
 * default style to use: a System.Drawing icon, a WPF ImageSource and where the image sits. The
 * class has no behaviour beyond Button's.
 */
namespace ViewKit
{
    using BetterDP;
    using System.Windows;
    using System.Windows.Media;
    using System.Drawing;
    using System.Windows.Controls;
	public class RecessedButton : Button, IControl
	{
        public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(RecessedButton));


        /// <summary>
        /// The BetterDP setup and the default-style override both run here, once per type and
        /// before the first instance is built.
        /// </summary>
        static RecessedButton()
        {
            DP.InitializeProperties(typeof(RecessedButton));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RecessedButton),
                                                     new FrameworkPropertyMetadata(typeof(RecessedButton)));
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }

        [DP]
		public System.Drawing.Icon TemplateImage {
			get { return this.Get<Icon>(); }
			set { this.Set(value); }
		}
		
        [DP]
		public ImageSource CustomImage {
			get { return this.Get<ImageSource>(); }
			set { this.Set(value); }
		}
        [DP(DefaultValue = ImagePosition.Left)]
        public ImagePosition ImagePosition
        {
            get { return this.Get<ImagePosition>(); }
            set { this.Set(value); }
        }

    }
}
