/*
 * Provides two attached properties that any UIElement can carry: whether scroll bars hide
 * automatically, on by default, and a margin for the vertical scroller, zero by default. The class
 * holds no state of its own, and values live on the element they are set on.
 */
namespace ViewKit
{
    using System.Windows;

    public static class ScrollViewer
    {
        /// <summary>
        /// AffectsMeasure and AffectsRender make WPF re-measure and redraw the element whenever the
        /// value changes.
        /// </summary>
        public static readonly DependencyProperty AutoHideScrollBarsProperty =
            DependencyProperty.RegisterAttached("AutoHideScrollBars", typeof(bool), typeof(ScrollViewer),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                    FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// The Get and Set method names follow the pattern WPF needs for XAML to set these as
        /// attached properties, and a null element throws.
        /// </summary>
        public static bool GetAutoHideScrollBars(UIElement element)
        {
            return (bool)element.GetValue(AutoHideScrollBarsProperty);
        }

        public static void SetAutoHideScrollBars(UIElement element, bool value)
        {
            element.SetValue(AutoHideScrollBarsProperty, value);
        }
        public static readonly DependencyProperty VerticalScrollerMarginProperty =
            DependencyProperty.RegisterAttached("VerticalScrollerMargin", typeof(Thickness), typeof(ScrollViewer),
                new FrameworkPropertyMetadata(new Thickness(0), FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                    FrameworkPropertyMetadataOptions.AffectsRender));
        public static Thickness GetVerticalScrollerMargin(UIElement element)
        {
            return (Thickness)element.GetValue(VerticalScrollerMarginProperty);
        }

        public static void SetVerticalScrollerMargin(UIElement element, Thickness value)
        {
            element.SetValue(VerticalScrollerMarginProperty, value);
        }
    }
}
