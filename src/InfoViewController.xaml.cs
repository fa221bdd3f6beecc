/*
 * Shows a block with an icon, one or two lines of text, an optional link and an optional close
 * action, coloured according to a display style. Every constructor forwards to the six-argument
 * one. That constructor first runs the parameterless constructor to build the XAML tree and then
 * assigns the properties, leaving omitted arguments null. UpdateStyle derives the background and
 * foreground brushes and the shown icon from DisplayStyle, Appearance and Icon. It runs once on
 * the first Loaded event and again whenever one of those three properties changes. Link and close
 * clicks are passed on to caller-supplied callbacks.
 */
using System.Windows;
using System.Windows.Controls;
using BetterDP;
using System;
using System.Drawing;
using System.Windows.Navigation;
using Path = System.IO.Path;

namespace ViewKit
{
    /// <summary>
    /// Interaction logic for InfoViewController.xaml
    /// </summary>
    public partial class InfoViewController : UserControl
    {
        /// <summary>
        /// Assigned from the constructor's onLinkClick argument; more handlers can be added with
        /// +=, and all of them run when the link is clicked.
        /// </summary>
        public event Action OnLinkClick;

        static InfoViewController()
        {
            // Reuses the dependency property already defined on Appearance instead of registering
            // a new one; the field is static readonly, so it can only be set here.
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(UserControl));
            
            // This must run once per type before any instance exists; it registers the [DP]
            // properties below as dependency properties.
            DP.InitializeProperties(typeof(InfoViewController));
        }

        public InfoViewController(Icon icon, string info, string info2, string linkTitle, Action onLinkClick) : this(icon, info, info2, linkTitle, onLinkClick, null)
        {   
        }
        
        public InfoViewController(Icon icon, string info, string linkTitle, Action onLinkClick) : this(icon, info, null, linkTitle, onLinkClick, null)
        {
        }
        
        public InfoViewController(Icon icon, string info, string info2) : this(icon, info, info2, null, null, null)
        {
        }
        
        public InfoViewController(Icon icon, string info) : this(icon, info, null, null, null, null)
        {
        }


        public InfoViewController(string info, string info2, string linkTitle, Action onLinkClick)
            : this(null, info, info2, linkTitle, onLinkClick, null)
        {   
        }
        
        public InfoViewController(string info, string linkTitle, Action onLinkClick) : this(null, info, null, linkTitle, onLinkClick, null)
        {
        }
        
        public InfoViewController(string info, string info2) : this(null, info, info2, null, null, null)
        {
        }
        
        public InfoViewController(string info) : this(null, info, null, null, null, null)
        {
        }
        
        
        public InfoViewController(Icon icon, string info, string linkTitle, Action onLinkClick, Action onCloseClick) : this(icon, info, null, linkTitle, onLinkClick, onCloseClick)
        {
        }
        
        public InfoViewController(Icon icon, string info, Action onCloseClick) : this(icon, info, null, null, null, onCloseClick)
        {
        }
        
        public InfoViewController(string info, string info2, string linkTitle, Action onLinkClick, Action onCloseClick)
            : this(null, info, info2, linkTitle, onLinkClick, onCloseClick)
        {
        }

        public InfoViewController(string info, string linkTitle, Action onLinkClick, Action onCloseClick)
            : this(null, info, null, linkTitle, onLinkClick, onCloseClick)
        {
        }
        
