/*
 * A user control that only adds the shared Appearance property and takes its default style from
 * its own type key, so its look comes entirely from that style.
 */
namespace ViewKit;

using System.Windows;
using System.Windows.Controls;

public class VerticalLine : UserControl, IControl
{
    public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(VerticalLine));

    static VerticalLine()
    {
        BetterDP.DP.InitializeProperties(typeof(VerticalLine));
        DefaultStyleKeyProperty.OverrideMetadata(typeof(VerticalLine), new FrameworkPropertyMetadata(typeof(VerticalLine)));
    }

    public VisualAppearance Appearance
    {
        get => (VisualAppearance)GetValue(AppearanceProperty);
        set => SetValue(AppearanceProperty, value);
    }
}
