/*
 * Wraps a PasswordBox inside a Border and adds a placeholder, an optional clear button and an
 * Enter-key callback. The inner box's PasswordChanged handler keeps the placeholder and
 * clear-button visibility in step with the content. It also re-raises the change as this control's
 * own bubbling PasswordChanged routed event. Password, PasswordChar, Clear and SelectAll pass
 * straight through to the inner box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BetterDP;
using Path = System.IO.Path;

namespace ViewKit
{
    /// <summary>
    /// Interaction logic for PasswordField.xaml
    /// </summary>
    public partial class PasswordField : Border
    {
        static PasswordField()
        {
            DP.InitializeProperties(typeof(PasswordField));
        }

        public PasswordField()
        {
            InitializeComponent();
            
            // The command can always execute; it empties the inner box the same way Clear does.
            OnClear = new RelayCommand(o =>
            {
                WrappedPasswordBox.Clear();
            }, o => true);
        }

        public delegate void EnterKeyHandler(PasswordField sender);
        public event EnterKeyHandler OnEnterKey;
        
        private void WrappedPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // The placeholder shows only while the box is empty. The clear button shows only when
            // ShowClearButton is on and there is text; for example, ShowClearButton true with one
            // typed character makes it Visible.
            PlaceholderVisibility = WrappedPasswordBox.Password == null || WrappedPasswordBox.Password.Length == 0 ? Visibility.Visible : Visibility.Hidden;
            ClearButtonVisibility = ShowClearButton && WrappedPasswordBox.SecurePassword.Length > 0 ? Visibility.Visible : Visibility.Hidden;

            // Re-raised from this control so outside listeners see a PasswordChanged with this
            // field as the source, bubbling up the tree.
            RaiseEvent(new RoutedEventArgs(PasswordChangedEvent));
        }

		private void WrappedPasswordBox_KeyUp(object sender, KeyEventArgs e)
		{
			// Only Return is handled, on key release; marking it handled stops this KeyUp from
			// bubbling to parents.
			if (e.Key == Key.Return)
			{
				OnEnterKey?.Invoke(this);
				e.Handled = true;
			}
		}

		public string Password
        {
            get => WrappedPasswordBox.Password;
            set => WrappedPasswordBox.Password = value;
        }

        public char PasswordChar
        {
            get => WrappedPasswordBox.PasswordChar;
            set => WrappedPasswordBox.PasswordChar = value;
        }
        
        public void Clear()
        {
            WrappedPasswordBox.Clear();
        }

        public void SelectAll()
        {
            WrappedPasswordBox.SelectAll();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Toggling ShowClearButton does not change the password, so the visibility is
            // recomputed here with the same rule as in the PasswordChanged handler.
            if (e.Property.Name == nameof(ShowClearButton))
            {
                ClearButtonVisibility = ShowClearButton && WrappedPasswordBox.SecurePassword.Length > 0 ? Visibility.Visible : Visibility.Hidden;
            }
        }

        [DP]
        public string Placeholder { get => this.Get<string>(); set => this.Set(value); }

        [DP]
        private Visibility PlaceholderVisibility { get => this.Get<Visibility>(); set => this.Set(value); }

        [DP]
        public System.Drawing.Icon TemplateImage { get => this.Get<System.Drawing.Icon>(); set => this.Set(value); }

		[DP]
		public bool ShowClearButton { get => this.Get<bool>(); set => this.Set(value); }

        [DP(DefaultValue = Color.Normal)]
        public Color ColorStyle { get => this.Get<Color>(); set => this.Set(value); }

        [DP]
        public bool BrightBackground { get => this.Get<bool>(); set => this.Set(value); }
        
		[DP]
		public System.Windows.Input.ICommand OnClear { get => this.Get<System.Windows.Input.ICommand>(); set => this.Set(value); }

        /// <summary>
        /// Starts hidden because the box is empty until the first PasswordChanged.
        /// </summary>
        [DP(DefaultValue = Visibility.Hidden)]
        private Visibility ClearButtonVisibility { get => this.Get<Visibility>(); set => this.Set(value); }
        
        [DP]
        public bool Small { get => this.Get<bool>(); set => this.Set(value); }

        [DP]
        public System.Windows.Media.Brush Foreground { get => this.Get<System.Windows.Media.Brush>(); set => this.Set(value); }

        [DP]
        public System.Windows.Media.FontFamily FontFamily { get => this.Get<System.Windows.Media.FontFamily>(); set => this.Set(value); }

        [DP]
        public double FontSize { get => this.Get<double>(); set => this.Set(value); }

        public event RoutedEventHandler PasswordChanged
        {
            add => AddHandler(PasswordChangedEvent, value);
            remove => RemoveHandler(PasswordChangedEvent, value);
        }

        public static readonly RoutedEvent PasswordChangedEvent = EventManager.RegisterRoutedEvent("PasswordChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PasswordField));

        public enum Color { Normal, Accent, Error, Success }
    }
}
