/*
 * A TextBox subclass whose only addition is the shared Appearance property; its static constructor
 * makes it an owner of that property, lets BetterDP register any DP-attributed properties, and
 * keys the default style to this type.
 */
using BetterDP;

using System.Windows;
using System.Windows.Controls;


using ValueTransformers;

namespace ViewKit {
    public class WrappingTextField : TextBox, IControl {
        public static readonly DependencyProperty AppearanceProperty;


        static WrappingTextField() {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(WrappingTextField));
            DP.InitializeProperties(typeof(WrappingTextField));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WrappingTextField), new FrameworkPropertyMetadata(typeof(WrappingTextField)));
        }


        public VisualAppearance Appearance {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }
    }
}
