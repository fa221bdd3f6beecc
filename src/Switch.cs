/*
 * A CheckBox restyled as a switch. It adds the shared Appearance property and a HideButton flag
 * declared through BetterDP.
 */
using System.Windows;
using System.Windows.Controls;
using BetterDP;

namespace ViewKit
{
    public class Switch: CheckBox, IControl
    {
        public static readonly DependencyProperty AppearanceProperty;

        [DP]
        public bool HideButton { get => this.Get<bool>(); set => this.Set(value); }

        /// <summary>
        /// Adds this type as an Appearance owner, processes its [DP] properties, then selects the
        /// Switch theme style by type key.
        /// </summary>
        static Switch()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(Switch));

            DP.InitializeProperties(typeof(Switch));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Switch), new FrameworkPropertyMetadata(typeof(Switch)));
        }

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

    }

}
