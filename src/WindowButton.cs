/*
 * A window caption button that, when clicked, closes, minimizes or toggles maximize on the window
 * containing it, depending on Usage. The static constructor joins the shared Appearance property,
 * lets BetterDP register the properties marked with the DP attribute, and keys the default style
 * to this type. OnPropertyChanged keeps IsEnabled consistent with WindowResizeMode so that a
 * button for an action the window forbids is greyed out.
 */
using BetterDP;

using System.Windows;
using System.Windows.Controls;


namespace ViewKit {
    public class WindowButton : Button, IControl {
        public static readonly DependencyProperty AppearanceProperty;


        static WindowButton() {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(WindowButton));
            DP.InitializeProperties(typeof(WindowButton));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WindowButton), new FrameworkPropertyMetadata(typeof(WindowButton)));
        }

        public WindowButton() {
            Click += (o, e) => {
                var window = Window.GetWindow(this);
                // A button not hosted in any window has nothing to act on, so the click is
                // ignored.
                if(window == null) return;

                // Maximize acts as a toggle: Maximized goes back to Normal, and any other state
                // becomes Maximized.
                if(Usage == UsageType.Close) window.Close();
                else if(Usage == UsageType.Minimize) window.WindowState = WindowState.Minimized;
                else if(Usage == UsageType.Maximize) window.WindowState = window.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
            };
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
            base.OnPropertyChanged(e);
            // IsEnabled is recomputed only when one of these two properties changes, so it stays
            // at its default until one of them is set.
            if(e.Property.Name == nameof(WindowResizeMode) || e.Property.Name == nameof(Usage)) {
                // For example, Maximize with CanMinimize is disabled, while Minimize is disabled
                // only under NoResize; every other combination forces IsEnabled back to true.
                if(Usage == UsageType.Maximize && (WindowResizeMode == ResizeMode.NoResize || WindowResizeMode == ResizeMode.CanMinimize)) IsEnabled = false;
                else if(Usage == UsageType.Minimize && WindowResizeMode == ResizeMode.NoResize) IsEnabled = false;
                else IsEnabled = true;
            }
        }

        public enum UsageType { Close, Minimize, Maximize }


        public VisualAppearance Appearance {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        /// <summary>Describes what to do when clicking the button</summary>
        [DP(DefaultValue = UsageType.Close)] public UsageType Usage { get => this.Get<UsageType>(); set => this.Set(value); }

        /// <summary>Specifies the resize mode of window</summary>
        [DP(DefaultValue = ResizeMode.CanResize)] public ResizeMode WindowResizeMode { get => this.Get<ResizeMode>(); set => this.Set(value); }

        /// <summary>Specifies the state of Window it's appended to</summary>
        [DP(DefaultValue = WindowState.Normal)] public WindowState WindowState { get => this.Get<WindowState>(); set => this.Set(value); }
    }
}
