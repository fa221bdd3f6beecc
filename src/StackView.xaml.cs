/*
 * A user control that lays out user controls in a single row or column of its Grid, one equal
 * star-sized cell per view. Every view but the first gets Spacing as a leading margin. The Views
 * list mirrors what the Grid holds, so a change to Orientation or Spacing can rebuild the whole
 * layout with the same views in the same order.
 */
using System.Collections.Generic;
using System.Windows;
using BetterDP;
using System.Windows.Controls;

namespace ViewKit
{
	public partial class StackView : UserControl
	{
		static StackView()
		{
			BetterDP.DP.InitializeProperties(typeof(StackView));
		}

		public enum StackViewOrientation { Horizontal, Vertical }

		/// <summary>
		/// Holds the views in insertion order. Its count also gives the cell index for the next
		/// view.
		/// </summary>
		private readonly List<UserControl> Views = new List<UserControl>();

		public StackView()
		{
			InitializeComponent();
		}

		public void SetViews(IEnumerable<UserControl> views)
		{
			Clear();

			foreach (var view in views)
			{
				AddView(view);
			}
		}

		public void Clear()
		{
			Grid.Children.Clear();
			Grid.ColumnDefinitions.Clear();
			Grid.RowDefinitions.Clear();
			Views.Clear();
		}

		public void AddView(UserControl view)
		{
			var presenter = new ContentPresenter()
			{
				Content = view,
			};

			// The first view gets no margin, so spacing only appears between neighbours.
			if (Views.Count > 0)
			{
				if (Orientation == StackViewOrientation.Horizontal)
				{
					presenter.Margin = new Thickness(Spacing, 0, 0, 0);
				}
				else
				{
					presenter.Margin = new Thickness(0, Spacing, 0, 0);
				}
			}

			if (Orientation == StackViewOrientation.Horizontal)
			{
				Grid.ColumnDefinitions.Add(new ColumnDefinition());
				// The count taken before the add is the new cell's index: the third view lands in
				// column 2.
				Grid.SetColumn(presenter, Views.Count);
			}
			else
			{
				Grid.RowDefinitions.Add(new RowDefinition());
				Grid.SetRow(presenter, Views.Count);
			}

			Grid.Children.Add(presenter);

			Views.Add(view);
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);

			if (e.Property.Name == "Orientation" ||
			    e.Property.Name == "Spacing")
			{
				Refresh();
			}
		}

		private void Refresh()
		{
			// A copy is needed because Clear empties Views before SetViews re-adds its contents.
			var views = new List<UserControl>(Views);

			Clear();
			SetViews(views);
		}

		[BetterDP.DP(DefaultValue = StackViewOrientation.Horizontal)]
		public StackViewOrientation Orientation
		{
			get => this.Get<StackViewOrientation>();
			set => this.Set(value);
		}

		[BetterDP.DP(DefaultValue = 8.0)]
		public double Spacing
		{
			get => this.Get<double>();
			set => this.Set(value);
		}
	}
}
