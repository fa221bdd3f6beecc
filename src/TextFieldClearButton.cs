/*
 * A Button that clears the TextBox set as its Target and hides itself while that box is empty.
 * Setting Target moves the TextChanged subscription from the old box to the new one and applies
 * the new box's current text at once. After that, each text change sets Visibility, and a click
 * calls Clear, which empties the box so that the resulting TextChanged collapses the button.
 */
using System.Windows;
using System.Windows.Controls;

namespace ViewKit
{
    public class TextFieldClearButton : Button, IControl
    {
        public static readonly DependencyProperty AppearanceProperty =
            DependencyProperty.Register("Appearance", typeof(VisualAppearance), typeof(TextFieldClearButton),
                new PropertyMetadata(VisualAppearance.Light));

        public static readonly DependencyProperty TargetProperty =
            DependencyProperty.Register("Target", typeof(TextBox), typeof(TextFieldClearButton),
                new PropertyMetadata(null, (o, e) =>
                {
                    if(!(o is TextFieldClearButton control)) return;
                    // Unsubscribing the old box stops it from driving this button's visibility
                    // after Target is replaced.
                    if(e.OldValue is TextBox oldTarget) oldTarget.TextChanged -= control.TargetTextChanged;
                    if(e.NewValue is TextBox newTarget)
                    {
                        newTarget.TextChanged += control.TargetTextChanged;
                        // The target's current text sets the first visibility, before any TextChanged.
                        control.TargetTextChanged(newTarget, null);
                    }
                }));

        static TextFieldClearButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TextFieldClearButton), new FrameworkPropertyMetadata(typeof(TextFieldClearButton)));
        }

        public TextFieldClearButton()
        {
            Click += (o, e) =>
            {
                // Does nothing when no Target is set.
                Target?.Clear();
            };
        }

        /// <summary>
        /// Only sender is read, so the Target callback can pass null for the event args.
        /// </summary>
        private void TargetTextChanged(object sender, TextChangedEventArgs e)
        {
            if(!(sender is TextBox textBox)) return;
            // Collapsed, so the button gives up its layout space while there is nothing to clear.
            Visibility = (textBox.Text.Length == 0) ? Visibility.Collapsed : Visibility.Visible;
        }

        public VisualAppearance Appearance {
            get => (VisualAppearance) GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }
        
        public TextBox Target {
            get => GetValue(TargetProperty) as TextBox;
            set => SetValue(TargetProperty, value);
        }
    }
}
