/*
 * A TextBox with Appearance and Placeholder properties, plus a read-only PlaceholderVisibility
 * that a template can bind to so that hint text shows only while the box is empty. The TextChanged
 * handler added in the constructor keeps that visibility in step with Text.
 */
using System.Windows;
using System.Windows.Controls;

namespace ViewKit
{
    public class SearchField : TextBox, IControl
    {
        public static readonly DependencyProperty AppearanceProperty =
            DependencyProperty.Register("Appearance", typeof(VisualAppearance), typeof(SearchField),
                new PropertyMetadata(VisualAppearance.Light));

        public static readonly DependencyProperty PlaceholderProperty =
            DependencyProperty.Register("Placeholder", typeof(string), typeof(SearchField), new PropertyMetadata(null));
        
        /// <summary>
        /// Starts Visible to match the empty text of a new box, because no TextChanged has fired
        /// yet.
        /// </summary>
        public static readonly DependencyProperty PlaceholderVisibilityProperty = 
            DependencyProperty.Register("PlaceholderVisibility", typeof(Visibility), typeof(SearchField), 
                new PropertyMetadata(Visibility.Visible));

        static SearchField()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SearchField), new FrameworkPropertyMetadata(typeof(SearchField)));
        }

        public SearchField()
        {
            TextChanged += (o, e) =>
            {
                var control = o as SearchField;
                if(control == null) return;
                // Hidden, not Collapsed, so the placeholder keeps its layout space. For example,
                // typing "a" gives Hidden, and deleting it back to "" gives Visible.
                control.PlaceholderVisibility = ((control.Text == null) || (control.Text.Length == 0)) ? Visibility.Visible : Visibility.Hidden;
            };
        }

        public VisualAppearance Appearance {
            get => (VisualAppearance) GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }
        
        public string Placeholder {
            get => GetValue(PlaceholderProperty) as string;
            set => SetValue(PlaceholderProperty, value);
        }
        
        public Visibility PlaceholderVisibility {
            get => (Visibility) GetValue(PlaceholderVisibilityProperty);
            // The setter is private, so only this control's handler changes it through the
            // property, while outside code can still read or bind it.
            private set => SetValue(PlaceholderVisibilityProperty, value);
        }
    }
}
