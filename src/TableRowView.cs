/*
 * A Border used as a table row. It exposes a shared Appearance property and a HighlightColor
 * brush, and its look comes from a style keyed on its own type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BetterDP;

namespace ViewKit
{
    public class TableRowView : System.Windows.Controls.Border, IControl
    {
        public static readonly DependencyProperty AppearanceProperty;
        public static readonly DependencyProperty HighlightColorProperty;

        static TableRowView()
        {
            // Appearance is shared from the existing property through AddOwner; HighlightColor is
            // registered here with no default brush.
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(TableRowView));
            HighlightColorProperty = DependencyProperty.Register("HighlightColor", typeof(SolidColorBrush), typeof(TableRowView), new PropertyMetadata(null));
            BetterDP.DP.InitializeProperties(typeof(TableRowView));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TableRowView), new FrameworkPropertyMetadata(typeof(TableRowView)));
        }

        public VisualAppearance Appearance
        {
            // ReSharper disable once PossibleNullReferenceException
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        public SolidColorBrush HighlightColor
        {
            // The property is typed SolidColorBrush, so the cast yields the stored brush, or null
            // when none is set.
            get => GetValue(HighlightColorProperty) as SolidColorBrush;
            set => SetValue(HighlightColorProperty, value);
        }
    }
}
