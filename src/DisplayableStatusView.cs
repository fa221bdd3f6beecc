/*
 * Displays a nullable DisplayableStatus value together with the shared Appearance property. The
 * class holds only these two properties and its default style key, so what is shown comes from the
 * style for this type.
 */
using System.Windows;
using BetterDP;

namespace ViewKit
{
    public class DisplayableStatusView : System.Windows.Controls.UserControl, IControl
    {
        public static readonly DependencyProperty AppearanceProperty;

        static DisplayableStatusView()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(DisplayableStatusView));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DisplayableStatusView),
                new FrameworkPropertyMetadata(typeof(DisplayableStatusView))
            );
            BetterDP.DP.InitializeProperties(typeof(DisplayableStatusView));
        }

        public DisplayableStatusView()
        {
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance) GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }

        /// <summary>
        /// Status is declared through the BetterDP attribute with a null default, so there is no
        /// status until one is set.
        /// </summary>
        [BetterDP.DP(DefaultValue = null)]
        public DisplayableStatus? Status
        {
            get => this.Get<DisplayableStatus?>();
            set => this.Set(value);
        }
    }   
}
