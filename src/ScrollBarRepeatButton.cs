/*
 * Defines a repeat button for scroll bars. It carries a VisualAppearance setting, which defaults
 * to Light, and uses its own default style key.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using Control = System.Windows.Controls.Control;

namespace ViewKit
{
	public class ScrollBarRepeatButton : RepeatButton, IControl
	{
		static ScrollBarRepeatButton()
		{
			// The property is registered in the static constructor, so it exists before any
			// instance is created.
			AppearanceProperty = DependencyProperty.Register("Appearance", typeof(VisualAppearance), typeof(ScrollBarRepeatButton),
				new PropertyMetadata(VisualAppearance.Light));
			// A theme style that targets ScrollBarRepeatButton applies here in place of
			// RepeatButton's default style.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ScrollBarRepeatButton), 
				new FrameworkPropertyMetadata(typeof(ScrollBarRepeatButton)));
		}
		
		public static readonly DependencyProperty AppearanceProperty;
		public VisualAppearance Appearance
		{
			get => (VisualAppearance)this.GetValue(AppearanceProperty);
			set => this.SetValue(AppearanceProperty, value);
		}
	}
}
