/*
 * A Border with an Appearance dependency property, which is Light unless set, for styles and
 * bindings to read; its look comes from a style keyed by its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace ViewKit {
    public class BackgroundView : Border, IControl {
        public static readonly DependencyProperty AppearanceProperty =
            DependencyProperty.Register("Appearance", typeof(VisualAppearance), typeof(BackgroundView),
                new PropertyMetadata(VisualAppearance.Light));

        static BackgroundView() {
            // Without this override the control would keep using Border's default style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BackgroundView),
                new FrameworkPropertyMetadata(typeof(BackgroundView)));
        }

        public VisualAppearance Appearance {
            get => (VisualAppearance) GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }
    }
}
