/*
 * Draws a grouped highlight for a row hosted in a ListView. It gives the base view its
 * neighbouring rows, a corner radius and the two ends of the row separator. The hosting
 * ListViewItem, the ListView that generated it and a child Image named "DeviceImage" are found
 * through the visual tree on first use and then kept. Neighbours are found by container index in
 * the ListView's ItemContainerGenerator, and each neighbouring container is then searched for its
 * own row view.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ViewKit
{
    public class HighlightTableRowView : GroupedHighlightViewBase
    {
        /// <summary>
        /// Each cache is filled by the first lookup that finds something; while a lookup returns
        /// null, it is tried again on every access.
        /// </summary>
        private ListViewItem CachedListViewItem;
        private Image CachedDeviceImage;
        private ListView CachedListView;

        protected ListViewItem ListViewItem
        {
            get
            {
                if (CachedListViewItem == null)
                {
#pragma warning disable CS0618
                    CachedListViewItem = this.GetVisualAncestor<ListViewItem>();
#pragma warning restore CS0618
                }
                return CachedListViewItem;
            }
        }

        protected Image DeviceImage
        {
            get
            {
                if (CachedDeviceImage == null)
                {
#pragma warning disable CS0618
                    CachedDeviceImage = this.GetVisualChild<Image>(o => o.Name == "DeviceImage");
#pragma warning restore CS0618
                }
                return CachedDeviceImage;
            }
        }

        protected ListView ListView
        {
            get
            {
                if (CachedListView == null)
                {
                    // Resolved from the ListViewItem, so this stays null until that item has been
                    // found.
                    var listViewItem = ListViewItem;
                    if (listViewItem != null)
                        CachedListView = ItemsControl.ItemsControlFromItemContainer(listViewItem) as ListView;
                }
                return CachedListView;
            }
        }

        protected override int DesiredCornersRadius()
        {
            var listView = ListView;
            if (listView == null)
                return 0;

            var lvItem = ListViewItem;
            if (lvItem == null)
                return 0;

            // Widths are rounded to one decimal so layout noise keeps the corners: a row of 300.04
            // in a table of 300.0 rounds to 300.0 and keeps CornersRadius, while a row of 300.2
            // gets 0.
            var tableWidth = Math.Round(listView.ActualWidth, 1);
            if (Math.Round(lvItem.ActualWidth, 1) > tableWidth)
                return 0;

            return CornersRadius;
        }

        protected override GroupedHighlightViewBase FindPreviousGroupedHighlightItem()
        {
            var lvItem = ListViewItem;
            var listView = ListView;
            if (lvItem == null || listView == null)
                return null;

            // The neighbour is the row one container index away; GetTableRowViewAt checks the
            // index bounds.
            var index = listView.ItemContainerGenerator.IndexFromContainer(lvItem);
            return GetTableRowViewAt(index - 1);
        }

        protected override GroupedHighlightViewBase FindNextGroupedHighlightItem()
        {
            var lvItem = ListViewItem;
            var listView = ListView;
            if (lvItem == null || listView == null)
                return null;

            var index = listView.ItemContainerGenerator.IndexFromContainer(lvItem);
            return GetTableRowViewAt(index + 1);
        }

        protected override Point GetSeparatorStartPoint()
        {
            var separatorLeftMargin = SeparatorLeftMargin;

            var device = DeviceImage;
            if (device != null)
            {
                // The separator starts 6 units right of the device image's right edge, in this
                // view's coordinates: an image at x 10 with width 32 gives 48.
                separatorLeftMargin = device.TranslatePoint(new Point(0, 0), this).X +
                                      device.ActualWidth + 6;
            }

            // ActualHeight - 0.5 places the line half a unit above the bottom edge.
            return new Point(separatorLeftMargin, ActualHeight - 0.5d);
        }

        protected override Point GetSeparatorEndPoint()
        {
            return new Point(ActualWidth - SeparatorRightMargin, ActualHeight - 0.5d);
        }

        private HighlightTableRowView GetTableRowViewAt(int index)
        {
            var listView = ListView;
            if (listView == null || index < 0 || index >= listView.Items.Count)
                return null;

            // ContainerFromIndex gives null for an item with no generated container, as with
            // virtualised rows, and then no neighbour is returned.
            return (listView.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem)?.GetVisualChild<HighlightTableRowView>();
        }
    }
}
