/*
 * A WPF window that moves when the left mouse button is pressed on it, with a shared appearance
 * property and three boolean flags for its template.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using BetterDP;

namespace ViewKit
{
    public class RoundedWindow : Window, IControl
    {
        static RoundedWindow()
        {
            DP.InitializeProperties(typeof(RoundedWindow));

            // Without this, WPF applies the plain Window style rather than a style keyed to
            // RoundedWindow.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RoundedWindow), new FrameworkPropertyMetadata(typeof(RoundedWindow)));
        }

        public RoundedWindow()
        {
            MouseDown += (o, e) =>
            {
                // DragMove throws unless the left button is down, so other buttons are ignored.
                if (e.ChangedButton == MouseButton.Left)
                {
                    DragMove();
                }
            };
        }

        /// <summary>
        /// AddOwner reuses the existing ViewKit.Appearance property instead of registering a new
        /// one.
        /// </summary>
        public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(RoundedWindow));

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        [DP]
        public bool HideTitle
        {
            get { return this.Get <bool>(); }
            set { this.Set(value); }
        }

        [DP] public bool HideButtons
        {
            get { return this.Get <bool>(); }
            set { this.Set(value); }
        }

        [DP] public bool FullSizeContent
        {
            get { return this.Get <bool>(); }
            set { this.Set(value); }
        }
    }
}
