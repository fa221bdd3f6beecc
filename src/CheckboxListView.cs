/*
 * A ListView whose rows are SelectableItem objects with checkboxes, and whose header "select all"
 * checkbox shows true when every visible item is selected, false when none is, and null otherwise.
 * Column headers get handlers for click-to-sort and for drag-to-reorder. Sorting works on the
 * ICollectionView in ItemsSource, either through a SortDescription or, for "dict:" properties,
 * through a caller-supplied comparer. Drag work is handed to a ColumnReorderListViewManager, whose
 * edge callbacks start and stop a DispatcherTimer that scrolls the view sideways. Most members
 * need ItemsSource to be an ICollectionView; otherwise selection lists are empty and sorting does
 * nothing.
 */
using BetterDP;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
namespace ViewKit
{
    public partial class CheckboxListView : ListView
    {
        /// <summary>
        /// Set to true while the mouse is over the header row and back to false when it leaves;
        /// ViewDidLoad attaches those handlers.
        /// </summary>
        [DP]
        public bool DrawColumnSeparators
        {
            get => this.Get<bool>();
            set => this.Set(value);
        }

        /// <summary>
        /// Three-state value: false, true or null. Only UpdateSelectAllCheckboxState writes it
        /// here.
        /// </summary>
        [DP(DefaultValue = false)]
        public bool? SelectAllCheckboxState
        {
            get => this.Get<bool?>();
            set => this.Set(value);
        }

        /// <summary>
        /// Invoked by ItemsSelectionChanged after the checkbox state is recomputed, and skipped
        /// while IsUpdatingSelection is true.
        /// </summary>
        public Action OnSelectableItemSelectionChanged { get; set; }

        /// <summary>
        /// The column that carries the IsSortedColumn marker. SetSortColumn and SortBy clear the
        /// previous column's marker before replacing it, so they leave at most one column marked.
        /// </summary>
        private VKGridViewColumn SortedColumn;

        public bool AllowContextualMenu { get; set; }

        /// <summary>
        /// While true, ItemsSelectionChanged returns at once. ToggleAllItems sets it around a bulk
        /// change and then calls ItemsSelectionChanged a single time afterwards.
        /// </summary>
        public bool IsUpdatingSelection;

        /// <summary>
        /// Holds the header drag state. This view forwards header mouse events to it and receives
        /// cursor changes and edge-drag callbacks from it.
        /// </summary>
        readonly ColumnReorderListViewManager ColumnReorderListViewManager;

        public Action DidMoveColumn
        {
            get { return ColumnReorderListViewManager.DidMoveColumn; }
            set { ColumnReorderListViewManager.DidMoveColumn = value; }
        }

        /// <summary>
        /// The window found by the last ViewDidAppear. It is kept so Deactivated can still be
        /// subscribed when GetWindow returns null, and so it can be unsubscribed on unload.
        /// </summary>
        Window Window;

        readonly TimeSpan ScrollTimerTimeInterval = TimeSpan.FromMilliseconds(16);

        System.Windows.Threading.DispatcherTimer ScrollTimer;
        /// <summary>
        /// Each tick adds ScrollSpeedValue × ScrollDirection to the horizontal offset. For example,
        /// 5 × -1 moves it -5 units every 16 ms, about 312 units per second.
        /// </summary>
        readonly double ScrollSpeedValue = 5;
        /// <summary>
        /// -1 scrolls left, 1 scrolls right, and 0 means no scrolling.
        /// </summary>
        double ScrollDirection = 0;

        static CheckboxListView()
        {
            // Runs in the static constructor, so it happens once per type, before the first
            // instance is built.
            DP.InitializeProperties(typeof(CheckboxListView));
            // Makes WPF look up the default style keyed by CheckboxListView instead of ListView's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckboxListView), new FrameworkPropertyMetadata(typeof(CheckboxListView)));
        }