        public InfoViewController(string info, Action onCloseClick)
            : this(null, info, null, null, null, onCloseClick)
        {
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so the XAML elements exist and the Loaded hook
        /// is in place before any property is set. Setting Icon here can already trigger
        /// UpdateStyle through OnPropertyChanged, before the control is loaded.
        /// </summary>
        public InfoViewController(Icon icon, string info, string info2, string linkTitle, Action onLinkClick, Action onCloseClick) : this()
        {
            Icon = icon;
            Info = info;
            Info2 = info2;
            LinkTitle = linkTitle;
            OnLinkClick = onLinkClick;
            OnCloseClick = onCloseClick;
        }
        
        public InfoViewController()
        {
            InitializeComponent();
            Loaded += InfoViewController_Loaded;
        }

        private void InfoViewController_Loaded(object sender, RoutedEventArgs e)
        {
            // Detaches itself so this styling pass runs only on the first load; after that,
            // OnPropertyChanged keeps the style current. The call is needed because DisplayStyle
            // and Appearance left at their defaults never raise a property change, so without it
            // the brushes and DisplayedIcon would not be computed.
            Loaded -= InfoViewController_Loaded;
            UpdateStyle();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Compares by name, which relies on the registered dependency property names matching
            // the C# property names. Only these three inputs affect what UpdateStyle produces, so
            // changes to other properties skip it.
            if (e.Property.Name == nameof(Appearance) || e.Property.Name == nameof(DisplayStyle) || e.Property.Name == nameof(Icon))
            {
                UpdateStyle();
            }
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The requested URI is not used; the link only invokes the caller's callback, and
            // nothing happens when none was given.
            OnLinkClick?.Invoke();
        }

        public static readonly DependencyProperty AppearanceProperty;

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        [DP]
        public Icon Icon { get => this.Get<Icon>(); set => this.Set(value); }
        /// <summary>
        /// Written by UpdateStyle: it mirrors Icon when one is set, otherwise a default symbol
        /// chosen by DisplayStyle. A value set directly is overwritten on the next UpdateStyle run.
        /// </summary>
        [DP]
        public Icon DisplayedIcon { get => this.Get<Icon>(); set => this.Set(value); }

        [DP]
        public string Info { get => this.Get<string>(); set => this.Set(value); }

        [DP]
        public string Info2 { get => this.Get<string>(); set => this.Set(value); }

        [DP]
        public string LinkTitle { get => this.Get<string>(); set => this.Set(value); }

        /// <summary>
        /// Stored as a dependency property rather than an event; OnCloseButtonClick invokes it, and
        /// a null value makes the close click do nothing.
        /// </summary>
        [DP]
        public Action OnCloseClick { get => this.Get<Action>(); set => this.Set(value); }

        [DP(DefaultValue = Text.Style.Body)]
        public Text.Style TextStyle1 { get => this.Get<Text.Style>(); set => this.Set(value); }
        [DP(DefaultValue = Text.Style.Body)]
        public Text.Style TextStyle2 { get => this.Get<Text.Style>(); set => this.Set(value); }

        [DP(DefaultValue = Text.ColorStyle.Primary)]
        public Text.ColorStyle TextColorStyle1 { get => this.Get<Text.ColorStyle>(); set => this.Set(value); }
        [DP(DefaultValue = Text.ColorStyle.Primary)]
        public Text.ColorStyle TextColorStyle2 { get => this.Get<Text.ColorStyle>(); set => this.Set(value); }

        public enum DisplayStyles
        {
            Info,
            Important,
            Critical,
            Error,
            Success,
        }

        [DP(DefaultValue = DisplayStyles.Info)]
        public DisplayStyles DisplayStyle { get => this.Get<DisplayStyles>(); set => this.Set(value); }

        /// <summary>
        /// Both brushes are outputs of UpdateStyle and are replaced each time the style is
        /// recomputed.
        /// </summary>
        [DP]
        public System.Windows.Media.SolidColorBrush BackgroundColor { get => this.Get<System.Windows.Media.SolidColorBrush>(); set => this.Set(value); }
        [DP]
        public System.Windows.Media.SolidColorBrush Color { get => this.Get<System.Windows.Media.SolidColorBrush>(); set => this.Set(value); }

        private void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            OnCloseClick?.Invoke();
        }

        private void UpdateStyle()
        {
            // Each style maps to a ...94 or ...90 variant for BackgroundColor and the base colour
            // for Color, both resolved for the current Appearance. For example, Error gives
            // Negative94 and Negative. A value outside the enum matches no case and leaves the
            // previous brushes in place.
            switch(DisplayStyle)
            {
                case DisplayStyles.Info:
                    BackgroundColor = Colors.Color(Colors.PredefinedColor.Accent94, Appearance);
                    Color = Colors.Color(Colors.PredefinedColor.Accent, Appearance);
                    break;
                case DisplayStyles.Important:
                    BackgroundColor = Colors.Color(Colors.PredefinedColor.Attention90, Appearance);
                    Color = Colors.Color(Colors.PredefinedColor.Attention, Appearance);
                    break;
                case DisplayStyles.Critical:
                    BackgroundColor = Colors.Color(Colors.PredefinedColor.Orange94, Appearance);
                    Color = Colors.Color(Colors.PredefinedColor.Orange, Appearance);
                    break;
                case DisplayStyles.Error:
                    BackgroundColor = Colors.Color(Colors.PredefinedColor.Negative94, Appearance);
                    Color = Colors.Color(Colors.PredefinedColor.Negative, Appearance);
                    break;
                case DisplayStyles.Success:
                    BackgroundColor = Colors.Color(Colors.PredefinedColor.Positive94, Appearance);
                    Color = Colors.Color(Colors.PredefinedColor.Positive, Appearance);
                    break;
            }

            // An explicit Icon takes precedence over the style's default symbol, so the second
            // switch is skipped. Setting Icon back to null triggers a new run that restores the
            // default.
            var icon = Icon;
            if(icon != null)
            {
                DisplayedIcon = icon;
                return;
            }
            // Info and Important share the same symbol and differ only in colour. For example,
            // Success with no Icon gives Positive94, Positive and the checkmark symbol.
            switch(DisplayStyle)
            {
                case DisplayStyles.Info:
                    DisplayedIcon = UISymbols.Info_Stroke_Template.Icon;
                    break;
                case DisplayStyles.Important:
                    DisplayedIcon = UISymbols.Info_Stroke_Template.Icon;
                    break;
                case DisplayStyles.Critical:
                    DisplayedIcon = UISymbols.Attention_Stroke_Template.Icon;
                    break;
                case DisplayStyles.Error:
                    DisplayedIcon = UISymbols.AttentionRomb_Stroke_Template.Icon;
                    break;
                case DisplayStyles.Success:
                    DisplayedIcon = UISymbols.Checkmark_Stroke_Template.Icon;
                    break;
            }
        }
    }

}
