/*
 * Draws a grouped highlight for an item in a TreeView. It gives the base view its visually
 * previous and next items, a corner radius and a separator indented by nesting depth. The
 * enclosing TreeViewItem and TreeView are found on first use. Neighbours follow the visible,
 * expanded order of the tree by walking sibling indexes in each ItemContainerGenerator, and the
 * highlight view inside a found container is then located by a visual-tree search. While loaded,
 * the item listens for its TreeViewItem expanding or collapsing, and redraws itself and the items
 * whose grouping that change affects.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ViewKit
{
    public class HighlightTreeViewItem : GroupedHighlightViewBase
    {
        private TreeView _TreeView;
        private TreeViewItem _TreeViewItem;
        private int? _Depth;

        protected TreeView TreeView
        {
            get
            {
                if (_TreeView == null)
                {
                    _TreeView = this.GetVisualAncestor<TreeView>();
                }
                return _TreeView;
            }
        }

        protected TreeViewItem TreeViewItem
        {
            get
            {
                if (_TreeViewItem == null)
                {
                    _TreeViewItem = this.GetVisualAncestor<TreeViewItem>();
                }
                return _TreeViewItem;
            }
        }

        protected int Depth
        {
            // Computed on first read and then kept, so a read made before the TreeViewItem can be
            // found fixes the depth at 0.
            get => _Depth ?? (_Depth = GetDepth(TreeViewItem)) ?? 0;
        }

        public HighlightTreeViewItem()
        {
            // Handlers are attached on Loaded and removed on Unloaded, so the TreeViewItem keeps
            // no handler of this view while the view is out of the tree.
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        private void OnLoaded(object sender, EventArgs e)
        {
            var treeViewItem = TreeViewItem;
            if (treeViewItem != null)
            {
                treeViewItem.Expanded += TreeViewItemExpandedOrCollapsed;
                treeViewItem.Collapsed += TreeViewItemExpandedOrCollapsed;
            }
        }

        private void OnUnloaded(object sender, EventArgs e)
        {
            var treeViewItem = TreeViewItem;
            if (treeViewItem != null)
            {
                treeViewItem.Expanded -= TreeViewItemExpandedOrCollapsed;
                treeViewItem.Collapsed -= TreeViewItemExpandedOrCollapsed;
            }
        }

        protected override int DesiredCornersRadius()
        {
            var treeView = TreeView;
            if (treeView != null)
            {
                var treeViewItem = TreeViewItem;
                // Widths are compared after rounding to one decimal, and corners are dropped only
                // when the item is wider than the TreeView; a missing TreeView or item keeps
                // CornersRadius.
                if (treeViewItem != null && Math.Round(treeViewItem.ActualWidth, 1) > Math.Round(treeView.ActualWidth, 1))
                    return 0;
            }

            return CornersRadius;
        }

        /// <summary>
        /// Expanded and Collapsed are bubbling routed events, so this handler also runs when a
        /// nested item below this one expands or collapses.
        /// </summary>
        private void TreeViewItemExpandedOrCollapsed(object sender, RoutedEventArgs e)
        {
            InvalidateVisual();

            // Passing false skips this item's own children, which gives the item after the whole
            // subtree: the next sibling or an ancestor's next sibling.
            var next = FindNextGroupedHighlightItem(false);
            if (next != null)
            {
                next.InvalidateVisual();

                // When the subtree has just opened, the item just before that next item is this
                // subtree's last visible descendant, and it is redrawn as well.
                if (TreeViewItem?.IsExpanded == true)
                {
                    (next.FindPreviousGroupedHighlightItem() as HighlightTreeViewItem)?.InvalidateVisual();
                }
            }
        }

        protected override GroupedHighlightViewBase FindPreviousGroupedHighlightItem()
        {
            var treeViewItem = TreeViewItem;
            // The nearest ItemsControl ancestor is the parent TreeViewItem or, for a top-level
            // item, the TreeView.
            var parent = treeViewItem?.GetVisualAncestor<ItemsControl>();
            if (parent == null)
                return null;

#pragma warning disable CS0618
            TreeViewItem item = null;
            
            var myIndex = parent.ItemContainerGenerator.IndexFromContainer(treeViewItem);
            // With a previous sibling, the result is that sibling's deepest last visible
            // descendant. At index 0, or when the index is not found, the result is the parent
            // item. A top-level first item has no previous item, because the TreeView is not a
            // TreeViewItem.
            if (myIndex > 0)
            {
                if (parent.ItemContainerGenerator.ContainerFromIndex(myIndex - 1) is TreeViewItem prevItem)
                {
                    item = FindPreviousItemInTree(prevItem);
                }
            }
            else
                item = parent as TreeViewItem;
#pragma warning restore CS0618

            return item == null ? null : GetHighlightTreeViewItemChild(item);
        }

        protected override GroupedHighlightViewBase FindNextGroupedHighlightItem()
        {
            return FindNextGroupedHighlightItem(true);
        }
        
        private HighlightTreeViewItem FindNextGroupedHighlightItem(bool searchChildren)
        {
            var treeViewItem = TreeViewItem;
            if (treeViewItem == null)
                return null;

#pragma warning disable CS0618
            TreeViewItem item;
            
            // An expanded item with children is followed by its first child; any other item is
            // followed by the next item outside it.
            if (searchChildren && treeViewItem.IsExpanded && treeViewItem.HasItems)
                item = treeViewItem.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem;
            else
                item = FindNextItemInTree(treeViewItem);
#pragma warning restore CS0618

            return item == null ? null : GetHighlightTreeViewItemChild(item);
        }

        protected override Point GetSeparatorStartPoint()
        {
            // The separator is indented 20 units per level: depth 2 with a SeparatorLeftMargin of
            // 16 starts at x 56.
            return new Point(SeparatorLeftMargin + 20 * Depth, ActualHeight - 0.5);
        }

        protected override Point GetSeparatorEndPoint()
        {
            return new Point(ActualWidth - SeparatorRightMargin, ActualHeight - 0.5);
        }

        private static HighlightTreeViewItem GetHighlightTreeViewItemChild(DependencyObject item)
        {
            // Depth-first search through the container's visual children. ItemsPresenter subtrees
            // are skipped, so the search never returns the highlight view of a nested child item.
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(item); i++)
            {
                var child = VisualTreeHelper.GetChild(item, i);
                if (child is HighlightTreeViewItem result)
                    return result;

                if (!(child is ItemsPresenter))
                {
                    var childResult = GetHighlightTreeViewItemChild(child);
                    if (childResult != null)
                        return childResult;
                }
            }

            return null;
        }

        private static TreeViewItem FindPreviousItemInTree(TreeViewItem treeViewItem)
        {
            // Follows the last child down each expanded level: A expanded, with last child B
            // expanded, with last child C, gives C. A last child with no generated container gives
            // null.
            if (treeViewItem.IsExpanded && treeViewItem.HasItems)
            {
#pragma warning disable CS0618
                var lastChild = treeViewItem.ItemContainerGenerator.ContainerFromIndex(treeViewItem.Items.Count - 1) as TreeViewItem;
#pragma warning restore CS0618
                if (lastChild != null)
                    return FindPreviousItemInTree(lastChild);
                return null;
            }

            return treeViewItem;
        }

        private static TreeViewItem FindNextItemInTree(TreeViewItem treeViewItem)
        {
            // Climbs until some level has a following sibling. For the last child of the last
            // child of a root item R, this rises to R's level and returns R's next sibling, or
            // null once the parent is the TreeView.
            var parent = treeViewItem.GetVisualAncestor<ItemsControl>();
            if (parent == null)
                return null;

            var myIndex = parent.ItemContainerGenerator.IndexFromContainer(treeViewItem);
            var nextIndex = myIndex + 1;
            if (nextIndex < parent.Items.Count)
                return parent.ItemContainerGenerator.ContainerFromIndex(nextIndex) as TreeViewItem;

            if (parent is TreeViewItem treeViewItemParent)
                return FindNextItemInTree(treeViewItemParent);

            return null;
        }

        /// <summary>
        /// Counts TreeViewItem ancestors: a top-level item is 0 and its child is 1.
        /// </summary>
        public static int GetDepth(TreeViewItem treeViewItem)
        {
            if (treeViewItem != null)
            {
                var parent = treeViewItem.GetVisualAncestor<TreeViewItem>();
                if (parent != null)
                    return GetDepth(parent) + 1;
            }

            return 0;
        }
    }
}
