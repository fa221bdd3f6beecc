/*
 * Extends the WPF ComboBox so its drop-down opens centered on the selected item. On Loaded it
 * switches the popup to custom placement through CenterToSelectedItem, widens the control to fit
 * its items when SizeToContent is set, and hooks the template's toggle button. OnPropertyChanged
 * keeps that toggle in step with IsDropDownOpen, and template parts are looked up and then cached.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using BetterDP;

namespace ViewKit
{
    public class ComboBox: System.Windows.Controls.ComboBox, IControl
  {
    public static readonly DependencyProperty AppearanceProperty;
    
    private Popup _Popup;
    private ToggleButton _ToggleButton;
    
    static ComboBox()
    {
      AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof (ComboBox));
      DP.InitializeProperties(typeof (ComboBox));
      // Overriding the default style key makes WPF apply the style keyed to this type instead of
      // the base ComboBox style.
      DefaultStyleKeyProperty.OverrideMetadata(typeof (ComboBox), new FrameworkPropertyMetadata(typeof (ComboBox)));
    }
    
    public ComboBox()
    {
      this.Loaded += ViewDidAppear;
    }
    
    /// <summary>
    /// Item containers are ViewKit ComboBoxItem instances, so items pick up that class's style.
    /// </summary>
    protected override DependencyObject GetContainerForItemOverride() => new ComboBoxItem();
    
    private void ViewDidAppear(object sender, RoutedEventArgs e)
    {
      Popup popup = this.Popup;
      if (popup != null)
      {
        popup.Placement = PlacementMode.Custom;
        popup.CustomPopupPlacementCallback = new CustomPopupPlacementCallback(this.CenterToSelectedItem);
        if (this.SizeToContent)
        {
          if (popup.Child is FrameworkElement child)
          {
            // Measuring with unbounded space gives the content's natural size; the control is then
            // made 15 percent wider, so 200 becomes 230.
            child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            this.Width = child.DesiredSize.Width * 1.15;
            if (this.Items.Count > 0 && this.ItemContainerGenerator.ContainerFromItem(this.Items[0]) is FrameworkElement visual)
            {
              System.Windows.Controls.ScrollViewer visualAncestor = visual.GetVisualAncestor<System.Windows.Controls.ScrollViewer>();
              // When the item list shows a vertical scroll bar, the popup is the content width
              // plus the system scroll bar width.
              if (visualAncestor != null && visualAncestor.ComputedVerticalScrollBarVisibility == System.Windows.Visibility.Visible)
                popup.Width = child.DesiredSize.Width + SystemParameters.VerticalScrollBarWidth;
            }
          }
        }
      }
      ToggleButton toggleButton = this.ToggleButton;
      if (toggleButton == null)
        return;
      toggleButton.Checked += this.ToggleButton_Checked;
    }
    
    private void ToggleButton_Checked(object sender, RoutedEventArgs e)
    {
            if (!(sender is ToggleButton toggleButton))
                return;
            // With no items the toggle is unchecked again at once, so no empty drop-down opens.
            if (this.Items.Count <= 0)
                toggleButton.IsChecked = false;
            else
                this.IsDropDownOpen = true;
    }
    
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
      base.OnPropertyChanged(e);
      if (e.Property.Name != "IsDropDownOpen")
        return;
      ToggleButton toggleButton = this.ToggleButton;
      if (toggleButton == null || toggleButton.IsChecked == this.IsDropDownOpen)
        return;
      // Runs only when toggle and IsDropDownOpen disagree; the toggle follows the dropdown state.
      toggleButton.IsChecked = this.IsDropDownOpen;
    }
    
    private CustomPopupPlacement[] CenterToSelectedItem(
      Size popupSize,
      Size targetSize,
      Point offset)
    {
      // With no items, or before the first container exists, the popup goes at the target's
      // top-left without centering.
      if (this.Items.Count <= 0 || !(this.ItemContainerGenerator.ContainerFromItem(this.Items[0]) is FrameworkElement visual))
        return new CustomPopupPlacement[1]
        {
          new CustomPopupPlacement(new Point(0.0, 0.0), PopupPrimaryAxis.Vertical)
        };
      // Heights are multiplied by the vertical DPI scale, so an item 20 high at a scale of 1.5
      // counts as 30.
      DpiScale dpi = VisualTreeHelper.GetDpi(this);
      double verticalOffset = 0.0;
      if (this.SelectedItem == null)
        verticalOffset -= visual.ActualHeight * dpi.DpiScaleY / 2.0;
      else
      {
        // A visible vertical scroll bar disables centering and the plain placement is used.
        if (visual.GetVisualAncestor<System.Windows.Controls.ScrollViewer>() is System.Windows.Controls.ScrollViewer visualAncestor && visualAncestor.ComputedVerticalScrollBarVisibility == System.Windows.Visibility.Visible)
          return new CustomPopupPlacement[1]
          {
            new CustomPopupPlacement(new Point(0.0, 0.0), PopupPrimaryAxis.Vertical)
          };
        foreach (object item in this.Items)
        {
          if (this.ItemContainerGenerator.ContainerFromItem(item) is FrameworkElement frameworkElement)
          {
            double actualHeight = frameworkElement.ActualHeight * dpi.DpiScaleY;
            if (frameworkElement is ComboBoxItem comboBoxItem)
            {
              if (comboBoxItem.IsSelected)
              {
                verticalOffset -= actualHeight / 2.0;
                break;
              }
            }
            else
            {
              // A container that is not a ComboBoxItem is measured by its enclosing ComboBoxItem
              // instead.
              ComboBoxItem itemAncestor = frameworkElement.GetVisualAncestor<ComboBoxItem>();
              if (itemAncestor != null)
                actualHeight = itemAncestor.ActualHeight * dpi.DpiScaleY;
            }
            // Adds up the heights of items above the selected one, and the selected one adds half
            // its height; with 20-pixel items and the third selected, verticalOffset is -50.
            verticalOffset -= actualHeight;
          }
        }
      }
      Point point  = new Point(-8.0, -4.0);
      // Y starts at -4, takes the accumulated offset and adds half the target height: with an
      // offset of -50 and a target 30 high, Y is -39, while X stays -8.
      point.Y += verticalOffset + targetSize.Height / 2.0;
      return new CustomPopupPlacement[1]
      {
        new CustomPopupPlacement(point , PopupPrimaryAxis.Vertical)
      };
    }
    
    /// <summary>
    /// Found among the visual children on first use and cached; a null result is not cached, so
    /// later calls search again.
    /// </summary>
    private Popup Popup => this._Popup ?? (this._Popup = this.GetVisualChild<Popup>());
    
    private ToggleButton ToggleButton => this._ToggleButton ?? (this._ToggleButton = this.GetVisualChild<ToggleButton>());
    
    public VisualAppearance Appearance
    {
      get => (VisualAppearance) this.GetValue(ComboBox.AppearanceProperty);
      set => this.SetValue(ComboBox.AppearanceProperty, value);
    }
    
    [DP]
    public bool Large
    {
            get => this.Get<bool>();
            set => this.Set<bool>(value, nameof(Large));
    }
    
    [DP]
    public bool SizeToContent
    {
            get => this.Get<bool>();
            set => this.Set<bool>(value, nameof(SizeToContent));
    }
  }
}
