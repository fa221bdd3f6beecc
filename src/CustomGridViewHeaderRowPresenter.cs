using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using BetterDP;

namespace ViewKit {
    /// <summary>
    /// Custom header implementation with auto-resize
    /// </summary>
    public class CustomGridViewHeaderRowPresenter: GridViewHeaderRowPresenter {
        #region Auto Resize

        /// <summary>
        /// Lifecycle of one interactive window resize: set on WM_ENTERSIZEMOVE, consumed by
        /// AutoSizeColumnsIfNeeded, reset on WM_EXITSIZEMOVE.
        /// </summary>
        public enum AutoresizeStatus {
            NotResizing,
            WaitToGrow,
            WaitToReduce,
            Resizing
        }

        static CustomGridViewHeaderRowPresenter() {
            DP.InitializeProperties(typeof(CustomGridViewHeaderRowPresenter));
        }

        /// <summary>
        /// auto reszie logic should be enabled/disabled dynamically
        /// </summary>
        [DP(DefaultValue = true)]
        public bool IsAutoResizeEnabled {
            get { return this.Get<bool>(); }
            set => this.Set<bool>(value);
        }
        #region variables to track if auto resizig is needed
        private static readonly int WM_ENTERSIZEMOVE = 0x0231; // A window starts being moved or resized
        private static readonly int WM_EXITSIZEMOVE = 0x0232;
        private static readonly int WM_SIZE = 0x0005;
        private static readonly int SIZE_RESTORED = 0x0000;
        private static readonly int SIZE_MAXIMIZED = 0x0002;

        HwndSource HwndSource;
        HwndSourceHook Hook;
        AutoresizeStatus Autoresize = AutoresizeStatus.NotResizing;
        bool MaximizedAutosized = false;

        /// <summary>
        /// WndProc is responsible for controlling the autoresize mechanism and is called on window related events. It does just a minimal intervention such as monitering events related to resizing window and window state. It uses WM_ENTERSIZEMOVE to know if the user start to resize window. If so, it uses global state variable AutoresizeStatus.
        /// </summary>
        private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
            // Only the start, end and WM_SIZE messages are inspected; the hook never sets handled,
            // so every message still reaches the window.
            if (msg == WM_ENTERSIZEMOVE) {
                //we are starting to resize window; calculate base width->if window is minmized do nothing
                var scrollViewerWidth = this.GetScrollViewerWidth();
                // No scroll viewer means there is no width to compare against, so the drag is
                // ignored.
                if (!scrollViewerWidth.HasValue) {
                    this.Autoresize = AutoresizeStatus.NotResizing;
                    return IntPtr.Zero;
                }

                var sumOfColumnsWidths = this.CalculateSumOfColumnsWidths();
                var availableWidth = scrollViewerWidth.Value - sumOfColumnsWidths;
                // Columns narrower than the view are allowed to stay until the view shrinks below
                // them (WaitToReduce); wider columns wait until the view grows past them
                // (WaitToGrow). Only an exact fit starts resizing at once.
                if (availableWidth > 0.0)
                    this.Autoresize = AutoresizeStatus.WaitToReduce;
                else if (availableWidth < 0.0)
                    this.Autoresize = AutoresizeStatus.WaitToGrow;
                else
                    this.Autoresize = AutoresizeStatus.Resizing;
            }
            else if (msg == WM_EXITSIZEMOVE) {
                this.Autoresize = AutoresizeStatus.NotResizing;
            }
            else if (msg == WM_SIZE) {
                //WM_SIZE is raised when user maximize and restore window size
                if ((int)wParam == SIZE_MAXIMIZED && IsSized()) {
                    //the header control is sized but when we maximize window, it is not
                    //the column in the header control should be autosized, so lets do it
                    Dispatcher.BeginInvoke(new Action(() => {
                        // Deferred so the layout reflects the maximized size before widths are
                        // read.
                        AutoSizeColumns();
                    }));
                    // Set only when columns filled the view exactly before maximizing, so restore
                    // resizes only those headers.
                    MaximizedAutosized = true; //flag to catch restore event
                }
                else if ((int)wParam == SIZE_RESTORED && MaximizedAutosized) {
                    //we restore app, but before we maximize it and the header control was sized
                    //BUT if user will use grip to resize column on maximized window, then stop to do so and then restore window
                    //than column size is wrong, app has to adjust column sizes, ufff
                    if (IsSized())
                        Dispatcher.BeginInvoke(new Action(() => {
                            AutoSizeColumns();
                        }));
                    // Cleared even when not sized, so a later restore without a new maximize does
                    // nothing.
                    MaximizedAutosized = false;
                }
            }
            return IntPtr.Zero;
        }
        private bool IsAutoSized = true;
        #endregion
        public CustomGridViewHeaderRowPresenter() {
            Loaded += this.ViewDidAppear;
            Unloaded += this.ViewDidDisappear;
        }
        /// <summary>
        /// Registre hook for auto resize monitor and  try resize headers
        /// </summary>
        private void ViewDidAppear(object sender, RoutedEventArgs e) {

            // The scroll viewer is taken only once; a reload keeps the first one and subscribes
            // again, since every unload detaches SizeChanged.
            if (Parent is System.Windows.Controls.ScrollViewer scrollViewer && ScrollViewer == null) {
                this.ScrollViewer = scrollViewer;
            }
            if (ScrollViewer != null)
                ScrollViewer.SizeChanged += this.OnScrollViewerSizeChanged;

            // IsAutoSized starts true and is then whatever ViewDidDisappear recorded, so columns
            // the user left wider or narrower than the view are not refitted on reload.
            if (IsAutoSized) {
                //if the control has not been removed from UI and it is sized, try to resize columns width to max available width. If user move into window to other screen, this control is not re-created
                AutoSizeColumns();
            }
            //monitor when resizing state of window, to know if we have to auto resize
            // The hook goes on the window that hosts this header, which need not be the main one.
            HwndSource = PresentationSource.FromVisual(this) as HwndSource;
            Hook = new HwndSourceHook(WindowProc);
            HwndSource?.AddHook(Hook);
        }
        /// <summary>
        /// Unregister hook for auto resize monitor and memorize column sized state
        /// </summary>
        private void ViewDidDisappear(object sender, RoutedEventArgs e) {
            // Recorded before unhooking, because the unload can happen without WM_EXITSIZEMOVE and
            // the next load needs this state.
            IsAutoSized = IsSized(); //during change to fullscreen or kioks mode, WM_EXITSIZEMOVE is not called, BUT control is disappeared
            HwndSource?.RemoveHook(Hook);
            // SizeChanged is attached on every load and detached on every unload.
            if (ScrollViewer != null)
                ScrollViewer.SizeChanged -= this.OnScrollViewerSizeChanged;

        }