        public CheckboxListView()
        {
            // Two Loaded handlers: ViewDidLoad removes itself so header setup runs once, while
            // ViewDidAppear stays and runs on every load.
            this.Loaded += ViewDidLoad;
            this.Loaded += ViewDidAppear;
            this.Unloaded += ViewDidDisappear;
            MouseUp += OnMouseUp;

            // The manager's callbacks capture only a weak reference to this view. Once the view is
            // gone, a callback does nothing.
            var weakReference = new WeakReference<CheckboxListView>(this);
            ColumnReorderListViewManager = new ColumnReorderListViewManager(cursor =>
            {
                if (weakReference.TryGetTarget(out var owner))
                {
                    owner.Cursor = cursor;
                }
            }, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ECECEC")), Colors.Color(Colors.PredefinedColor.DarkWindowBackground, (VisualAppearance)GetValue(ViewKit.Appearance.AppearanceProperty)));
            // Dragging to the left border scrolls with direction -1, the right border with 1, and
            // returning to the center stops scrolling.
            ColumnReorderListViewManager.DidDragToLeftBorder = () =>
            {
                if (weakReference.TryGetTarget(out var owner))
                {
                    owner.StartAutoScroll(-1);
                }
            };
            ColumnReorderListViewManager.DidDragToRightBorder = () =>
            {
                if (weakReference.TryGetTarget(out var owner))
                {
                    owner.StartAutoScroll(1);
                }
            };
            ColumnReorderListViewManager.DidDragToCenter = () =>
            {
                if (weakReference.TryGetTarget(out var owner))
                {
                    owner.StopAutoScroll();
                }
            };
        }

        void ViewDidLoad(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first keeps a later Loaded event from attaching the header handlers a
            // second time.
            Loaded -= ViewDidLoad;

            if (this.GetVisualChild<GridViewHeaderRowPresenter>() is GridViewHeaderRowPresenter gridViewHeaderRowPresenter)
            {
                // The built-in reorder is turned off; reordering is done by the manager through
                // the handlers attached below.
                gridViewHeaderRowPresenter.AllowsColumnReorder = false;
                gridViewHeaderRowPresenter.MouseEnter += (object o, MouseEventArgs a) =>
                {
                    DrawColumnSeparators = true;
                };
                gridViewHeaderRowPresenter.MouseLeave += (object o, MouseEventArgs a) =>
                {
                    DrawColumnSeparators = false;
                };

                // A header that contains a checkbox named "SelectAllCheckbox" becomes the
                // select-all column and gets no sort or drag handlers. Every other extended column
                // gets them. Columns whose Header is not a GridViewColumnHeader object are
                // skipped.
                foreach (GridViewColumn gridViewColumn in gridViewHeaderRowPresenter.Columns)
                {
                    if (gridViewColumn is VKGridViewColumn gridViewColumnExt)
                    {
                        if (gridViewColumnExt.Header is GridViewColumnHeader gridViewColumnHeader)
                        {
                            if (gridViewColumnHeader.GetVisualChild<CheckBox>(o => o.Name == "SelectAllCheckbox") is CheckBox selectAllCheckbox)
                            {
                                AddSelectAllCheckboxAdditionalActions(selectAllCheckbox);
                                selectAllCheckbox.Click += ToggleAllItems;
                            }
                            else
                            {
                                SetColumnActions(gridViewColumnExt, gridViewColumnHeader);
                            }
                        }
                    }
                }
            }

            // Runs after the handlers are attached, and marks the column that matches the view's
            // existing sort, if there is one.
            SetInitialSortedColumn();
        }


        public void SetInitialSortedColumn()
        {
            // A view with no sort description yet has no sorted column to mark.
            if (ItemsSource is ICollectionView collectionView && collectionView.SortDescriptions.Count > 0)
            {
                // Only the first description is used. SortBy then clears the others and re-adds
                // just this one.
                SortDescription sortDescription = collectionView.SortDescriptions.FirstOrDefault();

                SetSortColumn(sortDescription);
            }
        }

        /// <summary>
        /// Reapplies the description last passed through SetSortColumn; header clicks do not change
        /// it. Before the first SetSortColumn, it does nothing.
        /// </summary>
        public void RestoreInitialSortedColumn()
        {
            if (InitialSortDescription.HasValue)
            {
                var sortDescription = InitialSortDescription.GetValueOrDefault();

                SetSortColumn(sortDescription);
            }
        }

        public bool IsSortedColumn(string identifier)
        {
            // With no sorted column, the left side is null, so this is true only for a null
            // identifier.
            return SortedColumn?.Identifier == identifier;
        }

        void SetSortColumn(SortDescription sortDescription)
        {
            // The header is found by its Tag holding the property name, the same Tag that
            // SortBy(VKGridViewColumn) reads. If no header has that Tag, nothing changes.
            if (this.GetVisualChild<GridViewColumnHeader>(o => o.Tag as string == sortDescription.PropertyName) is GridViewColumnHeader gridViewColumnHeader)
            {
                if (gridViewColumnHeader.Column is VKGridViewColumn gridViewColumn)
                {
                    // The sort marker moves here from the column sorted before, as on a click.
                    if (SortedColumn != null)
                    {
                        SortedColumn.IsSortedColumn = false;
                    }

                    SortedColumn = gridViewColumn;
                    SortedColumn.IsSortedColumn = true;
                    // The direction is taken from the description as given, whereas a header click
                    // on the sorted column flips it.
                    SortedColumn.SortDirection = sortDescription.Direction;

                    SortBy(sortDescription.PropertyName, gridViewColumn.SortDirection);

                    InitialSortDescription = sortDescription;

                }
            }
        }

        /// <summary>
        /// Does nothing if the header row presenter does not exist yet (before the template is
        /// applied) or if no column has this identifier.
        /// </summary>
        public void SetColumnActions(string identifier)
        {
            if (this.GetVisualChild<GridViewHeaderRowPresenter>() is GridViewHeaderRowPresenter gridViewHeaderRowPresenter)
            {
                if (gridViewHeaderRowPresenter.Columns.OfType<VKGridViewColumn>().FirstOrDefault(o => o.Identifier == identifier) is VKGridViewColumn gridViewColumn)
                {
                    if (gridViewColumn.Header is GridViewColumnHeader gridViewColumnHeader)
                    {
                        SetColumnActions(gridViewColumn, gridViewColumnHeader);
                    }
                }
            }
        }

        public void RemoveColumnActions(string identifier)
        {
            if (this.GetVisualChild<GridViewHeaderRowPresenter>() is GridViewHeaderRowPresenter gridViewHeaderRowPresenter)
            {
                if (gridViewHeaderRowPresenter.Columns.OfType<VKGridViewColumn>().FirstOrDefault(o => o.Identifier == identifier) is VKGridViewColumn gridViewColumn)
                {
                    if (gridViewColumn.Header is GridViewColumnHeader gridViewColumnHeader)
                    {
                        RemoveColumnActions(gridViewColumn, gridViewColumnHeader);
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the same four handlers that SetColumnActions attaches; removing a handler that
        /// was never attached has no effect.
        /// </summary>
        void RemoveColumnActions(VKGridViewColumn gridViewColumn, GridViewColumnHeader gridViewColumnHeader)
        {
            gridViewColumnHeader.PreviewMouseLeftButtonDown -= ColumnHeader_PreviewMouseLeftButtonDown;
            gridViewColumnHeader.PreviewMouseMove -= ColumnReorderListViewManager.ColumnHeader_PreviewMouseMove;
            gridViewColumnHeader.PreviewMouseLeftButtonUp -= GridViewColumnHeader_PreviewMouseLeftButtonUp;
            gridViewColumnHeader.Click -= ColumnHeader_Click;
        }

        void SetColumnActions(VKGridViewColumn gridViewColumn, GridViewColumnHeader gridViewColumnHeader)
        {
            // Removing first leaves exactly one copy of each handler. A doubled Click handler
            // would sort twice and flip the direction straight back.
            RemoveColumnActions(gridViewColumn, gridViewColumnHeader);

            gridViewColumnHeader.PreviewMouseLeftButtonDown += ColumnHeader_PreviewMouseLeftButtonDown;
            gridViewColumnHeader.PreviewMouseMove += ColumnReorderListViewManager.ColumnHeader_PreviewMouseMove;
            gridViewColumnHeader.PreviewMouseLeftButtonUp += GridViewColumnHeader_PreviewMouseLeftButtonUp;
            gridViewColumnHeader.Click += ColumnHeader_Click;

            // Columns with an Icon get the image header template; all others get the text
            // template.
            if (gridViewColumn.Icon != null)
            {
                gridViewColumn.HeaderTemplate = FindResource("ListViewImageHeaderTemplate") as DataTemplate;
            }
            else
            {
                gridViewColumn.HeaderTemplate = TextHeaderTemplate;
            }
        }

        /// <summary>
        /// The resource is looked up again on each access.
        /// </summary>
        public DataTemplate TextHeaderTemplate => FindResource("ListViewTextHeaderTemplate") as DataTemplate;

        void GridViewColumnHeader_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Ending the drag also ends any edge auto-scroll that the drag started.
            ColumnReorderListViewManager.ColumnHeader_PreviewMouseLeftButtonUp(sender, e);

            StopAutoScroll();
        }

        void ColumnHeader_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DependencyObject originalSource = e.OriginalSource as DependencyObject;
            var frameworkElement = e.OriginalSource as FrameworkElement;

            // The resize gripper inside the header. A press on it must resize the column, not
            // start a reorder drag.
            var resizingString = "PART_HeaderGripper";
            // Walks up from the element under the mouse until it reaches a Thumb named
            // PART_HeaderGripper. The walk also ends at the first ancestor that is not a
            // FrameworkElement, including the top of the tree.
            while (frameworkElement != null)
            {
                if (frameworkElement.Name == resizingString && frameworkElement is System.Windows.Controls.Primitives.Thumb)
                {
                    break;
                }

                originalSource = VisualTreeHelper.GetParent(originalSource);

                frameworkElement = originalSource as FrameworkElement;
            }

            // frameworkElement is still set only when the loop broke on the gripper; in that case
            // the press is left to the gripper.
            if (frameworkElement != null)
            {
                if (frameworkElement.Name == resizingString || frameworkElement is System.Windows.Controls.Primitives.Thumb)
                {
                    return;
                }
            }

            ColumnReorderListViewManager.ColumnHeader_PreviewMouseLeftButtonDown(sender, e);
        }

        /// <summary>
        /// Hook for subclasses, given the select-all checkbox once at load; empty here.
        /// </summary>
        public virtual void AddSelectAllCheckboxAdditionalActions(CheckBox selectAllCheckbox)
        {

        }
        void ViewDidAppear(object sender, RoutedEventArgs e)
        {
            // Recomputed on every load, since the selection may have changed while the view was
            // unloaded.
            UpdateSelectAllCheckboxState();

            //Uses Window as the event emitter to clear the drag and drop when the user just clicked th app icon (which make losing focus without mouse up) instead of clicking on another window
            if (Window.GetWindow(this) is Window window)
            {
                window.Deactivated += ClearColumnDragAndDrop;
                Window = window;
            }
            else
            {
                if (Window != null)
                {
                    Window.Deactivated += ClearColumnDragAndDrop;
                }
            }
        }

        /// <summary>
        /// Unsubscribes from the window but keeps the Window field, so the next load can subscribe
        /// again.
        /// </summary>
        void ViewDidDisappear(object sender, RoutedEventArgs e)
        {
            StopAutoScroll();

            if (Window != null)
            {
                Window.Deactivated -= ClearColumnDragAndDrop;
            }
        }

        void ClearColumnDragAndDrop(object o, EventArgs a)
        {
            ColumnReorderListViewManager.ClearColumnDragAndDrop();

            StopAutoScroll();
        }

        /// <summary>
        /// If a timer is already running, only the direction changes. Dragging from the left edge
        /// to the right edge reverses the scroll without creating a second timer.
        /// </summary>
        void StartAutoScroll(double direction)
        {
            ScrollDirection = direction;

            if (ScrollTimer != null)
                return;

            ScrollTimer = new System.Windows.Threading.DispatcherTimer()
            {
                Interval = ScrollTimerTimeInterval
            };

            var weakReference = new WeakReference<CheckboxListView>(this);
            // Each tick reads the current ScrollDirection. If the view has been collected or has
            // no ScrollViewer, the timer stops itself.
            ScrollTimer.Tick += (object s, EventArgs e) =>
            {
                if (weakReference.TryGetTarget(out var owner))
                {
                    if (owner.GetVisualChild<System.Windows.Controls.ScrollViewer>() is System.Windows.Controls.ScrollViewer scrollViewer)
                    {
                        var scrollSpeed = owner.ScrollSpeedValue;
                        var offset = scrollViewer.HorizontalOffset + (scrollSpeed * owner.ScrollDirection);
                        scrollViewer.ScrollToHorizontalOffset(offset);
                        return;
                    }
                }

                (s as System.Windows.Threading.DispatcherTimer)?.Stop();
            };

            ScrollTimer.Start();
        }

        void StopAutoScroll()
        {
            ScrollTimer?.Stop();
            // Clearing the field lets the next StartAutoScroll create a new timer.
            ScrollTimer = null;
            ScrollDirection = 0;
        }

        public void SetFixedColumn(Func<List<int>> action)
        {
            // Only stores the callback on the manager, which calls it itself.
            ColumnReorderListViewManager.FixedColumnAction = action;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // ListView takes its default style key from a new View; this list keeps its own style.
            if (e.Property == ViewProperty) DefaultStyleKey = typeof(CheckboxListView);

            // Compared by name, so any property named Appearance or IsEnabled triggers the
            // recolor. Every column in the GridView is treated as a VKGridViewColumn.
            if (e.Property.Name == "Appearance" || e.Property.Name == "IsEnabled")
            {
                if (View is GridView gridView)
                {
                    foreach (GridViewColumn column in gridView.Columns)
                    {
                        ((VKGridViewColumn)column).UpdateForegroundColor();
                    }
                }
            }
        }

        protected void OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Only the left button counts. The additional-condition hook then runs on every
            // left-button release, even one outside any row.
            if (e.ChangedButton != MouseButton.Left)
                return;

            OnMouseUpAdditionalCondition();

            if (e.OriginalSource is DependencyObject source)
            {
                if (source.GetVisualAncestor<ListViewItem>() is ListViewItem listViewItem)
                {
                    // IndexFromContainer returns -1 if the item is not a container generated by
                    // this list.
                    var rowIndex = ItemContainerGenerator.IndexFromContainer(listViewItem);
                    OnMouseUpAt(rowIndex, listViewItem);
                }
            }
        }

        public virtual void OnMouseUpAdditionalCondition()
        {

        }

        public virtual void OnMouseUpAt(int rowIndex, ListViewItem listViewItem)
        {
            // With nothing selected and neither Ctrl nor Shift held, the release is ignored.
            // Otherwise the checkbox state is refreshed and the callback is invoked.
            if (SelectedItems().Count() == 0 &&
                !Keyboard.Modifiers.HasFlag(ModifierKeys.Control) &&
                !Keyboard.Modifiers.HasFlag(ModifierKeys.Shift))
            {
                return;
            }

            ItemsSelectionChanged();
        }

        public void UpdateSelectAllCheckboxState()
        {
            // Selected items are counted over the whole source collection, and visible items over
            // the filtered view. Example: with 10 items, a filter showing 4, and 4 selected, the
            // state is true; with 0 selected it is false; with 2 it is null.
            if (SelectedItems().Count() == 0)
            {
                SelectAllCheckboxState = false;
            }
            else if (SelectedItems().Count() == VisibleSelectableItems().Count())
            {
                SelectAllCheckboxState = true;
            }
            else
            {
                SelectAllCheckboxState = null;
            }
        }

        protected void ToggleAllItems(object sender, RoutedEventArgs e)
        {
            // Without an ICollectionView there is nothing to toggle, and the callback is not
            // invoked.
            if (!(ItemsSource is ICollectionView collectionView))
                return;

            // Deselects only when the selected count equals the visible count. For example, 3 of 5
            // selected means select all, and 5 of 5 means clear all.
            var shouldSelect = !(SelectedItems().Count() == VisibleSelectableItems().Count());

            IsUpdatingSelection = true;

            ToggleAllItems(collectionView, shouldSelect);

            IsUpdatingSelection = false;

            ItemsSelectionChanged();
        }

        public virtual void ToggleAllItems(ICollectionView collectionView, bool shouldSelect)
        {
            // Only SelectableItem objects that the view currently shows are changed. ToList copies
            // them first, so the view is not being enumerated while IsSelected is set.
            collectionView.OfType<SelectableItem>().ToList().ForEach(o => o.IsSelected = shouldSelect);
        }

        public void ItemsSelectionChanged()
        {
            if (IsUpdatingSelection)
                return;

            UpdateSelectAllCheckboxState();
            OnSelectableItemSelectionChanged?.Invoke();
        }

        public IEnumerable<SelectableItem> SelectedItems()
        {
            // A lazy query that runs again on every enumeration. It reads SourceCollection, so
            // items hidden by a filter still count when selected.
            return ItemsSource is ICollectionView collectionView ? collectionView.SourceCollection.OfType<SelectableItem>().Where(o => o.IsSelected) : Enumerable.Empty<SelectableItem>();
        }

        private IEnumerable<SelectableItem> VisibleSelectableItems()
        {
            // Enumerates the view in its filtered, sorted order. Every item in the view must be a
            // SelectableItem, as Cast throws on any other.
            return ItemsSource is ICollectionView collectionView ? collectionView.Cast<SelectableItem>() : Enumerable.Empty<SelectableItem>();
        }

        public virtual IEnumerable<SelectableItem> SelectableItemForCollectionView(ICollectionView collectionView)
        {
            // Returns every SelectableItem in the unfiltered source. Subclasses can override it.
            return collectionView.SourceCollection.OfType<SelectableItem>();
        }

        public List<SelectableItem> AllSelectableItems()
        {
            // Builds a new list on each call, a snapshot of the unfiltered source.
            return ItemsSource is ICollectionView collectionView ? new List<SelectableItem>(collectionView.SourceCollection.OfType<SelectableItem>()) : new List<SelectableItem>();
        }

        void ColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            // Only a click whose OriginalSource is the header itself sorts.
            if (e.OriginalSource is GridViewColumnHeader gridViewColumnHeader && gridViewColumnHeader.Column is VKGridViewColumn gridViewColumn)
            {
                SortBy(gridViewColumn);
            }
        }

        void SortBy(VKGridViewColumn gridViewColumn)
        {
            // Sorting needs a string Tag on the header and no drag just done. The else branch also
            // runs for a header without a string Tag.
            if (gridViewColumn.Header is GridViewColumnHeader gridViewColumnHeader && gridViewColumnHeader.Tag is string propertyName && !ColumnReorderListViewManager.HasDragAndDropBeenDone)
            {
                if (gridViewColumn == SortedColumn)
                {
                    // Clicking the sorted column flips its direction. A column that newly becomes
                    // sorted keeps whatever SortDirection it already had.
                    gridViewColumn.SortDirection = gridViewColumn.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
                }
                else
                {
                    if (SortedColumn != null)
                    {
                        SortedColumn.IsSortedColumn = false;
                    }

                    SortedColumn = gridViewColumn;
                    SortedColumn.IsSortedColumn = true;
                }

                SortBy(propertyName, gridViewColumn.SortDirection);
            }
            else
            {
                //Hack : don't know why but has drag and drop has been done is set at false in a async way so it's messing up the UI
                ColumnReorderListViewManager.HasDragAndDropBeenDone = false;
            }
        }

        void SortBy(string property, ListSortDirection direction)
        {
            // A null property or a missing ICollectionView leaves the order as it is.
            if (property == null || !(ItemsSource is ICollectionView collectionView))
                return;

            // Example: "dict:size" passes "size" and the direction to DictionaryComparer, and the
            // returned comparer becomes CustomSort. If no comparer comes back, the order is
            // unchanged, but the method still returns. A view that is not a ListCollectionView
            // falls through to a plain SortDescription with the full "dict:..." name.
            if (property.StartsWith("dict:"))
            {
                if (collectionView is ListCollectionView list)
                {
                    var identifier = property.Substring("dict:".Length);

                    if (DictionaryComparer?.Invoke(identifier, direction) is IComparer comparer)
                    {
                        collectionView.SortDescriptions.Clear();
                        list.CustomSort = comparer;
                    }

                    return;
                }
            }
            else
            {
                if (collectionView is ListCollectionView list)
                {
                    // Clears any comparer left by an earlier "dict:" sort, so the SortDescription
                    // added below decides the order.
                    list.CustomSort = null;
                }
            }

            SortDescription sd = new SortDescription(property, direction);
            // Replacing the descriptions instead of adding keeps a single sort key. Refresh then
            // reorders the view.
            collectionView.SortDescriptions.Clear();
            collectionView.SortDescriptions.Add(sd);
            collectionView.Refresh();
        }

        /// <summary>
        /// Supplied by the owner. It receives the text after "dict:" and the direction, and a null
        /// result leaves the order unchanged.
        /// </summary>
        public Func<string, ListSortDirection, IComparer> DictionaryComparer;

        /// <summary>
        /// Assigned only in SetSortColumn, and read by RestoreInitialSortedColumn.
        /// </summary>
        private SortDescription? InitialSortDescription;

    }
}
