/*
 * Draws a spinner of twelve rotated lines inside the template's ContentGrid and animates it by
 * cycling their opacities. All indicators share one static DispatcherTimer. StartAnimating adds a
 * weak reference to this instance to a shared list and starts the timer for the first entry.
 * StopAnimating removes the entry and stops the timer once the list is empty. Each tick advances a
 * shared phase and reshades the lines of every live indicator, so all spinners run in step. Inside
 * a ListView, when ListSelectionColor is set at load, it listens for selection changes and strokes
 * with that color while its DataContext is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using BetterDP;

namespace ViewKit
{
	public class IndeterminateProgressIndicator : UserControl, IControl
	{
		public static readonly DependencyProperty AppearanceProperty =
			ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(IndeterminateProgressIndicator));
		public VisualAppearance Appearance
		{
			get => (VisualAppearance)GetValue(AppearanceProperty);
			set => SetValue(AppearanceProperty, value);
		}


		/// <summary>
		/// Filled by OnApplyTemplate with the twelve spinner lines; until then it is empty, and
		/// UpdateDisplay and Animate have nothing to shade.
		/// </summary>
		private List<Line> Lines = new List<Line>();

        #region Size Dependency Property

        [DP]
        public Double Size
        {
            get => this.Get<Double>();
            set => this.Set(value);
        }

        #endregion


        #region Color Dependency Property

        [DP]
        public SolidColorBrush Color
        {
            get => this.Get<SolidColorBrush>();
            set => this.Set(value);
        }

        #endregion


        #region ListSelectionColor Dependency Property

        /// <summary>
        /// A color to be used when the indicator is within a ListBoxItem which is selected in it's
        /// containing ListBox. If null it will not change color that way.
        /// </summary>
        [DP]
        public SolidColorBrush ListSelectionColor
        {
            get => this.Get<SolidColorBrush>();
            set => this.Set(value);
        }
        #endregion


        #region VisibleWhenStopped Dependency Property

        [DP]
        public Boolean VisibleWhenStopped
        {
            get => this.Get<Boolean>();
            set => this.Set(value);
        }

        #endregion


        #region Animating Dependency Property

        [DP]
        public Boolean Animating
        {
            get => this.Get<Boolean>();
            set => this.Set(value);
        }

        #endregion


        #region AnimationPaused Dependency Property

        [DP]
        public Boolean AnimationPaused
        {
            get => this.Get<Boolean>();
            set => this.Set(value);
        }

        #endregion


        static IndeterminateProgressIndicator()
		{
            DP.InitializeProperties(typeof(IndeterminateProgressIndicator));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(IndeterminateProgressIndicator), new FrameworkPropertyMetadata(typeof(IndeterminateProgressIndicator)));

			// 83 ms per tick over a 12-step cycle gives 996 ms per full cycle, about one
			// revolution a second.
			AnimationTimer.Interval = TimeSpan.FromMilliseconds(83.0);
			// Hooked up once for the type, because the timer and its handler are static and shared
			// by all instances.
			AnimationTimer.Tick += Animate;
		}

		public IndeterminateProgressIndicator()
        {
            Loaded += OnLoad;
            Unloaded += OnUnload;
        }

        private ListView EnclosingListView { get; set; }

        private System.Windows.Controls.SelectionChangedEventHandler ListViewSelectionHandler { get; set; }

        /// <summary>
        /// Selection tracking is set up only when a ListView ancestor exists and ListSelectionColor
        /// is already non-null at load time. Setting the color later adds no handler until the next
        /// Loaded.
        /// </summary>
        void OnLoad(object sender, RoutedEventArgs e)
        {
            var listView = this.GetVisualAncestor<ListView>();
            if ((listView != null) && (ListSelectionColor != null))
            {
                EnclosingListView = listView;

                // We want this class to update in event of selection change only if the change has to do with our list item and color is provided.
                // Maybe it would be better to just always get the call, but it is just one so we don't worry for now.
                ListViewSelectionHandler = (o, targs) =>
                  {
                        // While this isn't elegant (some lookups twice), it gets the job done, and I don't have to learn UI In Depth
                        // which is what the "right way" would require of me.
                        if (DataContext == null)
                      {
                          // With no DataContext it cannot tell which item changed, so every
                          // selection change refreshes it; otherwise only changes that add or
                          // remove its own item do.
                          UpdateDisplay();
                      }
                      else if (targs.AddedItems.Contains(DataContext) || targs.RemovedItems.Contains(DataContext))
                      {
                          UpdateDisplay();
                      }
                  };
                // Passing true makes the handler run even for selection events that other
                // listeners already marked handled. The delegate is stored so OnUnload can remove
                // this exact instance.
                listView.AddHandler(System.Windows.Controls.Primitives.Selector.SelectionChangedEvent, ListViewSelectionHandler, true);
                // Applies the selection color at once if the item is already selected at load.
                UpdateDisplay();
            }
        }
        /// <summary>
        /// Detaches from the ListView and clears both references, so an unloaded indicator stops
        /// reacting to selection; a later Loaded sets them up again.
        /// </summary>
        void OnUnload(object sender, RoutedEventArgs e)
        {
            var listView = EnclosingListView;
            if (listView != null)
            {
                var handler = ListViewSelectionHandler;
                if (handler != null)
                {
                    listView.RemoveHandler(System.Windows.Controls.Primitives.Selector.SelectionChangedEvent, handler);
                }
            }

            EnclosingListView = null;
            ListViewSelectionHandler = null;
        }

        private static readonly DispatcherTimer AnimationTimer = new DispatcherTimer();
		private static uint AnimationPhase; // = 0
		/// <summary>
		/// Weak references let an indicator that is referenced nowhere else be collected while
		/// still registered here; Animate prunes such dead entries.
		/// </summary>
		private static readonly List<WeakReference> AnimatedObjects = new List<WeakReference>();

		private static void Animate(object sender, EventArgs e)
		{
			// The phase advances first, wrapping from 11 back to 0.
			AnimationPhase = (AnimationPhase + 1) % 12;

			// Entries of indicators that were collected while animating are dropped, and the timer
			// stops once none is left.
			AnimatedObjects.RemoveAll(weak => !weak.IsAlive);
			if (AnimatedObjects.Count == 0)
			{
				AnimationTimer.Stop();
				AnimationPhase = 0;
				return;
			}

			foreach (var weakReference in AnimatedObjects)
			{
				if (weakReference.Target is IndeterminateProgressIndicator ipi)
				{
					uint localPhase = AnimationPhase;
					foreach (var line in ipi.Lines)
					{
						// Line i gets step (phase + i) % 12, so the brightest line moves one
						// position per tick. Opacity is 1 - sqrt(step) × 0.25: step 0 gives 1.0,
						// step 4 gives 0.5, step 9 gives 0.25 and step 11 gives about 0.17.
						line.Opacity = 1.0 - Math.Sqrt(localPhase++ % 12) * 0.25;
					}
				}
			}
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);

			// Visual properties only redraw. Animating and AnimationPaused also register or
			// unregister with the shared timer before redrawing.
			if (e.Property.Name == nameof(Appearance) ||
				e.Property.Name == nameof(Size) ||
				e.Property.Name == nameof(Color) ||
				e.Property.Name == nameof(VisibleWhenStopped))
			{
			    UpdateDisplay();
			}
			else if (e.Property.Name == nameof(Animating) ||
			         e.Property.Name == nameof(AnimationPaused))
			{
			    UpdateAnimationState();
			}
		}

		private void UpdateAnimationState()
		{
			// Pausing removes the indicator from the timer but leaves Animating true, so
			// UpdateDisplay keeps it visible with its lines frozen at their last opacities.
			if (Animating && !AnimationPaused)
			{
				StartAnimating();
			}
			else
			{
				StopAnimating();
			}

			UpdateDisplay();
		}

        private void UpdateDisplay()
        {
            var color = Color;

            var listView = EnclosingListView;
            if (listView != null)
            {
                var dataContext = DataContext;
                if (dataContext != null)
                {
                    var selectionColor = ListSelectionColor;
                    // The selection color wins only when this indicator's DataContext is among the
                    // ListView's selected items. Without EnclosingListView (no ListView, or no
                    // selection color at load), Color is used.
                    if ((selectionColor != null) && listView.SelectedItems.Contains(dataContext))
                    {
                        color = selectionColor;
                    }
                }
            }


            foreach (var line in Lines)
			{
				line.Stroke = color;
				// Geometry scales with Size. For Size 20 the thickness is 1.6, and the line runs
				// from X 14.4 to 18.4 at Y 0.8: a short stroke at the far end, which each line's
				// own RotateTransform turns into position.
				line.StrokeThickness = Size * 0.08;
				line.X1 = Size / 5.0 * 4.0 - line.StrokeThickness;
				line.Y1 = line.StrokeThickness / 2.0;
				line.X2 = Size - line.StrokeThickness;
				line.Y2 = line.StrokeThickness / 2.0;
			}
			// Hidden rather than Collapsed keeps the indicator's layout space while it is stopped
			// and not set to stay visible.
			Visibility = (!Animating && !VisibleWhenStopped)
				? Visibility.Hidden
				: Visibility.Visible;
		}

		private void StartAnimating()
		{
			// Matching on Target stops the same indicator from being added twice, so a repeated
			// start does nothing.
			var objects = AnimatedObjects.FindAll(weak => weak.Target == this);
			if (objects.Any())
			{ // Already animating.
				return;
			}

			AnimatedObjects.Add(new WeakReference(this));

			// The first registered indicator resets the phase to 0 and starts the shared timer;
			// later ones join the cycle already running.
			if (AnimatedObjects.Count == 1)
			{
				AnimationPhase = 0;
				AnimationTimer.Start();
			}
		}

		private void StopAnimating()
		{
			// RemoveAll returns how many entries referred to this instance. Zero means it was
			// never registered, and the timer is left alone.
			uint count = (uint)AnimatedObjects.RemoveAll(weak => weak.Target == this);
			if (count == 0)
			{ // Was not animating
				return;
			}

			// The last indicator to leave stops the timer and resets the phase.
			if (AnimatedObjects.Count == 0)
			{
				AnimationTimer.Stop();
				AnimationPhase = 0;
			}
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			if (GetTemplateChild("ContentGrid") is Grid contentGrid)
			{
				// Clearing both the grid and Lines first means a reapplied template rebuilds
				// exactly twelve lines instead of adding more.
				contentGrid.Children.Clear();

				Lines.Clear();

				for (int i = 0; i < 12; i += 1)
				{
					// Line i is rotated by 270 - 30·i degrees, so the twelve lines at 30° steps
					// cover the full circle. The starting opacity uses the same formula as Animate
					// at phase 0, so a freshly built spinner matches that frame.
					var line = new Line
					{
						StrokeStartLineCap = PenLineCap.Round,
						StrokeEndLineCap = PenLineCap.Round,
						HorizontalAlignment = HorizontalAlignment.Center,
						VerticalAlignment = VerticalAlignment.Center,
						RenderTransformOrigin = new Point(0.5, 0.5),
						RenderTransform = new RotateTransform(270 + 30 * -i),
						Opacity = 1.0 - Math.Sqrt(i) * 0.25
					};
					Lines.Add(line);
					contentGrid.Children.Add(line);
				}

				// Applies Color, Size and the selection state to the new lines.
				UpdateDisplay();
			}
		}
	}
}
