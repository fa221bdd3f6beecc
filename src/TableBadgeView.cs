/*
 * A control deriving from ViewController that adds a CornerRadius dependency property with default
 * 0.0 and takes its look from a style keyed on its own type.
 */
using BetterDP;

namespace ViewKit
{
    public class TableBadgeView : ViewController
    {
        public static readonly System.Windows.DependencyProperty CornerRadiusProperty;

        static TableBadgeView()
        {
            CornerRadiusProperty = System.Windows.DependencyProperty.Register("CornerRadius", typeof (double), typeof (TableBadgeView), new System.Windows.PropertyMetadata(0.0));
            BetterDP.DP.InitializeProperties(typeof(TableBadgeView));
            System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TableBadgeView), new System.Windows.FrameworkPropertyMetadata(typeof(TableBadgeView)));
        }

        /// <summary>
        /// CLR wrapper over CornerRadiusProperty; XAML bindings and styles set the dependency
        /// property directly, without going through this accessor.
        /// </summary>
        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
