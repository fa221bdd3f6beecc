/*
 * Declares a Thumb that adds only the shared Appearance property and asks WPF for a default style
 * keyed by this type instead of Thumb's.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ViewKit
{
    using BetterDP;
	public class ScrollBarThumb : Thumb, IControl
	{
        public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(ScrollBarThumb));

        /// <summary>
        /// Runs once per type, before the first ScrollBarThumb is created.
        /// </summary>
        static ScrollBarThumb()
        {
            DP.InitializeProperties(typeof(ScrollBarThumb));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ScrollBarThumb),
                                                     new FrameworkPropertyMetadata(typeof(ScrollBarThumb)));
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }
    }
}
