/*
 * Declares a RepeatButton that carries the shared Appearance property and a System.Drawing icon
 * for its default style to use.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Drawing;

namespace ViewKit
{
    using BetterDP;
	public class ScrollBarLineButton : RepeatButton, IControl
	{
        public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(ScrollBarLineButton));
        /// <summary>
        /// This property is registered directly with WPF rather than through a BetterDP [DP]
        /// attribute, with null as its default, so a button has no icon until one is set.
        /// </summary>
        public static DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(Icon), typeof(ScrollBarLineButton), new PropertyMetadata(null));

        static ScrollBarLineButton()
        {
            DP.InitializeProperties(typeof(ScrollBarLineButton));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ScrollBarLineButton),
                                                     new FrameworkPropertyMetadata(typeof(ScrollBarLineButton)));
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }
        public Icon Icon
        {
            // The as cast turns a missing or non-Icon value into null instead of throwing.
            get { return GetValue(IconProperty) as Icon; }
            set { SetValue(IconProperty, value); }
        }
    }
}
