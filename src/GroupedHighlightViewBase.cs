/*
 * Draws a list row as a filled, bordered shape that merges with the rows above and below it, which
 * subclasses find through the abstract neighbour lookups. Each OnRender first calls Update, which
 * reads this row's and its neighbours' selection, mouse-over and drag state into the protected
 * drawing flags. It then builds separate geometries for the fill, each border edge, an optional
 * separator and drag-insertion lines. A row's look depends on its neighbours, so loading and
 * changes to selection, mouse-over or drag state also invalidate the adjacent rows so they redraw
 * against the new state.
 */
namespace ViewKit
{
    using BetterDP;
    using ColorSetKit;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public abstract class GroupedHighlightViewBase : Decorator, IControl
    {
        /// <summary>
        /// Automatic takes the radius from DesiredCornersRadius and insets the shape 5 units from
        /// each side when that radius is positive; Custom uses CornersRadius with no inset.
        /// </summary>
        public enum CornersStyle
        {
            Custom,
            Automatic
        }

        /// <summary>
        /// Top and Bottom draw an insertion line at that edge of this row; Over draws no line here;
        /// None may still draw one mirrored from a neighbour.
        /// </summary>
        public enum DragOverType
        {
            None,
            Over,
            Top,
            Bottom
        }

        /// <summary>
        /// MacOsStyle draws a separator only when a TextBlock is in the row's visual tree, starting
        /// it after any Image; SelectionOnly draws it only while the row is selected.
        /// </summary>
        public enum SeparatorStyle
        {
            Never,
            Always,
            SelectionOnly,
            MacOsStyle
        }

        public static readonly DependencyProperty AppearanceProperty;
        public static readonly DependencyProperty ForceHighlightedLineProperty;
        public static readonly DependencyProperty IsSelectedProperty;
        public static readonly DependencyProperty HighlightOnMouseOverProperty;
        public static readonly DependencyProperty DisableDarkAppearanceOnSelectionProperty;
        public static readonly DependencyProperty DragOverVisualProperty;
        public static readonly DependencyProperty SeparatorLineProperty;
        public static readonly DependencyProperty CornersRadiusProperty;
        public static readonly DependencyProperty BorderThicknessProperty;
        public static readonly DependencyProperty HideTopBorderOnSelectionProperty;
        public static readonly DependencyProperty BackgroundProperty;
        public static readonly DependencyProperty BorderBrushProperty;
        public static readonly DependencyProperty SeparatorBrushProperty;
        public static readonly DependencyProperty SeparatorLeftMarginProperty;
        public static readonly DependencyProperty SeparatorRightMarginProperty;
        public static readonly DependencyProperty CornersTypeProperty;
        public static readonly DependencyProperty AlternateProperty;

        /// <summary>
        /// Pen thickness of the drag-insertion line: 1 normally, 4 when dragging over the top of
        /// the first row, 2 over the bottom of the last row.
        /// </summary>
        protected int DragOverInsertLineHeight = 1;
        /// <summary>
        /// Update recomputes these flags at the start of every OnRender, so they only hold meaning
        /// during drawing; values set elsewhere are overwritten.
        /// </summary>
        protected bool DrawTopBorderLine;
        protected bool DrawBottomBorderLine;
        protected bool DrawSeparatorLine;
        protected bool DrawTopDragLine;
        protected bool DrawBottomDragLine;
        protected bool BackgroundRoundTopCorners;
        protected bool BackgroundRoundBottomCorners;
        /// <summary>
        /// Extra left offset for the separator start in MacOsStyle, equal to the right edge of the
        /// row's Image.
        /// </summary>
        protected double SeparatorLineMargin;

        /// <summary>
        /// Return the adjacent rows, or null at either end of the group; null makes this row keep
        /// its own full border and rounded corners on that side.
        /// </summary>
        protected abstract GroupedHighlightViewBase FindPreviousGroupedHighlightItem();
        protected abstract GroupedHighlightViewBase FindNextGroupedHighlightItem();

        /// <summary>
        /// Separator endpoints in this row's coordinates; OnRender shifts them horizontally for
        /// selection insets or the MacOsStyle margin.
        /// </summary>
        protected abstract Point GetSeparatorStartPoint();
        protected abstract Point GetSeparatorEndPoint();

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        static GroupedHighlightViewBase()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(GroupedHighlightViewBase));

