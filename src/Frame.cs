/*
 * Extends the platform Frame only to share the Appearance property with the other controls of this
 * namespace and to look up a default style keyed to this type instead of the base Frame style.
 */
using System.Windows;
using System.Windows.Media.Animation;

using BetterDP;

namespace ViewKit
{
    #region Frame (Column)
    public class Frame : System.Windows.Controls.Frame, IControl
    {
        public static readonly DependencyProperty AppearanceProperty;

        static Frame()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(Frame));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(Frame),
                new FrameworkPropertyMetadata(typeof(Frame)));

        }

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

    }
    #endregion
}
