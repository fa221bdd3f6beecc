/*
 * Declares a RepeatButton that only adds the shared Appearance property; the static constructor
 * makes WPF look up its default style by this type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ViewKit
{
    using BetterDP;
	public class ScrollBarPageButton : RepeatButton, IControl
	{
        /// <summary>
        /// AddOwner makes this the same property as ViewKit.Appearance.AppearanceProperty, not a
        /// new one.
        /// </summary>
        public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(ScrollBarPageButton));

        static ScrollBarPageButton()
        {
            DP.InitializeProperties(typeof(ScrollBarPageButton));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ScrollBarPageButton),
                                                     new FrameworkPropertyMetadata(typeof(ScrollBarPageButton)));
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }
    }
}