        /// <summary>
        /// Monitor scroll view resizing and id necessary, call autoresize columns. It must process when user is not resizing window.
        /// </summary>
        private void OnScrollViewerSizeChanged(object sender, SizeChangedEventArgs e) {
            this.AutoSizeColumnsIfNeeded();
        }
        /// <summary>
        /// subset of column measurementn must take in regard min/max column width, if necessary. try change column sige if is sized
        /// </summary>
        protected override Size MeasureOverride(Size constraint) {
            // Clamps each column into its limits before the base measure; with Min greater than
            // Max the Max wins because it is applied last.
            foreach (var item in Columns) {
                if (item is VKGridViewColumn vkGridViewColumn) {
                    if (vkGridViewColumn.MinColumnWidth is double minColumnWidth)
                        vkGridViewColumn.Width = Math.Max(vkGridViewColumn.Width, minColumnWidth);
                    if (vkGridViewColumn.MaxColumnWidth is double maxColumnWidth)
                        vkGridViewColumn.Width = Math.Min(vkGridViewColumn.Width, maxColumnWidth);

                }
            }

            return base.MeasureOverride(constraint);
         }
        #region Sized
        /// <summary>
        /// check if the control has been sized (all columns are totally visible). For impossible situation (ScrollViewer MUST BE SET), it return true
        /// </summary>
        /// <returns></returns>
        private bool IsSized() {
            var scrollViewerWidth = this.GetScrollViewerWidth();
            // Without a scroll viewer the header counts as sized, so maximize or restore still
            // triggers an attempt, which then returns early.
            if (!scrollViewerWidth.HasValue)
                return true;

            var sumOfColumnsWidths = this.CalculateSumOfColumnsWidths();
            var availableWidth = scrollViewerWidth.Value - sumOfColumnsWidths;
            // Exact equality: the fit must be precise, which DistributeColumnsWidth aims for with
            // half-pixel steps.
            return availableWidth == 0.0;
        }
        #endregion

