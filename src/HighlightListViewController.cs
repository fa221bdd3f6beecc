/*
 * Shows sections and their entries in a two-level tree view and manages which entry is selected.
 * Each SetItems overload clears Items and rebuilds it as section Items that hold child Items, and
 * ItemsView exposes that collection for display. Selection is driven by setting IsSelected on an
 * Item. The tree view's own ShouldSelectItem event is raised again as this control's routed event
 * so that listeners can veto a change. When the selection changes, SelectedItem is updated and
 * OnSelect is called. An index path names a child by its section's position and its position
 * inside that section.
 */
using BetterDP;
using Functional;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using static ViewKit.AdornedTreeView;

namespace ViewKit
{
    public partial class HighlightListViewController : UserControl
    {
        /// <summary>
        /// Handlers receive the tree view item being selected, its displayable entry as Source, and
        /// an AllowSelectionChange flag that they may set to false.
        /// </summary>
        public delegate void ShouldSelectItemEventHandler(object sender, ShouldSelectItemEventArgs e);
        public static readonly RoutedEvent ShouldSelectItemEvent;
        public event RoutedEventHandler ShouldSelectItem
        {
            add { AddHandler(ShouldSelectItemEvent, value); }
            remove { RemoveHandler(ShouldSelectItemEvent, value); }
        }
        /// <summary>
        /// Called after SelectedItem is updated, with null when the tree view's selection is not an
        /// Item.
        /// </summary>
        public Action<IDisplayable> OnSelect = null;

        /// <summary>
        /// Runs once per type, so the bubbling routed event is registered a single time, and the
        /// [DP]-marked properties of this type are set up before any instance exists.
        /// </summary>
        static HighlightListViewController()
        {
            ShouldSelectItemEvent = EventManager.RegisterRoutedEvent("ShouldSelectItem", RoutingStrategy.Bubble,
                typeof(ShouldSelectItemEventHandler), typeof(HighlightListViewController));
            DP.InitializeProperties(typeof(HighlightListViewController));
        }
        public HighlightListViewController()
        {
            // Items and ItemsView are assigned before InitializeComponent, so the collection
            // already exists when the component content is loaded.
            Items = new ObservableCollection<Item>();
            ItemsView = CollectionViewSource.GetDefaultView(Items);
            InitializeComponent();
            // This must come after InitializeComponent, because that call creates TreeView.
            TreeView.AddHandler(AdornedTreeView.ShouldSelectItemEvent, new AdornedTreeView.ShouldSelectItemEventHandler(TreeView_ShouldSelectItem));
        }

