/*
 * Extends the platform date picker with the shared Appearance property, a command that opens the
 * calendar drop-down and two style flags, and has its default style looked up by this type rather
 * than by the base one.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using BetterDP;

namespace ViewKit
{
    public class DatePicker : System.Windows.Controls.DatePicker, IControl
    {
        public static readonly DependencyProperty AppearanceProperty;

        static DatePicker()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(DatePicker));
            DP.InitializeProperties(typeof(DatePicker));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(DatePicker),
                new FrameworkPropertyMetadata(typeof(DatePicker)));
        }

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        public DatePicker()
        {
            // The command can always run and only sets IsDropDownOpen, so a template element can
            // open the popup through a binding.
            OnOpenPopup = new RelayCommand(o => { IsDropDownOpen = true; }, o => true);
        }


        [DP]
        public ICommand OnOpenPopup { get => this.Get<ICommand>(); set => this.Set(value); }

        [DP]
        public bool Small { get => this.Get<bool>(); set => this.Set(value); }

        [DP]
        public bool BrightBackground { get => this.Get<bool>(); set => this.Set(value); }
    }
}
