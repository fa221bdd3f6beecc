/*
 * A TreeView that clips its window's adorner layer to its bounds plus two offsets, and lets
 * listeners veto selection that follows keyboard focus. The clip is rebuilt on resize, visibility
 * change or offset change. Before focus moves from another element onto an unselected
 * TreeViewItem, the bubbling ShouldSelectItem event is raised with AllowSelectionChange set to
 * true. If a handler clears that flag, the preview focus event is marked handled, which cancels
 * the focus move.
 */
using System;
using System.Windows;
using BetterDP;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace ViewKit
{
	public class AdornedTreeView : TreeView
	{
		/// <summary>
		/// Carries the item about to gain focus. Handlers set AllowSelectionChange to false to
		/// block the move.
		/// </summary>
		public class ShouldSelectItemEventArgs : RoutedEventArgs
		{
			public ShouldSelectItemEventArgs() { }
			public ShouldSelectItemEventArgs(RoutedEvent routedEvent) : base(routedEvent) { }
			public ShouldSelectItemEventArgs(RoutedEvent routedEvent, Object source) : base(routedEvent, source) { }

			public TreeViewItem TreeViewItem { get; set; }
			public Boolean AllowSelectionChange { get; set; }
		}
		public delegate void ShouldSelectItemEventHandler(Object sender, ShouldSelectItemEventArgs e);
		public static readonly RoutedEvent ShouldSelectItemEvent = EventManager.RegisterRoutedEvent("ShouldSelectItem", RoutingStrategy.Bubble, typeof(ShouldSelectItemEventHandler), typeof(AdornedTreeView));
		/// <summary>
		/// Handlers attach as plain RoutedEventHandler, so they must cast the arguments to
		/// ShouldSelectItemEventArgs to read the item or clear the flag.
		/// </summary>
		public event RoutedEventHandler ShouldSelectItem
		{
			add
			{
				this.AddHandler(ShouldSelectItemEvent, value);
			}
			remove
			{
				this.RemoveHandler(ShouldSelectItemEvent, value);
			}
		}

		static AdornedTreeView()
		{
			BetterDP.DP.InitializeProperties(typeof(AdornedTreeView));
		}

		public AdornedTreeView()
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

			if (adornerLayer != null)
			{
				Point point = this.TransformToAncestor(this.RootVisual()).Transform(new Point(0, 0));
				// The control's rectangle grows by each offset on both sides: a horizontal offset
				// of 5 adds 10 to the width.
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

		protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnPreviewGotKeyboardFocus(e);

			// Focus arriving with no previously focused element is let through without asking
			// listeners.
			if (e.OldFocus == null)
			{
				return;
			}

			TreeViewItem treeViewItem = e.NewFocus as TreeViewItem;
			// Only a move onto a TreeViewItem that is not yet selected is open to a veto.
			if (treeViewItem == null || treeViewItem.IsSelected)
				return;
			ShouldSelectItemEventArgs args = new ShouldSelectItemEventArgs(ShouldSelectItemEvent)
			{
				TreeViewItem = treeViewItem,
				AllowSelectionChange = true
			};
			this.RaiseEvent(args);
			// A handler that only marks the args handled stops bubbling, but it does not block the
			// change. Only a false flag does that.
			if (!args.AllowSelectionChange)
				e.Handled = true;
		}
	}
}