        public void SelectFirstItem()
        {
            // Only the first child of the first section is considered, and nothing happens if
            // there are no sections or the first section is empty.
            Items.FirstOrDefault()?.Children?.FirstOrDefault()?.Let(it => it.IsSelected = true);
        }
        public void SelectItemWithTitle(string title)
        {
            // The search is depth-first and tests each section before its children, so the first
            // match wins and a section Item can be the one selected.
            ItemMatching(o => o.DisplayableItem?.Title == title)?.Let(it => it.IsSelected = true);
        }
        public void DeselectAll()
        {
            // Clears IsSelected on every Item at every depth, sections included.
            foreach (var item in Items)
            {
                DeselectItem(item);
            }
        }
        void DeselectItem(Item item)
        {
            item.IsSelected = false;
            if (item.Children != null)
            {
                foreach (var i in item.Children)
                {
                    DeselectItem(i);
                }
            }
        }
        /// <summary>
        /// Returns the first match in depth-first order across sections, or null when nothing
        /// matches.
        /// </summary>
        Item ItemMatching(Func<Item, bool> condition)
        {
            foreach (var item in Items)
            {
                var foundItem = item.FindItemMatching(condition);
                if (foundItem != null)
                {
                    return foundItem;
                }
            }
            return null;
        }
        public void SetSelectionIndexPaths(List<IndexPath> indexes)
        {
            // Each path is applied on its own, and out-of-range paths are skipped. For example,
            // with two sections, the paths (1,0) and (5,2) select only the first child of the
            // second section.
            indexes.ForEach(index =>
            {
                Items.ElementAtOrDefault(index.Section)?.Children?.ElementAtOrDefault(index.Item)?.Let(it => it.IsSelected = true);
            });
        }
        public void SelectItem(int index)
        {
            // The index counts only within the first section.
            Items.FirstOrDefault()?.Children?.ElementAtOrDefault(index)?.Let(it => it.IsSelected = true);
        }
        /// <summary>
        /// Written only by SelectedItemChanged.
        /// </summary>
        public IDisplayable SelectedItem { get; private set; }
        public IndexPath SelectedItemIndexPath
        {
            get
            {
                // The tree view's selection is compared by reference against each child Item. For
                // example, the third child of the second section gives (1,2).
                var selectedItem = TreeView.SelectedItem;
                if (selectedItem == null)
                {
                    return null;
                }
                // The section counter advances only past sections whose Children is not null.
                var currentSection = 0;
                foreach (var item in Items)
                {
                    if (item.Children != null)
                    {
                        var currentItem = 0;
                        foreach (var child in item.Children)
                        {
                            if (child == selectedItem)
                            {
                                return new IndexPath(currentSection, currentItem);
                            }
                            currentItem += 1;
                        }
                        currentSection += 1;
                    }

                }
                // Reached when the selection is a section header or is not found among the
                // children.
                return null;
            }
        }
        [DP]
        ObservableCollection<Item> Items { get => this.Get<ObservableCollection<Item>>(); set => this.Set(value); }
        [DP]
        public ICollectionView ItemsView { get => this.Get<ICollectionView>(); private set => this.Set(value); }
        /// <summary>
        /// Default true.
        /// </summary>
        [Obsolete("Set per-section style via SectionInfo.ItemsStyle (e.g. HighlightListItemStyle.NoArrow) instead. This DP only affects HighlightListItemStyle.Default and DefaultSmall.")]
        [DP(DefaultValue = true)]
        public bool ShowArrows { get => this.Get<bool>(); set => this.Set(value); }
        /// <summary>
        /// Default false.
        /// </summary>
        [Obsolete("Set per-section style via SectionInfo.ItemsStyle (HighlightListItemStyle.Status) instead. This DP only affects HighlightListItemStyle.Default and DefaultSmall.")]
        [DP(DefaultValue = false)]
        public bool ShowStatus { get => this.Get<bool>(); set => this.Set(value); }
        /// <summary>
        /// Default Normal.
        /// </summary>
        [DP(DefaultValue = HighlightStyle.Normal)]
        public HighlightStyle HighlightMode { get => this.Get<HighlightStyle>(); set => this.Set(value); }
        public enum HighlightStyle
        {
            Normal,
            /// <summary>
            /// Lighter highlight
            /// </summary>
            Light,
            /// <summary>
            /// Do not highlight
            /// </summary>
            None,
        }
        /// <summary>
        /// Wraps the flat list as a single section with an empty title.
        /// </summary>
        public void SetItems(List<IDisplayable> items)
        {
            SetItems(new List<(string, List<IDisplayable>)>
            {
                ("", items)
            });
        }
        public void SetItems(List<(string title, List<IDisplayable> items)> sections)
        {
            // Clearing first means each call replaces the list instead of appending to it.
            // Children are built with the default item style.
            Items.Clear();
            sections.Map(o => new Item(o.title, o.items.Map(child => new Item(child))))
                .ForEach(o => Items.Add(o));
        }
        /// <summary>
        /// Needed because a List of a concrete IDisplayable type cannot be passed where
        /// List&lt;IDisplayable&gt; is expected. The call below goes to the generic sections
        /// overload.
        /// </summary>
        public void SetItems<T>(List<T> items) where T : IDisplayable
        {
            this.SetItems(new List<(string, List<T>)>
            {
                ("", items)
            });
        }
        public void SetItems<T>(List<(string title, List<T> items)> sections) where T : IDisplayable
        {
            Items.Clear();
            sections.Map(o => new Item(o.title, o.items.Map(child => new Item(child))))
                .ForEach(o => Items.Add(o));
        }
        //! Use this to create a sectioned list with according titles
        public void SetItems(List<SectionInfo> sections)
        {
            // Each SectionInfo also supplies the item style for its children, whether the section
            // can collapse, its starting expansion and its expansion callback.
            Items.Clear();
            sections.Map(o => new Item(o.Title,
                o.Items.Map(child => new Item(child, o.ItemsStyle)),
                o.IsCollapsible, o.IsExpandedByDefault, o.OnExpandedChanged))
                .ForEach(o => Items.Add(o));
        }
        private void TreeView_ShouldSelectItem(object sender, ShouldSelectItemEventArgs e)
        {
            // AllowSelectionChange starts as true, so a selection goes ahead unless a listener
            // sets it to false.
            var customArgs = new ShouldSelectItemEventArgs(ShouldSelectItemEvent)
            {
                TreeViewItem = e.TreeViewItem,
                Source = (e.TreeViewItem?.Header as Item)?.DisplayableItem,
                AllowSelectionChange = true
            };
            RaiseEvent(customArgs);
            // Copying the flag back lets the tree view act on a veto from this control's
            // listeners.
            e.AllowSelectionChange = customArgs.AllowSelectionChange;
        }
        private void SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Becomes null if the tree view's selection is not an Item.
            SelectedItem = (TreeView.SelectedItem as Item)?.DisplayableItem;
            OnSelect?.Invoke(SelectedItem);
        }
        private void SectionHeader_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only collapsible sections toggle. Marking the preview event handled stops the press
            // from travelling further along its route.
            if (!(sender is FrameworkElement element)) return;
            if (!(element.DataContext is Item item)) return;
            if (!item.IsCollapsible) return;
            item.IsExpanded = !item.IsExpanded;
            e.Handled = true;
        }

        /// <summary>
        /// An Item is either a section, which has a title and children, or an entry that wraps an
        /// IDisplayable.
        /// </summary>
        internal class Item : DependencyObject
        {
            static Item()
            {
                DP.InitializeProperties(typeof(Item));
            }
            public Item(IDisplayable item)
            {
                DisplayableItem = item;
                Icon = item.Icon;
                SelectedIcon = item.SelectedIcon;
                // DisplayedIcon starts as the plain icon and is switched in OnPropertyChanged when
                // IsSelected changes.
                DisplayedIcon = item.Icon;
                IsSection = false;
                IsSelected = false;
                IsCollapsible = false;
                IsExpanded = true;
                Children = new ObservableCollection<Item>();
                ChildrenView = CollectionViewSource.GetDefaultView(Children);
            }
            public Item(IDisplayable item, HighlightListItemStyle style) : this(item)
            {
                Style = style;
            }
            public Item(string title, List<Item> children)
                : this(title, children, false, true) { }
            public Item(string title, List<Item> children, bool isCollapsible, bool isExpandedByDefault)
                : this(title, children, isCollapsible, isExpandedByDefault, null) { }
            public Item(string title, List<Item> children, bool isCollapsible, bool isExpandedByDefault, Action<bool> onExpandedChanged)
            {
                // A section wraps its title in a DisplayableItem, and its icon properties are left
                // unset.
                DisplayableItem = new DisplayableItem<object>(title);
                IsSection = true;
                IsSelected = false;
                IsCollapsible = isCollapsible;
                // IsExpanded is set before OnExpandedChanged is assigned, so the callback is not
                // called for the starting value.
                IsExpanded = isExpandedByDefault;
                OnExpandedChanged = onExpandedChanged;
                Children = new ObservableCollection<Item>();
                ChildrenView = CollectionViewSource.GetDefaultView(Children);
                children.ForEach(o => Children.Add(o));
            }
            protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                base.OnPropertyChanged(e);
                if (e.Property.Name == nameof(IsSelected))
                {
                    // When SelectedIcon is null, the plain Icon is shown even while selected. This
                    // is recomputed only when IsSelected changes, not when Icon changes.
                    DisplayedIcon = IsSelected ? SelectedIcon ?? Icon : Icon;
                }
                if (e.Property.Name == nameof(IsExpanded))
                {
                    // Fires on every later change of IsExpanded, including toggles made by a click
                    // on the section header.
                    OnExpandedChanged?.Invoke(IsExpanded);
                }
            }

            /// <summary>
            /// Tests this Item first and then searches each child subtree in order, returning the
            /// first match or null.
            /// </summary>
            public Item FindItemMatching(Func<Item, bool> condition)
            {
                if (condition(this)) return this;
                if (Children == null) return null;
                foreach (Item child in Children)
                {
                    Item foundItem = child.FindItemMatching(condition);
                    if (foundItem != null) {
                        return foundItem;
                    }
                }
                return null;
            }

            [DP]
            public IDisplayable DisplayableItem { get => this.Get<IDisplayable>(); set => this.Set(value); }
            [DP]
            public UISymbol Icon { get => this.Get<UISymbol>(); set => this.Set(value); }
            [DP]
            public UISymbol SelectedIcon { get => this.Get<UISymbol>(); set => this.Set(value); }
            [DP]
            public UISymbol DisplayedIcon { get => this.Get<UISymbol>(); set => this.Set(value); }
            /// <summary>
            /// Default false;
            /// </summary>
            [DP]
            public bool IsSection { get => this.Get<bool>(); set => this.Set(value); }
            [DP]
            public bool IsSelected { get => this.Get<bool>(); set => this.Set(value); }
            /// <summary>
            /// Default false;
            /// </summary>
            [DP(DefaultValue = false)]
            public bool IsCollapsible { get => this.Get<bool>(); set => this.Set(value); }
            /// <summary>
            /// Default true;
            /// </summary>
            [DP(DefaultValue = true)]
            public bool IsExpanded { get => this.Get<bool>(); set => this.Set(value); }
            /// <summary>
            /// A plain property rather than a dependency property, so bindings do not observe it.
            /// </summary>
            public Action<bool> OnExpandedChanged { get; set; }
            [DP]
            public ObservableCollection<Item> Children { get => this.Get<ObservableCollection<Item>>(); set => this.Set(value); }
            [DP]
            public ICollectionView ChildrenView { get => this.Get<ICollectionView>(); set => this.Set(value); }
            /// <summary>
            /// Default Default.
            /// </summary>
            [DP(DefaultValue = HighlightListItemStyle.Default)]
            public HighlightListItemStyle Style { get => this.Get<HighlightListItemStyle>(); set => this.Set(value); }
        }
    }
}
