/*
 * Lets the user reorder a ListView's GridView columns by dragging their headers. The host wires
 * the three public handlers to header mouse events. A press records the column's index and grab
 * offset. Later moves draw a ghost header that follows the pointer over a blank patch on the
 * original slot, report whether the pointer is near the list's left or right edge, and move the
 * column once the pointer passes the middle of another header. Release or a new press clears the
 * visuals, and indices from FixedColumnAction can be neither dragged nor dropped onto.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace ViewKit
{

    public class ColumnReorderListViewManager
    {
        /// <summary>
        /// Width of the band at each side of the ListView that counts as a border: with an
        /// ActualWidth of 500, X up to 40 is the left border and X from 460 is the right border.
        /// </summary>
        private readonly double BorderLimitsForDragging = 40d;
        private bool IsMouseDown = false;
        /// <summary>
        /// Current index of the dragged column, updated after each move.
        /// </summary>
        private int? IndexPositionForDragAndDrop = null;
        private bool DragAndDropInProgress = false;
        private AdornerLayer HeaderAdornerLayer;
        private AdornerLayer BlankHeaderAdornerLayer;
        private HeaderAdorner HeaderAdorner;
        private BlankHeaderAdorner BlankHeaderAdorner;
        /// <summary>
        /// The first move after a press only sets this flag, so the adorners appear from the second
        /// move on.
        /// </summary>
        private bool DragAndDropMoved = false;
        private readonly Action<Cursor> ActionCursor;
        /// <summary>
        /// Distance from the header's left edge to the press point, which keeps the ghost under the
        /// pointer at the spot where it was grabbed.
        /// </summary>
        private double MouseXDelta;
        private readonly SolidColorBrush LightBlankHeaderColor;
        private readonly SolidColorBrush DarkBlankHeaderColor;

        /// <summary>
        /// Set by every successful move and never reset here.
        /// </summary>
        public bool HasDragAndDropBeenDone = false;

        /// <summary>
        /// Returns indices of columns that must stay put; when null, every column can be dragged
        /// and every slot is accepted.
        /// </summary>
        public Func<System.Collections.Generic.List<int>> FixedColumnAction = null;

        public Action DidMoveColumn = null;
        public Action DidDragToLeftBorder = null;
        public Action DidDragToRightBorder = null;
        public Action DidDragToCenter = null;
        #region UI Functions
       
        public ColumnReorderListViewManager(Action<Cursor> actionCursor, SolidColorBrush lightBlankHeaderColor, SolidColorBrush darkBlankHeaderColor)
        {
            ActionCursor = actionCursor;
            LightBlankHeaderColor = lightBlankHeaderColor;
            DarkBlankHeaderColor = darkBlankHeaderColor;
        }
        public void ColumnHeader_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ClearColumnDragAndDrop();
            SetupColumnDragAndDrop(e);
        }

        public void ColumnHeader_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseDown)
            {
                MouseDraggedForColumnDragAndDrop(e);
            }
        }

        public void ColumnHeader_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ClearColumnDragAndDrop();
        }

        /// <summary>
        /// Resets the flags, restores the arrow cursor and removes both adorners; nulling the
        /// layers makes the next drag create them again.
        /// </summary>
        public void ClearColumnDragAndDrop()
        {
            IsMouseDown = false;
            DragAndDropMoved = false;

            ActionCursor(Cursors.Arrow);
            if (HeaderAdornerLayer != null)
            {
                HeaderAdornerLayer.Remove(HeaderAdorner);
            }
            if (BlankHeaderAdornerLayer != null)
            {
                BlankHeaderAdornerLayer.Remove(BlankHeaderAdorner);
            }

            HeaderAdornerLayer = null;
            BlankHeaderAdornerLayer = null;
        }

        private void SetupColumnDragAndDrop(MouseButtonEventArgs e)
        {
            var data = e.OriginalSource as DependencyObject;
            if (data != null)
            {
                var header = FindParent<GridViewColumnHeader>(data);
                if (header != null)
                {
                    var parentHeader = header.Parent as GridViewHeaderRowPresenter;
                    if (parentHeader != null)
                    {
                        // With FixedColumnAction null the chain yields null, its negation stays
                        // null and ?? gives true, so the press is accepted; otherwise the press is
                        // accepted only when the header's index is absent from the returned list.
                        if (!FixedColumnAction?.Invoke().Contains(parentHeader.Columns.IndexOf(header.Column)) ?? true)
                        {
                            IsMouseDown = true;
                            IndexPositionForDragAndDrop = parentHeader.Columns.IndexOf(header.Column);
                            MouseXDelta = e.GetPosition(header).X;
                        }
                    }
                }
            }
        }
        #endregion

        #region UI Adorners Functions

        private void AddDragAndDropVisual(UIElement parent, UIElement element)
        {
            // Without an adorner layer nothing is drawn and HeaderAdornerLayer stays null, so the
            // next move tries again.
            HeaderAdornerLayer = AdornerLayer.GetAdornerLayer(parent);
            if (HeaderAdornerLayer != null)
            {
                HeaderAdorner = new HeaderAdorner(parent, element, Appearance.Shared.CurrentVisualAppearance);
                HeaderAdornerLayer.Add(HeaderAdorner);
            }
        }

        private void AddHeaderBlankVisual(UIElement element)
        {
            BlankHeaderAdornerLayer = AdornerLayer.GetAdornerLayer(element);
            if (BlankHeaderAdornerLayer != null)
            {
                // Any appearance other than Light gets the dark brush.
                var solidColorBrush = Appearance.Shared.CurrentVisualAppearance == VisualAppearance.Light ? LightBlankHeaderColor : DarkBlankHeaderColor;
                BlankHeaderAdorner = new BlankHeaderAdorner(element, solidColorBrush);
                BlankHeaderAdornerLayer.Add(BlankHeaderAdorner);
            }
        }

        /// <summary>
        /// Runs on each move while the button is down: it skips the first move, creates the
        /// adorners once, moves the ghost, fires one border callback, and then decides whether the
        /// column changes place.
        /// </summary>
        private void MouseDraggedForColumnDragAndDrop(MouseEventArgs e)
        {
            if (DragAndDropMoved == false)
            {
                DragAndDropMoved = true;
                return;
            }

            ActionCursor(Cursors.Hand);

            if (HeaderAdornerLayer == null)
            {
                var originalvalue = e.OriginalSource as DependencyObject;
                if (originalvalue != null)
                {
                    var headerdata = FindParent<GridViewColumnHeader>(originalvalue);
                    if (headerdata != null)
                    {
                        var parentHeaderdata = FindParent<GridViewHeaderRowPresenter>(headerdata);
                        if (parentHeaderdata != null)
                        {
                            AddHeaderBlankVisual(headerdata);
                            AddDragAndDropVisual(parentHeaderdata, headerdata);
                        }
                    }
                }
            }

            MoveDragAndDropVisual(e);


            var originalDataValue = e.OriginalSource as DependencyObject;
            if (originalDataValue != null)
            {
                var listView = FindParent<ListView>(originalDataValue);
                if (listView != null)
                {
                    var relativeMousePosition = e.GetPosition(listView);
                    // At most one of the three callbacks fires per move; the left test wins when
                    // the list is narrower than twice the band.
                    if (relativeMousePosition.X <= BorderLimitsForDragging)
                    {
                        DidDragToLeftBorder?.Invoke();
                    }
                    else if (relativeMousePosition.X >= listView.ActualWidth - BorderLimitsForDragging)
                    {
                        DidDragToRightBorder?.Invoke();
                    }
                    else
                    {
                        DidDragToCenter?.Invoke();
                    }
                }
            }


            if (IndexPositionForDragAndDrop != null)
            {
                var index = (int)IndexPositionForDragAndDrop;
                var newPosData = PointPosition(e);
                if (newPosData.HasValue)
                {
                    var newData = newPosData.GetValueOrDefault();
                    if (!FixedColumnAction?.Invoke().Contains(newData.Index) ?? true)
                    {
                        if (IndexPositionForDragAndDrop != newData.Index && !DragAndDropInProgress)
                        {
                            // A column moves only once the pointer is in the far half of the
                            // target header: the left half of a header further left, or the right
                            // half of one further right, so touching a neighbour's near edge moves
                            // nothing.
                            if (IndexPositionForDragAndDrop > newData.Index &&
                                newData.IsInLeftPart ||
                                IndexPositionForDragAndDrop < newData.Index &&
                                newData.IsInRightPart
                            )
                            {
                                DragAndDropInProgress = true;
                                var data = e.OriginalSource as DependencyObject;
                                if (data != null)
                                {
                                    var header = FindParent<GridViewColumnHeader>(data);
                                    if (header != null)
                                    {
                                        if (header.Parent is GridViewHeaderRowPresenter presenter)
                                        {
                                            // Removing and then inserting at the target index
                                            // leaves the column there: with A,B,C,D and B dropped
                                            // on D's right half, removal gives A,C,D and insertion
                                            // at 3 gives A,C,D,B.
                                            var column = presenter.Columns[index];
                                            presenter.Columns.RemoveAt(index);
                                            presenter.Columns.Insert(newData.Index, column);

                                            HasDragAndDropBeenDone = true;
                                            DidMoveColumn?.Invoke();
                                        }
                                    }
                                }
                                DragAndDropInProgress = false;
                                // Later moves compare against the column's new slot.
                                IndexPositionForDragAndDrop = newData.Index;

                            }
                        }
                    }
                }
            }
        }
        private void MoveDragAndDropVisual(MouseEventArgs e)
        {
            if (HeaderAdorner != null)
            {
                var data = e.OriginalSource as DependencyObject;
                if (data != null)
                {
                    var headerData = FindParent<GridViewHeaderRowPresenter>(data);
                    if (headerData != null)
                    {
                        var relativeMousePosition = e.GetPosition(headerData);
                        // The ghost's X is the pointer's X in the presenter minus the grab offset,
                        // and Y stays 0: grabbed 30 in with the pointer at 250, its left edge is
                        // at 220.
                        HeaderAdorner.UpdatePosition(new Point(relativeMousePosition.X - MouseXDelta, 0));
                    }
                }
            }
        }

        /// <summary>
        /// Walks up the visual tree, starting with the element itself, and returns the first U
        /// found, or null.
        /// </summary>
        private U FindParent<U>(DependencyObject child) where U : DependencyObject
        {
            while (child != null && !(child is U))
            {
                child = VisualTreeHelper.GetParent(child);
            }
            return child as U;
        }
        #endregion

        #region Helper Functions

        /// <summary>
        /// Hit-tests each column's Header, when it is a FrameworkElement, against the pointer in
        /// presenter coordinates; the first header that contains the pointer gives the index and
        /// the half, otherwise the result is null.
        /// </summary>
        private PointPosition? PointPosition(MouseEventArgs e)
        {
            var originalData = e.OriginalSource as DependencyObject;
            if (originalData != null)
            {
                var header = FindParent<GridViewColumnHeader>(originalData);
                if (header != null)
                {
                    if (header.Parent is GridViewHeaderRowPresenter parentHeader)
                    {
                        var relativePoint = e.GetPosition(parentHeader);
                        // Replacing Y with 0 takes the pointer's height out of the test.
                        relativePoint.Y = 0;
                        for (int i = 0; i < parentHeader.Columns.Count; i++)
                        {
                            if (parentHeader.Columns[i].Header is FrameworkElement headerChild)
                            {
                                Rect headerChildRect = new Rect(headerChild.TranslatePoint(new Point(0, 0), parentHeader), new Size(headerChild.ActualWidth, headerChild.ActualHeight));
                                if (headerChildRect.Contains(relativePoint))
                                {
                                    // A header at X 100 with a width of 80 splits at 140, so X 130
                                    // falls in the left part.
                                    var halfWidthPos = headerChildRect.X + (headerChildRect.Width / 2);
                                    if (relativePoint.X < halfWidthPos)
                                    {
                                        // The constructor takes the right flag first, so this call
                                        // marks the left half.
                                        return new PointPosition(i, false, true);
                                    }
                                    else
                                    {
                                        return new PointPosition(i, true, false);
                                    }
                                }
                            }
                        }
                    }
                }
            }


            return null;
        }

        #endregion
    }

    /// <summary>
    /// Column index plus which half of its header the pointer is in.
    /// </summary>
    internal struct PointPosition
    {
        public int Index { get; set; }
        public bool IsInRightPart { get; set; }
        public bool IsInLeftPart { get; set; }


        public PointPosition(int index,bool isInRightPart, bool isInLeftPart )
        {
            Index = index;
            IsInRightPart = isInRightPart;
            IsInLeftPart = isInLeftPart;
        }
    }

    #region ColumnReorderListViewManager Adorners Classes

    /// <summary>
    /// Ghost of the dragged header. At Position it fills a rectangle of the header's rendered size
    /// with the Accent94 color for the captured appearance, then paints a VisualBrush of the header
    /// over it.
    /// </summary>
    internal class HeaderAdorner : Adorner
    {
        private Point Position;
        private readonly UIElement ChildElement;
        private readonly VisualAppearance Appearance;

        public HeaderAdorner(UIElement adornedElement, UIElement childElement, VisualAppearance appearance) : base(adornedElement)
        {
            Position = new Point(0, 0);
            ChildElement = childElement;
            Appearance = appearance;
        }

        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            var rect = new Rect(Position, ChildElement.RenderSize);
            var solidColorBrush = Colors.Color(Colors.PredefinedColor.Accent94, Appearance);
            drawingContext.DrawRectangle(solidColorBrush, null, rect);

            var visualBrush = new VisualBrush(ChildElement);
            drawingContext.DrawRectangle(visualBrush, null, rect);
        }

        public void UpdatePosition(Point position)
        {
            Position = position;
            // Invalidating makes OnRender draw again at the new position.
            InvalidateVisual();
        }
    }

    /// <summary>
    /// Covers the adorned header's whole rendered area with one brush, blanking the column's
    /// original slot during a drag.
    /// </summary>
    internal class BlankHeaderAdorner : Adorner
    {
        private readonly SolidColorBrush SolidColorBrush;
        public BlankHeaderAdorner(UIElement adornedElement, SolidColorBrush solidColorBrush) : base(adornedElement)
        {
            SolidColorBrush = solidColorBrush;
        }

        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            var rect = new Rect(AdornedElement.RenderSize);
            drawingContext.DrawRectangle(SolidColorBrush, null, rect);
        }
    }

    #endregion
}
