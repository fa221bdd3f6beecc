/*
 * Subclasses WPF's ScrollBar only to add the shared Appearance property and to be styled by a
 * default style keyed by this type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ViewKit
{
    using BetterDP;
	/// <summary>
	/// The base is written out in full because inside ViewKit the bare name ScrollBar would mean
	/// this class itself.
	/// </summary>
	public class ScrollBar : System.Windows.Controls.Primitives.ScrollBar, IControl
	{
        public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(ScrollBar));

        static ScrollBar()
        {
            DP.InitializeProperties(typeof(ScrollBar));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ScrollBar),
                                                     new FrameworkPropertyMetadata(typeof(ScrollBar)));
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }
    }
}
