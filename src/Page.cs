/*
 * Adds the shared ViewKit Appearance property to the WPF Page and makes it use a default style
 * keyed by this type.
 */
using System.Windows;

namespace ViewKit
{
	public class Page : System.Windows.Controls.Page, IControl
	{
		static Page()
		{
			AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(Page));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Page), new FrameworkPropertyMetadata(typeof(Page)));
		}

		public VisualAppearance Appearance
		{
			get { return (VisualAppearance)GetValue(AppearanceProperty); }
			set { SetValue(AppearanceProperty, value); }
		}
		public static readonly DependencyProperty AppearanceProperty;
	}
}
