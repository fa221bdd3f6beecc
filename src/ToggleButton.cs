/*
 * A WPF toggle button with extra styling properties: a shared appearance plus size,
 * default-button, image and image-position settings that its style can read. The static
 * constructor calls BetterDP.DP.InitializeProperties before any instance exists, and the accessors
 * pass the property name to Get and Set, so each name must match its [DP] property.
 */
namespace ViewKit;

using System.Drawing;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using BetterDP;

public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton, IControl
{
    /// <summary>
    /// AddOwner reuses the existing Appearance property instead of registering a new one, so styles
    /// and bindings use the same property on every control that adds it.
    /// </summary>
    public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(ToggleButton));

    static ToggleButton()
    {
        BetterDP.DP.InitializeProperties(typeof(ToggleButton));
        // The default style is looked up under this type, not under the base ToggleButton.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ToggleButton), new FrameworkPropertyMetadata(typeof(ToggleButton)));
    }

    public VisualAppearance Appearance
    {
        get => (VisualAppearance)GetValue(AppearanceProperty);
        set => SetValue(AppearanceProperty, value);
    }

    [BetterDP.DP]
    public bool Large
    {
        get => this.Get<bool>(nameof(Large));
        set => this.Set(value, nameof(Large));
    }

    [BetterDP.DP]
    public bool AsDefault
    {
        get => this.Get<bool>(nameof(AsDefault));
        set => this.Set(value, nameof(AsDefault));
    }

    [BetterDP.DP]
    public Icon? TemplateImage
    {
        get => this.Get<Icon?>(nameof(TemplateImage));
        set => this.Set<Icon?>(value, nameof(TemplateImage));
    }

    [BetterDP.DP]
    public ImageSource? CustomImage
    {
        get => this.Get<ImageSource?>(nameof(CustomImage));
        set => this.Set<ImageSource?>(value, nameof(CustomImage));
    }

    /// <summary>
    /// Images sit on the left unless the property is set.
    /// </summary>
    [BetterDP.DP(DefaultValue = ViewKit.ImagePosition.Left)]
    public ImagePosition ImagePosition
    {
        get => this.Get<ImagePosition>(nameof(ImagePosition));
        set => this.Set(value, nameof(ImagePosition));
    }
}
