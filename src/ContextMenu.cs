/*
 * Context menu that shares the Appearance property and uses a style keyed to its own type. Each
 * time it opens, it copies the current shared appearance into Appearance, so a change made while
 * it was closed shows on the next opening; its items get MenuItem containers.
 */
using System.Windows;
using System.Windows.Controls;
using BetterDP;

namespace ViewKit
{
    public class ContextMenu: System.Windows.Controls.ContextMenu, IControl
  {
    public static readonly DependencyProperty AppearanceProperty;
    
    static ContextMenu()
    {
      AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof (ContextMenu));
      DP.InitializeProperties(typeof (ContextMenu));
      DefaultStyleKeyProperty.OverrideMetadata(typeof (ContextMenu), new FrameworkPropertyMetadata(typeof (ContextMenu)));
    }
    
    public VisualAppearance Appearance
    {
      get => (VisualAppearance) this.GetValue(ViewKit.ContextMenu.AppearanceProperty);
      set => this.SetValue(ViewKit.ContextMenu.AppearanceProperty, value);
    }
    
    protected override DependencyObject GetContainerForItemOverride() => new MenuItem();
    
    protected override void OnOpened(RoutedEventArgs e)
    {
      base.OnOpened(e);
      this.Appearance = ViewKit.Appearance.Shared.CurrentVisualAppearance;
    }
  }
}
