/*
 * A ListView that clips its window's adorner layer to its own bounds, widened on each side by two
 * offset properties. The clip is recomputed on resize, on visibility change and when either offset
 * changes, by mapping the control's top-left corner into root-visual coordinates.
 */
using System;
using System.Windows;
using BetterDP;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace ViewKit
{
	public class AdornedListView : ListView
	{
		static AdornedListView()
		{
			BetterDP.DP.InitializeProperties(typeof(AdornedListView));
		}

		public AdornedListView()
		{
			this.SizeChanged += UpdateClip;
			this.IsVisibleChanged += delegate
			{
				UpdateClip(null, EventArgs.Empty);
			};
		}

		private void UpdateClip(object sender, EventArgs args) 
		{
			AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this);

			// GetAdornerLayer yields null when no adorner layer exists above this control, and
			// then nothing is clipped.
			if (adornerLayer != null)
			{
				Point point = this.TransformToAncestor(this.RootVisual()).Transform(new Point(0, 0));
				// Example: at root position (10,20), size 100x50, with offsets 4 and 2, the clip
				// is (6,18) sized 108x54.
				Rect clipRect = new Rect(point.X - HorizontalAdornerOffset, point.Y - VerticalAdornerOffset, this.ActualWidth + HorizontalAdornerOffset * 2, this.ActualHeight + VerticalAdornerOffset * 2);

				adornerLayer.Clip = new RectangleGeometry(clipRect);
			}
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);

			if (e.Property.Name == "HorizontalAdornerOffset" ||
			    e.Property.Name == "VerticalAdornerOffset")
			{
				UpdateClip(null, EventArgs.Empty);
			}
		}

		[BetterDP.DP]
		public double HorizontalAdornerOffset
		{
			get => this.Get<double>();
			set => this.Set(value);
		}

		[BetterDP.DP]
		public double VerticalAdornerOffset
		{
			get => this.Get<double>();
			set => this.Set(value);
		}
	}
}
