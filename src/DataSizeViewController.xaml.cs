/*
 * Shows how a storage total splits among items, as a list of rows beside a square DataView
 * element. SetItems copies the caller's items and appends a free-space entry when free is above
 * zero. Update then rebuilds the row collection and passes every item except that last free entry
 * to DataView, and UpdateDetailText sets the caption. Hovering a row goes through ToggleHighlight,
 * which sets HighlightedItem and HighlightPurgeable and highlights the same index in DataView.
 * OnPropertyChanged refreshes the caption or rebuilds after these changes, and OnSizeChanged keeps
 * DataView square in the space the list leaves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.Windows.Input;
using BetterDP;
using Functional;

namespace ViewKit
{
    /// <summary>
    /// Interaction logic for DataSizeViewController.xaml
    /// </summary>
    public partial class DataSizeViewController : UserControl, IControl
    {
        /// <summary>
        /// Reuses the Appearance property defined on ViewKit.Appearance rather than registering a
        /// new one, so changes to it reach OnPropertyChanged, which calls Update.
        /// </summary>
        public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(DataSizeViewController));
        
        static DataSizeViewController()
        {
            DP.InitializeProperties(typeof(DataSizeViewController));
        }

        public DataSizeViewController()
        {
            // The collection and its view are created before InitializeComponent, so they already
            // exist when the markup is loaded.
            ItemsCollection = new ObservableCollection<DataSizeDisplayItem>();
            ItemsView = CollectionViewSource.GetDefaultView(ItemsCollection);
            SizeChanged += OnSizeChanged;
            
            InitializeComponent();
        }

        [DP] public ulong Total { get => this.Get<ulong>(); set => this.Set(value); }
        [DP] public ulong Free { get => this.Get<ulong>(); set => this.Set(value); }
        [DP] public ulong Purgeable { get => this.Get<ulong>(); set => this.Set(value); }
        
        /// <summary>
        /// A plain list holding the caller's items plus any appended free entry; it stays null
        /// until SetItems, and while null Update leaves the rows empty.
        /// </summary>
        List<DataSizeItem> Items { get; set; }
        [DP] public ObservableCollection<DataSizeDisplayItem> ItemsCollection { get => this.Get<ObservableCollection<DataSizeDisplayItem>>(); set => this.Set(value); }
        [DP] public ICollectionView ItemsView { get => this.Get<ICollectionView>(); set => this.Set(value); }
        
        [DP] public DataSizeDisplayItem HighlightedItem { get => this.Get<DataSizeDisplayItem>(); set => this.Set(value); }
        [DP] public bool HighlightPurgeable { get => this.Get<bool>(); set => this.Set(value); }
        [DP] public string DetailText { get => this.Get<string>(); set => this.Set(value); }
        
        public VisualAppearance Appearance
        {
            get => (VisualAppearance) GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }
        
        public void SetItems(ICollection<DataSizeItem> items, ulong total, ulong free, ulong purgeable)
        {
            // Copied so that appending the free entry never changes the caller's collection.
            Items = new List<DataSizeItem>(items);
            Total = total;
            Free = free;
            Purgeable = purgeable;
            // The free entry must go last, because Update strips the last item before calling
            // DataView. For example, 3 items with free at 10 GB give 4 rows but only 3 DataView
            // items.
            if (free > 0)
            {
                // + free space item
                if (purgeable > 0)
                    Items.Add(new DataSizeItem(L10N.Localize("DiskUseFree_Label"), free, L10N.Localize("DiskUseTotalPurgeable_Label"), purgeable, () => DataSizeItem.FreeColor(Appearance)));
                else
                    Items.Add(new DataSizeItem(L10N.Localize("DiskUseFree_Label"), free, "", 0, () => DataSizeItem.FreeColor(Appearance)));
            }
            Update();
            UpdateDetailText();
        }

        void UpdateDetailText()
        {
            // Caption priority: the hovered row's size (or its purgeable amount when that part is
            // hovered), else the free amount inside a localized label, else the total.
            if (HighlightedItem != null)
                DetailText = ValueTransformers.BytesToString.StringFromBytes(HighlightPurgeable ? HighlightedItem.Purgeable : HighlightedItem.Size);
            else if (Free > 0)
            {
                var freeSize = ValueTransformers.BytesToString.StringFromBytes(Free);
                DetailText = L10N.Localize("DataSizeViewFree_Label", "dataSize", freeSize);
            }
            else
                DetailText = ValueTransformers.BytesToString.StringFromBytes(Total);
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Properties are matched by name string, so only these three names trigger a refresh.
            if (e.Property.Name == "Appearance")
                Update();
            else if (e.Property.Name == "HighlightedItem")
                UpdateDetailText();
            else if (e.Property.Name == "HighlightPurgeable")
                UpdateDetailText();
        }

        void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Skips layout until both sizes are real numbers.
            if (Double.IsNaN(ActualWidth) || Double.IsNaN(Grid.ActualHeight))
                return;
            var height = Grid.ActualHeight;
            // Width left for DataView after the Grid margins and the list's minimum width. For
            // example, ActualWidth 600, margins 10 and 10, and MinWidth 300 give 280; with a Grid
            // height of 350 the side becomes 280. A negative result is clamped to 0.
            var width = ActualWidth - Grid.Margin.Left - Grid.Margin.Right - ListView.MinWidth;
            if (height > width)
                height = width;
            if (height < 0)
                height = 0;
            DataView.Width = height;
            DataView.Height = height;
        }

        void Update()
        {
            // Every call rebuilds the rows from scratch; if Items is null the rows stay empty and
            // DataView keeps its old data.
            ItemsCollection.Clear();
            if (Items == null)
                return;
            Items.Map(o => new DataSizeDisplayItem(o)).ForEach(o => ItemsCollection.Add(o));
            // A separate copy, so dropping the free entry leaves Items and the rows untouched.
            var items = new List<DataSizeItem>(Items);
            if (items.Count > 0 && Free > 0) // do not display free space (pie)
                items.RemoveAt(items.Count - 1);
            // The null check covers calls made before DataView has been assigned.
            DataView?.SetData(Total, Free, items);
        }

        /// <summary>
        /// The hovered row's position in ItemsCollection is the index passed to DataView. Every
        /// path that cannot resolve a row clears all three highlight states together.
        /// </summary>
        void ToggleHighlight(bool highlight, object sender, bool highlightPurgeable)
        {
            if (!highlight)
            {
                HighlightedItem = null;
                HighlightPurgeable = false;
                DataView.HighlightItem(null);
                return;
            }
            var row = sender as TableRowView;
            if (!(row?.DataContext is DataSizeDisplayItem item))
            {
                HighlightedItem = null;
                HighlightPurgeable = false;
                DataView.HighlightItem(null);
                return;
            }
            // DependencyObject equality is by reference, so only an instance from the current
            // ItemsCollection is found; a row still bound to an item from an earlier Update gives
            // -1.
            var index = ItemsCollection.IndexOf(item);
            if (index >= 0)
            {
                HighlightedItem = item;
                HighlightPurgeable = highlightPurgeable;
                DataView.HighlightItem(index, highlightPurgeable);
            }
            else
            {
                HighlightedItem = null;
                HighlightPurgeable = false;
                DataView.HighlightItem(null);
            }
        }

        void TableRowViewMouseEnter(object sender, MouseEventArgs e)
        {
            ToggleHighlight(true, sender, false);
        }

        void TableRowViewPurgeableMouseEnter(object sender, MouseEventArgs e)
        {
            ToggleHighlight(true, sender, true);
        }

        void TableRowViewMouseLeave(object sender, MouseEventArgs e)
        {
            ToggleHighlight(false, sender, false);
        }

        void TableRowViewPurgeableMouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the purgeable part clears the whole highlight, the same as leaving the row.
            ToggleHighlight(false, sender, false);
        }
    }

    /// <summary>
    /// A bindable snapshot of a DataSizeItem.
    /// </summary>
    public class DataSizeDisplayItem : DependencyObject
    {
        static DataSizeDisplayItem()
        {
            DP.InitializeProperties(typeof(DataSizeDisplayItem));
        }

        public DataSizeDisplayItem(DataSizeItem item)
        {
            Title = item.Title;
            Size = item.Size;
            PurgeableTitle = item.PurgeableTitle;
            Purgeable = item.Purgeable;
            // The Color delegate is invoked once, here, and falls back to gray when it returns
            // null; a new color reaches the rows only when Update rebuilds them, for example after
            // Appearance changes.
            Color = item.Color() ?? new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
        }

        [DP]
        public string Title { get => this.Get<string>(); set => this.Set(value); }

        [DP]
        public ulong Size { get => this.Get<ulong>(); set => this.Set(value); }

        [DP]
        public string PurgeableTitle { get => this.Get<string>(); set => this.Set(value); }

        [DP]
        public ulong Purgeable { get => this.Get<ulong>(); set => this.Set(value); }

        [DP]
        public System.Windows.Media.Brush Color { get => this.Get<System.Windows.Media.Brush>(); set => this.Set(value); }
    }
}
