/*
 * Subclasses WPF's Separator only to add the shared Appearance property and a default style keyed
 * by this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace ViewKit
{
    using BetterDP;
	/// <summary>
	/// The full base name is needed because inside ViewKit the name Separator alone would mean this
	/// class.
	/// </summary>
	public class Separator : System.Windows.Controls.Separator, IControl
	{
        public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(Separator));

        static Separator()
        {
            DP.InitializeProperties(typeof(Separator));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Separator),
                                                     new FrameworkPropertyMetadata(typeof(Separator)));
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }
    }
}