            // Registered under the name ForceHighlighted, which is the string OnPropertyChanged
            // compares against, so the two must stay in step.
            ForceHighlightedLineProperty = DependencyProperty.Register("ForceHighlighted", typeof(bool), typeof(GroupedHighlightViewBase), new PropertyMetadata(false));
            IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(GroupedHighlightViewBase), new PropertyMetadata(false));
            HighlightOnMouseOverProperty = DependencyProperty.Register("HighlightOnMouseOver", typeof(bool), typeof(GroupedHighlightViewBase), new PropertyMetadata(false));
            DisableDarkAppearanceOnSelectionProperty = DependencyProperty.Register("DisableDarkAppearanceOnSelection", typeof(bool), typeof(GroupedHighlightViewBase), new PropertyMetadata(false));
            DragOverVisualProperty = DependencyProperty.Register("DragOverVisual", typeof(DragOverType), typeof(GroupedHighlightViewBase), new PropertyMetadata(DragOverType.None));
            SeparatorLineProperty = DependencyProperty.Register("SeparatorLine", typeof(SeparatorStyle), typeof(GroupedHighlightViewBase), new PropertyMetadata(SeparatorStyle.Never));
            // An int radius defaulting to 5; DesiredCornersRadius returns it unless a subclass
            // overrides that method.
            CornersRadiusProperty = DependencyProperty.Register("CornersRadius", typeof(int), typeof(GroupedHighlightViewBase), new PropertyMetadata(5));
            BorderThicknessProperty = DependencyProperty.Register("BorderThickness", typeof(Thickness), typeof(GroupedHighlightViewBase), new PropertyMetadata(new Thickness(1)));
            HideTopBorderOnSelectionProperty = DependencyProperty.Register("HideTopBorderOnSelection", typeof(bool), typeof(GroupedHighlightViewBase), new PropertyMetadata(true));
            BackgroundProperty = DependencyProperty.Register("Background", typeof(SolidColorBrush), typeof(GroupedHighlightViewBase), new PropertyMetadata(null));
            BorderBrushProperty = DependencyProperty.Register("BorderBrush", typeof(Brush), typeof(GroupedHighlightViewBase), new PropertyMetadata(null));
            SeparatorBrushProperty = DependencyProperty.Register("SeparatorBrush", typeof(SolidColorBrush), typeof(GroupedHighlightViewBase), new PropertyMetadata(null));
            SeparatorLeftMarginProperty = DependencyProperty.Register("SeparatorLeftMargin", typeof(double), typeof(GroupedHighlightViewBase), new PropertyMetadata(0.0));
            SeparatorRightMarginProperty = DependencyProperty.Register("SeparatorRightMargin", typeof(double), typeof(GroupedHighlightViewBase), new PropertyMetadata(0.0));
            CornersTypeProperty = DependencyProperty.Register("CornersType", typeof(CornersStyle), typeof(GroupedHighlightViewBase), new PropertyMetadata(CornersStyle.Automatic));
            AlternateProperty = DependencyProperty.Register("Alternate", typeof(bool), typeof(GroupedHighlightViewBase), new PropertyMetadata(false));

            DP.InitializeProperties(typeof(GroupedHighlightViewBase));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(GroupedHighlightViewBase), new FrameworkPropertyMetadata(typeof(GroupedHighlightViewBase)));
        }

        public GroupedHighlightViewBase()
        {
            Loaded += OnLoaded;
        }

        /// <summary>
        /// A newly loaded row changes whether its neighbours draw their shared borders, corners and
        /// separator, so they are invalidated along with this row.
        /// </summary>
        private void OnLoaded(object sender, EventArgs e)
        {
            InvalidateVisual();
            FindPreviousGroupedHighlightItem()?.InvalidateVisual();
            FindNextGroupedHighlightItem()?.InvalidateVisual();
        }

        /// <summary>
        /// Every geometry in OnRender is built from ActualWidth and ActualHeight, so any size
        /// change needs a full redraw.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            InvalidateVisual();
            base.OnRenderSizeChanged(sizeInfo);
        }

        /// <summary>
        /// Starts from a fully bordered, fully rounded row and then removes edges and corners
        /// shared with neighbours, based on their state and this row's.
        /// </summary>
        private void Update()
        {
            DrawTopBorderLine = true;
            DrawBottomBorderLine = true;
            BackgroundRoundTopCorners = true;
            BackgroundRoundBottomCorners = true;
            SeparatorLineMargin = 0;

            if (SeparatorLine == SeparatorStyle.MacOsStyle)
            {
                // MacOsStyle needs a TextBlock somewhere in the visual tree before any separator
                // is drawn.
                DrawSeparatorLine = this.GetVisualChild<TextBlock>() != null;
                if (DrawSeparatorLine)
                {
                    // The margin is the image's left edge in this row's coordinates plus its
                    // width; an image at x 8 with width 16 gives 24, and a negative result is
                    // clamped to 0.
                    var img = this.GetVisualChild<Image>();
                    if (img != null)
                        SeparatorLineMargin = Math.Max(img.TransformToAncestor(this).Transform(new Point(0, 0)).X + img.ActualWidth, 0);
                }
            }
            else
            {
                DrawSeparatorLine = (SeparatorLine == SeparatorStyle.Always || (SeparatorLine == SeparatorStyle.SelectionOnly && IsSelected));
            }

            var item = FindNextGroupedHighlightItem();
            if (item != null)
            {
                // Two adjacent selected rows share no border, so their fills join into one block;
                // rounded bottom corners also require that border and no forced highlight.
                if (IsSelected && item.IsSelected)
                    DrawBottomBorderLine = false;

                BackgroundRoundBottomCorners = DrawBottomBorderLine && !ForceHighlighted;
                if (!IsSelected)
                {
                    // An unselected row drops the separator when it or the next row is showing a
                    // mouse-over highlight, or when the next row is selected.
                    DrawSeparatorLine = DrawSeparatorLine
                        && !(IsMouseOver && HighlightOnMouseOver)
                        && !(item.IsMouseOver && item.HighlightOnMouseOver)
                        && !(item.IsSelected);
                }
                else
                {
                    // A selected row keeps the separator only when its bottom border was removed,
                    // that is when the next row is also selected, so the line lies inside the
                    // joined selection block.
                    DrawSeparatorLine = DrawSeparatorLine && !DrawBottomBorderLine;
                }
            }
            else
            {
                // The last row of the group never draws a separator, whatever SeparatorLine says.
                DrawSeparatorLine = false;
            }

            DrawTopDragLine = false;
            DrawBottomDragLine = false;
            DragOverInsertLineHeight = 1;

            var prev = FindPreviousGroupedHighlightItem();
            var next = FindNextGroupedHighlightItem();

            // Example: dragging over the top of the first row draws a 4-unit line, over the bottom
            // of the last row a 2-unit line, and between two rows the line stays 1 unit.
            if (DragOverVisual == DragOverType.Top)
            {
                DrawTopDragLine = true;
                if (prev == null)
                    DragOverInsertLineHeight = 4;
            }
            else if (DragOverVisual == DragOverType.Bottom)
            {
                DrawBottomDragLine = true;
                if (next == null)
                    DragOverInsertLineHeight = 2;
            }
            else if (DragOverVisual == DragOverType.None)
            {
                // With no drag over this row, it echoes a neighbour's line on the shared edge, so
                // an insertion between rows A and B is drawn at both A's bottom and B's top; Over
                // draws neither line.
                DrawTopDragLine = prev?.DragOverVisual == DragOverType.Bottom;
                DrawBottomDragLine = next?.DragOverVisual == DragOverType.Top;
            }

            if (prev != null)
            {
                // Unlike the bottom edge, the shared top border stays between two selected rows
                // when HideTopBorderOnSelection is false.
                if (IsSelected && prev.IsSelected && HideTopBorderOnSelection)
                    DrawTopBorderLine = false;

                // Without a previous row both flags keep their true defaults, so the first row
                // stays rounded on top even when ForceHighlighted.
                BackgroundRoundTopCorners = DrawTopBorderLine && !ForceHighlighted;
            }
        }

        /// <summary>
        /// Custom mode ignores this and reads CornersRadius directly.
        /// </summary>
        protected virtual int DesiredCornersRadius() => CornersRadius;

        protected override void OnRender(DrawingContext dc)
        {
            // A transparent rectangle over the whole bounds makes the entire row hit-testable,
            // including the inset margins and corner areas the shape leaves empty.
            dc.DrawRectangle(Brushes.Transparent, null, new Rect(new Point(0, 0), new Size(ActualWidth, ActualHeight)));
            Update();

            // Example: Automatic with radius 5 and width 200 gives x1 = x2 = 5, so the fill spans
            // x 5 to 195; a radius of 0 removes the inset.
            var r = (CornersType == CornersStyle.Automatic) ? DesiredCornersRadius() : CornersRadius;
            var x1 = (CornersType == CornersStyle.Automatic && r > 0) ? 5 : 0;
            var x2 = (CornersType == CornersStyle.Automatic && r > 0) ? 5 : 0;
            var cr = new Size(r, r);

            var gT = new PathGeometry();
            var gB = new PathGeometry();
            var gL = new PathGeometry();
            var gR = new PathGeometry();

            var mainPath = new PathFigure();

            // Border points sit half a unit inside the fill, so a 1-unit pen centred on them spans
            // whole units, for example from 0 to 1 at the top edge.
            Point borderTopLeft = new Point(x1 + 0.5, r + 0.5);
            Point borderTopRight = new Point(ActualWidth - 0.5 - x2, r + 0.5);
            if (DrawTopBorderLine)
            {
                var figureT = new PathFigure() { StartPoint = borderTopLeft };
                // The top border runs up the left corner arc, across, and down the right corner
                // arc; both arcs sweep clockwise with radius r.
                figureT.Segments.Add(new ArcSegment(new Point(x1 + r + 0.5, 0.5), cr, 90, false, SweepDirection.Clockwise, true));
                figureT.Segments.Add(new LineSegment(new Point(ActualWidth - r - 0.5 - x2, 0.5), true));
                figureT.Segments.Add(new ArcSegment(borderTopRight, cr, 90, false, SweepDirection.Clockwise, true));

                gT.Figures.Add(figureT);
            }
            else
            {
                // With no top border the side lines start at y 0, so they meet the row above
                // without a gap.
                borderTopLeft = new Point(x1 + 0.5, 0);
                borderTopRight = new Point(ActualWidth - 0.5 - x2, 0);
            }

            Point fillTopLeft;
            Point fillTopRight;
            // The fill outline is one clockwise figure: this top edge first, then the right side,
            // bottom edge and left side appended further down, interleaved with the border
            // figures.
            if (BackgroundRoundTopCorners)
            {
                fillTopLeft = new Point(x1, r);
                fillTopRight = new Point(ActualWidth - x2, r);

                mainPath.StartPoint = fillTopLeft;
                mainPath.Segments.Add(new ArcSegment(new Point(r + x1, 0), cr, 90, false, SweepDirection.Clockwise, true));
                mainPath.Segments.Add(new LineSegment(new Point(ActualWidth - r - x2, 0), true));
                mainPath.Segments.Add(new ArcSegment(fillTopRight, cr, 90, false, SweepDirection.Clockwise, true));
            }
            else
            {
                fillTopLeft = new Point(x1, 0);
                fillTopRight = new Point(ActualWidth - x2, 0);

                mainPath.StartPoint = fillTopLeft;
                mainPath.Segments.Add(new LineSegment(fillTopRight, true));
            }



            // With a bottom border the side lines stop where its corner arcs begin; otherwise they
            // run to the bottom edge to meet the next row.
            Point borderBottomRight;
            Point borderBottomLeft;
            if (DrawBottomBorderLine)
            {
                borderBottomRight = new Point(ActualWidth - 0.5 - x2, ActualHeight - r - 0.5);
                borderBottomLeft = new Point(0.5 + x1, ActualHeight - r - 0.5);
            }
            else
            {
                borderBottomRight = new Point(ActualWidth - 0.5 - x2, ActualHeight);
                borderBottomLeft = new Point(0.5 + x1, ActualHeight);
            }

            Point fillBottomRight;
            Point fillBottomLeft;
            if (BackgroundRoundBottomCorners)
            {
                fillBottomRight = new Point(ActualWidth - x2, ActualHeight - r);
                fillBottomLeft = new Point(x1, ActualHeight - r);
            }
            else
            {
                fillBottomRight = new Point(ActualWidth - x2, ActualHeight);
                fillBottomLeft = new Point(x1, ActualHeight);
            }


            // Side edges are separate open figures, built only for a nonzero thickness, that share
            // their end points with the top and bottom borders so the outline stays continuous.
            if (BorderThickness.Right != 0)
            {
                var right = new PathFigure(borderTopRight, new PathSegmentCollection() { new LineSegment(borderBottomRight, true) }, false);
                gR.Figures.Add(right);
            }

            mainPath.Segments.Add(new LineSegment(fillBottomRight, true));

            if (DrawBottomBorderLine)
            {
                // Traced right to left, matching the fill's clockwise direction: right corner arc,
                // bottom line, left corner arc.
                var figureB = new PathFigure() { StartPoint = borderBottomRight };
                figureB.Segments.Add(new ArcSegment(new Point(ActualWidth - r - 0.5 - x2, ActualHeight - 0.5), cr, 90, false, SweepDirection.Clockwise, true));
                figureB.Segments.Add(new LineSegment(new Point(r + 0.5 + x1, ActualHeight - 0.5), true));
                figureB.Segments.Add(new ArcSegment(borderBottomLeft, cr, 90, false, SweepDirection.Clockwise, true));

                gB.Figures.Add(figureB);
            }

            if (BackgroundRoundBottomCorners)
            {
                mainPath.Segments.Add(new ArcSegment(new Point(ActualWidth - r - x2, ActualHeight), cr, 90, false, SweepDirection.Clockwise, true));
                mainPath.Segments.Add(new LineSegment(new Point(r + x1, ActualHeight), true));
                mainPath.Segments.Add(new ArcSegment(fillBottomLeft, cr, 90, false, SweepDirection.Clockwise, true));
            }
            else
            {
                mainPath.Segments.Add(new LineSegment(fillBottomLeft, true));
            }

            if (BorderThickness.Left != 0)
            {
                var left = new PathFigure(borderTopLeft, new PathSegmentCollection() { new LineSegment(borderBottomLeft, true) }, false);
                gL.Figures.Add(left);
            }

            mainPath.Segments.Add(new LineSegment(fillTopLeft, true));
            var main = new PathGeometry();
            main.Figures.Add(mainPath);

            // Fill first, then each edge with its own pen width from BorderThickness, so the
            // borders paint over the fill; a null Background leaves the fill undrawn.
            dc.DrawGeometry(Background, null, main);
            dc.DrawGeometry(null, new Pen(BorderBrush, BorderThickness.Top), gT);
            dc.DrawGeometry(null, new Pen(BorderBrush, BorderThickness.Bottom), gB);
            dc.DrawGeometry(null, new Pen(BorderBrush, BorderThickness.Left), gL);
            dc.DrawGeometry(null, new Pen(BorderBrush, BorderThickness.Right), gR);

            // Draw separator line
            if (DrawSeparatorLine)
            {
                var separatorBrush = SeparatorBrush;
                // A null SeparatorBrush skips the separator even when Update asked for one.
                if (separatorBrush != null)
                {
                    var g = new PathGeometry();

                    var sp = GetSeparatorStartPoint();
                    var ep = GetSeparatorEndPoint();

                    // A selected row's separator is pulled in by the same x1 and x2 insets as the
                    // fill; an unselected row instead starts it after the MacOsStyle image margin,
                    // if any.
                    if (IsSelected)
                    {
                        sp.X += x1;
                        ep.X -= x2;
                    }
                    else if (SeparatorLineMargin > 0)
                    {
                        sp.X += SeparatorLineMargin;
                    }

                    var line = new PathFigure(sp, new PathSegmentCollection() { new LineSegment(ep, true) }, false);
                    g.Figures.Add(line);
                    dc.DrawGeometry(Brushes.Transparent, new Pen(separatorBrush, 0.5), g);
                }
            }

            // Draw Dragging line
            if (DrawTopDragLine)
            {
                var g = new PathGeometry();
                // The top insertion line spans the full width at y 0, ignoring the corner insets,
                // in the accent colour for the current Appearance.
                var line = new PathFigure(new Point(0, 0), new PathSegmentCollection() { new LineSegment(new Point(ActualWidth, 0), true) }, false);
                g.Figures.Add(line);
                dc.DrawGeometry(Brushes.Transparent, new Pen(Colors.Color(Colors.PredefinedColor.Accent, Appearance), DragOverInsertLineHeight), g);
            }

            if (DrawBottomDragLine)
            {
                var g = new PathGeometry();
                // The bottom line is raised by its own thickness; for a 40-unit-tall last row with
                // a 2-unit pen it is centred at y 38.
                var line = new PathFigure(new Point(0, ActualHeight - DragOverInsertLineHeight), new PathSegmentCollection() { new LineSegment(new Point(ActualWidth, ActualHeight - DragOverInsertLineHeight), true) }, false);
                g.Figures.Add(line);
                dc.DrawGeometry(Brushes.Transparent, new Pen(Colors.Color(Colors.PredefinedColor.Accent, Appearance), DragOverInsertLineHeight), g);
            }

        }

        /// <summary>
        /// Matching is by registered name; the second group also redraws both neighbours because
        /// their Update reads this row's IsSelected, IsMouseOver and DragOverVisual.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // These properties affect only this row's drawing; Background also changes with the
            // style's Appearance triggers.
            if (e.Property.Name == "ForceHighlighted" || e.Property.Name == "Alternate" || e.Property.Name == "Background" ||
                e.Property.Name == "BorderBrush" || e.Property.Name == "BorderThickness" || e.Property.Name == "SeparatorLine" ||
                e.Property.Name == "SeparatorBrush" || e.Property.Name == "SeparatorLeftMargin" || e.Property.Name == "SeparatorRightMargin" ||
                e.Property.Name == "CornersRadius" || e.Property.Name == "CornersType" || e.Property.Name == "HideTopBorderOnSelection")
            {
                InvalidateVisual();
            }
            else if ((e.Property.Name == "IsSelected") || (e.Property.Name == "IsMouseOver") || (e.Property.Name == "DragOverVisual"))
            {
                InvalidateVisual();
                FindPreviousGroupedHighlightItem()?.InvalidateVisual();
                FindNextGroupedHighlightItem()?.InvalidateVisual();
            }
        }

        public bool ForceHighlighted
        {
            // Pattern matching makes a value of any other type read as false instead of throwing.
            get => (this.GetValue(ForceHighlightedLineProperty) is bool value) && value;
            set => SetValue(ForceHighlightedLineProperty, value);
        }

        public bool IsSelected
        {
            get => (this.GetValue(IsSelectedProperty) is bool value) && value;
            set => SetValue(IsSelectedProperty, value);
        }

        public bool HighlightOnMouseOver
        {
            get => (this.GetValue(HighlightOnMouseOverProperty) is bool value) && value;
            set => SetValue(HighlightOnMouseOverProperty, value);
        }

        public bool DisableDarkAppearanceOnSelection
        {
            get => (this.GetValue(DisableDarkAppearanceOnSelectionProperty) is bool value) && value;
            set => SetValue(DisableDarkAppearanceOnSelectionProperty, value);
        }

        public DragOverType DragOverVisual
        {
            get => GetValue(DragOverVisualProperty) is DragOverType t ? t : DragOverType.None;
            set => SetValue(DragOverVisualProperty, value);
        }

        public SeparatorStyle SeparatorLine
        {
            get => GetValue(SeparatorLineProperty) is SeparatorStyle t ? t : SeparatorStyle.Never;
            set => SetValue(SeparatorLineProperty, value);
        }

        public int CornersRadius
        {
            // The 0 fallback applies only to a non-int value; an unset property reads its
            // registered default of 5.
            get => GetValue(CornersRadiusProperty) is int t ? t : 0;
            set => SetValue(CornersRadiusProperty, value);
        }

        public bool HideTopBorderOnSelection
        {
            get => GetValue(HideTopBorderOnSelectionProperty) is bool t ? t : true;
            set => SetValue(HideTopBorderOnSelectionProperty, value);
        }

        public Thickness BorderThickness
        {
            get => GetValue(BorderThicknessProperty) is Thickness t ? t : new Thickness(1);
            set => SetValue(BorderThicknessProperty, value);
        }

        public SolidColorBrush Background
        {
            get => GetValue(BackgroundProperty) as SolidColorBrush;
            set => SetValue(BackgroundProperty, value);
        }

        public Brush BorderBrush
        {
            get => GetValue(BorderBrushProperty) as Brush;
            set => SetValue(BorderBrushProperty, value);
        }

        public SolidColorBrush SeparatorBrush
        {
            get => GetValue(SeparatorBrushProperty) as SolidColorBrush;
            set => SetValue(SeparatorBrushProperty, value);
        }

        public double SeparatorLeftMargin
        {
            get => GetValue(SeparatorLeftMarginProperty) is double t ? t : 0;
            set => SetValue(SeparatorLeftMarginProperty, value);
        }

        public double SeparatorRightMargin
        {
            get => GetValue(SeparatorRightMarginProperty) is double t ? t : 0;
            set => SetValue(SeparatorRightMarginProperty, value);
        }

        public CornersStyle CornersType
        {
            get => GetValue(CornersTypeProperty) is CornersStyle t ? t : CornersStyle.Automatic;
            set => SetValue(CornersTypeProperty, value);
        }

        public bool Alternate
        {
            // Unlike the other getters this is a direct cast, relying on the registered bool type
            // and default to always yield a bool.
            get => (bool)GetValue(AlternateProperty);
            set => SetValue(AlternateProperty, value);
        }
    }
}
