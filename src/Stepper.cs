/*
 * A range control that steps by a fixed increment, using two repeat buttons from its template or
 * the Up and Down arrow keys. Every step goes through Step, which either wraps past the ends or
 * leaves clamping to the range base. After any change to Value, Minimum, Maximum, Wraps or
 * Increment, the buttons are updated so each is enabled only while a step in its direction is
 * possible.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using BetterDP;

namespace ViewKit
{
    public class Stepper: RangeBase, IControl
    {
        /// <summary>
        /// Template parts looked up in OnApplyTemplate. Either may be null when the template lacks
        /// it, and every use checks for that.
        /// </summary>
        RepeatButton UpButton;
        RepeatButton DownButton;

        public static readonly DependencyProperty AppearanceProperty;

        [DP(DefaultValue = 1.0)]
        public double Increment
        {
            get => this.Get<double>();
            set => this.Set(value);
        }

        [DP(DefaultValue = false)]
        public bool Wraps
        {
            get => this.Get<bool>();
            set => this.Set(value);
        }

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        static Stepper()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(Stepper));

            DP.InitializeProperties(typeof(Stepper));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Stepper), new FrameworkPropertyMetadata(typeof(Stepper)));
            // For this control, Maximum defaults to 100 instead of the range base's default.
            MaximumProperty.OverrideMetadata(typeof(Stepper), new FrameworkPropertyMetadata(100.0));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Handlers come off the previous parts first. Otherwise a reapplied template would
            // leave old buttons still stepping, or subscribe the same button twice.
            if (UpButton != null)
                UpButton.Click -= UpClicked;
            if (DownButton != null)
                DownButton.Click -= DownClicked;

            UpButton = GetTemplateChild("PART_Up") as RepeatButton;
            DownButton = GetTemplateChild("PART_Down") as RepeatButton;

            if (UpButton != null)
                UpButton.Click += UpClicked;
            if (DownButton != null)
                DownButton.Click += DownClicked;

            UpdateButtonStates();
        }

        protected override void OnValueChanged(double oldValue, double newValue)
        {
            base.OnValueChanged(oldValue, newValue);
            UpdateButtonStates();
        }

        protected override void OnMinimumChanged(double oldMinimum, double newMinimum)
        {
            base.OnMinimumChanged(oldMinimum, newMinimum);
            UpdateButtonStates();
        }

        protected override void OnMaximumChanged(double oldMaximum, double newMaximum)
        {
            base.OnMaximumChanged(oldMaximum, newMaximum);
            UpdateButtonStates();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Wraps and Increment have no property fields in this class, so they are recognised by
            // name.
            if (e.Property.Name == "Wraps" || e.Property.Name == "Increment")
                UpdateButtonStates();
        }

        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.Handled || EffectiveIncrement <= 0)
                return;

            if (e.Key == System.Windows.Input.Key.Up)
            {
                Step(EffectiveIncrement);
                e.Handled = true;
            }
            else if (e.Key == System.Windows.Input.Key.Down)
            {
                Step(-EffectiveIncrement);
                e.Handled = true;
            }
        }

        private void UpClicked(object sender, RoutedEventArgs e)
        {
            Step(EffectiveIncrement);
        }

        private void DownClicked(object sender, RoutedEventArgs e)
        {
            Step(-EffectiveIncrement);
        }

        /// <summary>
        /// Takes the absolute value, so a negative Increment steps the same way as a positive one.
        /// Zero disables both the keys and the buttons.
        /// </summary>
        private double EffectiveIncrement => System.Math.Abs(Increment);

        private void Step(double delta)
        {
            var nextValue = Value + delta;

            // With Wraps on, passing an end jumps to the opposite end and ignores the overshoot.
            // For example, Minimum 0, Maximum 100, Value 99.5 and step 1 give 100.5, which becomes
            // 0. With Wraps off, the range base coerces the value back to Maximum or Minimum.
            if (Wraps)
            {
                if (nextValue > Maximum)
                    nextValue = Minimum;
                else if (nextValue < Minimum)
                    nextValue = Maximum;
            }

            Value = nextValue;
        }

        private void UpdateButtonStates()
        {
            var hasStep = EffectiveIncrement > 0;

            if (UpButton != null)
                UpButton.IsEnabled = hasStep && (Wraps || Value < Maximum);
            if (DownButton != null)
                DownButton.IsEnabled = hasStep && (Wraps || Value > Minimum);
        }
    }
}
