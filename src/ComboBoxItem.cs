/*
 * Item container for the ViewKit ComboBox. It shares the Appearance property from the Appearance
 * class and uses a style keyed to its own type. It also adds Large and CornerRadius as [DP]-marked
 * properties, read and written through Get and Set.
 */
using System.Windows;
using ViewKit;
using BetterDP;

namespace ViewKit
{
    public class ComboBoxItem: System.Windows.Controls.ComboBoxItem, IControl
  {
    public static readonly DependencyProperty AppearanceProperty;
    
    static ComboBoxItem()
    {
      AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof (ComboBoxItem));
      DP.InitializeProperties(typeof (ComboBoxItem));
      DefaultStyleKeyProperty.OverrideMetadata(typeof (ComboBoxItem), new FrameworkPropertyMetadata(typeof (ComboBoxItem)));
    }
    
    public ComboBoxItem()
    {
    }

    public VisualAppearance Appearance
    {
      get => (VisualAppearance) this.GetValue(ComboBoxItem.AppearanceProperty);
      set => this.SetValue(ComboBoxItem.AppearanceProperty, value);
    }
    
    [DP]
    public bool Large
    {
            get => this.Get<bool>();
            set => this.Set<bool>(value, nameof(Large));
    }
    
    [DP]
    public double CornerRadius
    {
            get => this.Get<double>();
            set => this.Set<double>(value, nameof(CornerRadius));
    }
  }
}
