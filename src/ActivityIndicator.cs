/*
 * Declares an activity indicator control with an Animating flag and a ControlSize that defaults to
 * Normal, both declared by attribute and read and written through Get and Set. Its Appearance
 * reuses the shared appearance property, so ViewKit controls draw on one common property.
 */
using System.Windows;
using System.Windows.Controls;
using BetterDP;

namespace ViewKit
{

    public class ActivityIndicator : UserControl, IControl
    {

        /// <summary>
        /// AddOwner shares the existing property rather than registering a new one, so its metadata
        /// matches the other owners'.
        /// </summary>
        public static readonly DependencyProperty AppearanceProperty =
                               ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(ActivityIndicator));

        static ActivityIndicator()
        {
            BetterDP.DP.InitializeProperties(typeof(ActivityIndicator));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ActivityIndicator), new FrameworkPropertyMetadata(typeof(ActivityIndicator)));
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }

        [BetterDP.DP]
        public bool Animating { get => this.Get<bool>(); set => this.Set(value); }

        [BetterDP.DP(DefaultValue = ControlSize.Normal)]
        public ControlSize ControlSize { get => this.Get<ControlSize>(); set => this.Set(value); }
    }
}
