/*
 * A user control that holds highlight settings as dependency properties: corner radius, shadow
 * colour, blur and alpha, shadow and accent-border switches, an Appearance and a highlighted
 * state. Its look comes from a style keyed on its type. Left-button presses and releases can be
 * routed to assigned actions.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BetterDP;

namespace ViewKit
{
    public class HighlightView : UserControl, IControl
    {
        public static readonly DependencyProperty AppearanceProperty;

        static HighlightView()
        {
            // AddOwner reuses the existing Appearance dependency property rather than registering
            // a new one, so both types share one identifier and its metadata.
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(HighlightView));
            BetterDP.DP.InitializeProperties(typeof(HighlightView));
            // Makes the theme style keyed by HighlightView apply in place of the UserControl
            // style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HighlightView), new FrameworkPropertyMetadata(typeof(HighlightView)));
        }

        public HighlightView()
        {
            // Black is set here as a local value on each new instance.
            ShadowColor = System.Windows.Media.Colors.Black;
        }

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // Read once into a local, so the delegate that is tested is the same one that is
            // invoked.
            var act = OnMouseDownAction;
            if (act != null)
            {
                act();
                e.Handled = true;
            }
            
            // The press is also marked handled when only a release action exists. Handlers further
            // up the route that skip handled events then leave alone a press that this control
            // will act on at release.
            if (OnMouseUpAction != null)
                e.Handled = true;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            var act = OnMouseUpAction;
            if (act != null)
            {
                act();
                e.Handled = true;
            }
        }

        [BetterDP.DP]
        public Action OnMouseDownAction
        {
            get => this.Get<Action>();
            set => this.Set(value);
        }
        
        [BetterDP.DP]
        public Action OnMouseUpAction
        {
            get => this.Get<Action>();
            set => this.Set(value);
        }
        
        /// <summary>
        /// Defaults given by the attributes are CornerRadius 0, ShadowBlurRadius 14, ShadowAlpha 0
        /// and DrawShadow true; the other attributed properties specify none.
        /// </summary>
        [BetterDP.DP(DefaultValue = 0.0)]
        public double CornerRadius
        {
            get => this.Get<double>();
            set => this.Set(value);
        }
        
        [BetterDP.DP]
        public bool IsHighlighted
        {
            get => this.Get<bool>();
            set => this.Set(value);
        }
   
        [BetterDP.DP]
        public Color ShadowColor
        {
            get => this.Get<Color>();
            set => this.Set(value);
        } 
   
        [BetterDP.DP(DefaultValue = 14.0)]
        public double ShadowBlurRadius
        {
            get => this.Get<double>();
            set => this.Set(value);
        }
   
        [BetterDP.DP(DefaultValue = 0.0)]
        public double ShadowAlpha
        {
            get => this.Get<double>();
            set => this.Set(value);
        }

        [BetterDP.DP(DefaultValue = true)]
        public bool DrawShadow
        {
            get => this.Get<bool>();
            set => this.Set(value);
        }
        
        [BetterDP.DP]
        public bool DrawShadowInDarkMode
        {
            get => this.Get<bool>();
            set => this.Set(value);
        }
        
        [BetterDP.DP]
        public bool AccentBorderOnMouseOver
        {
            get => this.Get<bool>();
            set => this.Set(value);
        }
        
        [BetterDP.DP]
        public bool AccentBorder
        {
            get => this.Get<bool>();
            set => this.Set(value);
        }
    }
}