        #region AutoSize
        /// <summary>
        /// calculate available width and autosize columns. It is called BEFORE values of columns width are accessed
        /// </summary>
        private void AutoSizeColumns() {
            // Unlike AutoSizeColumnsIfNeeded, this ignores the resize status and always
            // distributes.
            if (!IsAutoResizeEnabled) return;

            var scrollViewerWidth = this.GetScrollViewerWidth();
            if (!scrollViewerWidth.HasValue)
                return;

            var sumOfColumnsWidths = this.CalculateSumOfColumnsWidths();
            var availableWidth = scrollViewerWidth.Value - sumOfColumnsWidths;

            this.DistributeColumnsWidth(availableWidth);
        }
        /// <summary>
        /// separate method for adjusting size of columns
        /// </summary>
        private void AutoSizeColumnsIfNeeded() {
            if (!IsAutoResizeEnabled) return;

            if (Autoresize == AutoresizeStatus.NotResizing)
                return;
            var scrollViewerWidth = this.GetScrollViewerWidth();
            if (!scrollViewerWidth.HasValue)
                return;
            var sumOfColumnsWidths = this.CalculateSumOfColumnsWidths();
            var availableWidth = scrollViewerWidth.Value - sumOfColumnsWidths;
            // Columns that already fit inside a view that is still shrinking are left alone until
            // the view becomes narrower than them.
            if (this.Autoresize == AutoresizeStatus.WaitToReduce && sumOfColumnsWidths <= scrollViewerWidth.Value)
                return;
            if (this.Autoresize == AutoresizeStatus.WaitToGrow && sumOfColumnsWidths >= scrollViewerWidth.Value)
                return;

            // Once Resizing, the guards above no longer apply and every further size change
            // redistributes until the drag ends.
            this.Autoresize = AutoresizeStatus.Resizing;
            this.DistributeColumnsWidth(availableWidth);
        }
        /// <summary>
        /// core method for calculation how column width will be distributed.
        /// </summary>
        public void DistributeColumnsWidth(double availableWidth) {
            var scrollViewerWidth = this.GetScrollViewerWidth();
            if (!scrollViewerWidth.HasValue)
                return;

            var adding = availableWidth > 0.0;
            var remainingWidth = availableWidth;

            for (int x = 0; x < Columns.Count; x++) {
                var enabledColumnCount = 0;
                foreach (GridViewColumn item in Columns) {
                    if (item is VKGridViewColumn typed) {

                        if (adding) {
                            // A column with no maximum can always grow.
                            if (typed.MaxColumnWidth is double maxColumnWidth && maxColumnWidth - typed.Width <= 0)
                                continue; //we can not add anymore - maximum reached
                            enabledColumnCount++;
                        }
                        else {
                            // A column with no minimum can shrink down to zero.
                            if (typed.MinColumnWidth is double minColumnWidth) {
                                if (typed.Width - minColumnWidth > 0)
                                    enabledColumnCount++;
                            }
                            else if (typed.Width > 0)
                                enabledColumnCount++;
                        }
                    }
                }

                //exit cycle, we can not add or reduce anything
                if (enabledColumnCount <= 0)
                    break;

                // Example: 7 px over 3 columns gives 2.333, truncated to 2.0 per column; -3 over 2
                // gives -1.5.
                var colWidthToAdd = remainingWidth / enabledColumnCount;
                //round value to half a pixel for each column, number of columns is not known at time when caclulate size for one column, it must be round
                colWidthToAdd = Math.Truncate(colWidthToAdd * 2d) * 0.5d;
                //if we can not distribute according the size needed (remaining width<number of columns), adjust value how to do, if we can not grow/reduce at all exit cycle
                if (colWidthToAdd == 0) {
                    // A remainder smaller than half a pixel per column still moves by one
                    // half-pixel step, so a pass is never idle.
                    colWidthToAdd = adding ? 0.5d : -0.5d;
                }
                var totalWidth = 0.0;
                double calculatedOffsetFromAvailableWidth = 0;

                // Reversed so the last columns take the change first and an early return leaves
                // the leading columns unchanged.
                foreach (GridViewColumn item in this.Columns.Reverse()) {
                    if (item is VKGridViewColumn gridViewColumn) {
                        var tmpWidth = gridViewColumn.Width + colWidthToAdd;
                        // Fixed-width columns (Max ≤ Min) are counted but never changed.
                        if (gridViewColumn.MaxColumnWidth is double maxColumnWidth && gridViewColumn.MinColumnWidth is double minColumnWidth && maxColumnWidth <= minColumnWidth) {
                            totalWidth += gridViewColumn.ActualWidth;
                            continue; //autoresize envaled, but columns is not resizeable
                        }

                        if (gridViewColumn.MaxColumnWidth is double maxColumnWidthValue)
                            tmpWidth = Math.Min(tmpWidth, maxColumnWidthValue);
                        if (gridViewColumn.MinColumnWidth is double minColumnWidthValue)
                            tmpWidth = Math.Max(tmpWidth, minColumnWidthValue);
                        else
                            tmpWidth = Math.Max(tmpWidth, 0);

                        calculatedOffsetFromAvailableWidth = calculatedOffsetFromAvailableWidth + (tmpWidth - gridViewColumn.Width);

                        gridViewColumn.Width = tmpWidth;

                        // Stops once the accumulated change covers the remainder; later columns
                        // keep their width for this call.
                        if ((adding && calculatedOffsetFromAvailableWidth >= remainingWidth) || (!adding && calculatedOffsetFromAvailableWidth <= remainingWidth))
                            return;
                        //continue process, we are sure that all iteration is processed
                        totalWidth += gridViewColumn.Width;
                    }
                    else {
                        totalWidth += item.ActualWidth;
                    }
                }
                // Only reached when a whole pass ends short of the target; non-VK and fixed
                // columns are counted at their ActualWidth, since an auto Width is NaN.
                remainingWidth = scrollViewerWidth.Value - totalWidth;
            }
        }

        private double CalculateSumOfColumnsWidths() {
            var columnsWidth = 0d;
            // Uses ActualWidth, which lags behind Width changes until the next layout pass.
            Columns.ToList().ForEach(o => {
                columnsWidth += o.ActualWidth;
            });

            return columnsWidth;
        }
        #endregion

        private double? GetScrollViewerWidth() =>
            this.ScrollViewer == null ? (double?)null : (this.ScrollViewer.ActualWidth - 6.0);
        private System.Windows.Controls.ScrollViewer ScrollViewer;
        #endregion
    }
}
