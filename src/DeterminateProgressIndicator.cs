/*
 * Draws a ring-shaped progress gauge by bending two template arcs, one sized by Value and a
 * background one sized by Maximum. Each property change and each template application reruns the
 * same geometry update, which does nothing until the named template parts exist.
 */
using System;

using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Controls;
using BetterDP;

namespace ViewKit
{
    #region DeterminateProgressIndicator
    public class DeterminateProgressIndicator : UserControl, IControl
    {
        public static readonly DependencyProperty AppearanceProperty;

        static DeterminateProgressIndicator()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(DeterminateProgressIndicator));
            DP.InitializeProperties(typeof(DeterminateProgressIndicator));

            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DeterminateProgressIndicator),
                new FrameworkPropertyMetadata(typeof(DeterminateProgressIndicator)));
        }
        public DeterminateProgressIndicator()
        {
            // Before a template is applied GetTemplateChild finds nothing, so this call draws
            // nothing and OnApplyTemplate does the first real drawing.
            Update();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            Update();
        }

        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }


        [DP]
        public int Radius { get => this.Get<int>(); set => this.Set(value); }

        [DP]
        public int StrokeThickness { get => this.Get<int>(); set => this.Set(value); }

        [DP]
        public Brush Color { get => this.Get<Brush>(); set => this.Set(value); }

        [DP]
        public Brush BackgroundColor { get => this.Get<Brush>(); set => this.Set(value); }

        [DP(DefaultValue = 0d)]
        public double Value { get => this.Get<double>(); set => this.Set(value); }

        [DP(DefaultValue = 100d)]
        public double Maximum { get => this.Get<double>(); set => this.Set(value); }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            Update();
        }

        private void Update()
        {
            // update progress
            if (GetTemplateChild("_Path") is Path path)
            {
                // An arc is only updated when its path, figure and segment are all found, so a
                // template may leave out either arc.
                if (GetTemplateChild("_PathFigure") is PathFigure pathFigure)
                    if (GetTemplateChild("_ArcSegment") is ArcSegment arcSegment)
                        Update(path, pathFigure, arcSegment, Value);
            }
            if (GetTemplateChild("_BackgroundPath") is Path backgroundPath)
            {
                if (GetTemplateChild("_BackgroundPathFigure") is PathFigure backgroundPathfigure)
                    if (GetTemplateChild("_BackgroundArcSegment") is ArcSegment backgroundArcSegment)
                        Update(backgroundPath, backgroundPathfigure, backgroundArcSegment, Maximum);

            }

        }

        private void Update(Path path, PathFigure pathFigure, ArcSegment arcSegment, double value)
        {
            // Example with Radius 10 and Maximum 100: Value 25 gives angle 90 and alpha 0, so dx
            // is 10, dy is 0 and the arc ends at (30, 20), a quarter of the way round from the
            // start point (20, 10).
            var angle = value / Maximum * 360;
            // Converts degrees to radians after turning by -90, so angle 0 points straight up from
            // the centre at (2R, 2R).
            var alpha = 0.017453292519943295 * (angle - 90);

            var dx = Radius * Math.Cos(alpha);
            var dy = Radius * Math.Sin(alpha);

            var figureStartOffset = new Point(Radius * 2, Radius);
            var secondArcOffset = new Point(dx + Radius * 2, dy + Radius * 2); //rotate sector to 90 degrees to clock side and add Radius due to shape has width==radius and height==radius

            //also set figure to have same width/height as getmetry.bounds
            path.Width = Radius * 4;
            path.Height = Radius * 4;

            path.Margin = new Thickness(0, 0, 0, 0);
            pathFigure.StartPoint = figureStartOffset;
            // At 0 or 360 degrees the end point rounds to the start point, and an arc between
            // identical points draws nothing, so X is shifted by 0.01 to keep a near-full ring.
            if ((figureStartOffset.X == Math.Round(secondArcOffset.X)) && (figureStartOffset.Y == Math.Round(secondArcOffset.Y)))
            {
                //when these points are too equal, arc cannot be arc, so it move a little bit
                secondArcOffset.X -= 0.01;
            }
            arcSegment.Point = secondArcOffset;
            arcSegment.Size = new Size(Radius, Radius);
            // Needed once the sweep passes half the circle, otherwise the short way round would be
            // drawn.
            arcSegment.IsLargeArc = angle > 180;
        }
    }
    #endregion
}
