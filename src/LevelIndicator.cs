/*
 * Shows a level, such as a rating, as a row of items, each marked filled or empty, and can switch
 * to a selection colour when it sits in a selected ListView row. Changes to Minimum, Maximum or
 * Value call Update, which rebuilds StarsCollection. ItemsSource is the default view over that
 * collection, so the generated items follow it. On Load the control looks for an enclosing
 * ListView and, only if ListSelectionColor is set, listens to its selection changes to refresh
 * UseListSelectionColor. Unload detaches that listener again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Collections.ObjectModel;
using BetterDP;

namespace ViewKit
{
	public class LevelIndicator : ItemsControl, IControl
	{
		static LevelIndicator()
		{
			// Appearance is shared with ViewKit.Appearance through AddOwner rather than registered
			// anew, so this control uses the same property identity as NamedImage, Page and
			// ProgressBar.
			AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(LevelIndicator));
			BetterDP.DP.InitializeProperties(typeof(LevelIndicator));
			// Makes WPF look up the default style keyed by this type instead of the ItemsControl
			// one.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(LevelIndicator), new FrameworkPropertyMetadata(typeof(LevelIndicator)));
		}

		public VisualAppearance Appearance
		{
			get { return (VisualAppearance)GetValue(AppearanceProperty); }
			set { SetValue(AppearanceProperty, value); }
		}
		public static readonly DependencyProperty AppearanceProperty;

		/// <summary>
		/// Running counter used while Update builds items; it is also compared with Value to decide
		/// whether a rebuild can be skipped.
		/// </summary>
		private int InternalValue = -1;

		/// <summary>
		/// Kept together with ListViewSelectionHandler so OnUnload can remove exactly the handler
		/// it added from the same ListView.
		/// </summary>
		private ListView EnclosingListView { get; set; } = null;

		private SelectionChangedEventHandler ListViewSelectionHandler { get; set; } = null;

        public LevelIndicator()
        {
            Loaded += OnLoad;
            Unloaded += OnUnload;
            StarsCollection = new ObservableCollection<LevelDataItem>();
			// A view over an observable collection, so Clear and Add in Update reach the generated
			// items without resetting ItemsSource.
			ItemsSource = CollectionViewSource.GetDefaultView(StarsCollection);
		}

		private void OnLoad(object sender, RoutedEventArgs e)
		{
			// Items are otherwise built only when Minimum, Maximum or Value changes, so the
			// defaults or an unchanged Value are built here once.
			if (StarsCollection.Count == 0)
			{
				Update();
			}
			ListView listView = this.GetVisualAncestor<ListView>();
			if (listView != null && ListSelectionColor != null)
			{
				EnclosingListView = listView;

				// A null DataContext refreshes on every selection change; otherwise only changes
				// that select or deselect this control's own data item trigger Update.
				ListViewSelectionHandler = (o, args) =>
				{
					object dataContext = DataContext;
					if (dataContext == null)
					{
						Update();
						return;
					}
					if (args.AddedItems.Contains(dataContext) || args.RemovedItems.Contains(dataContext))
					{
						Update();
					}
				};
				// Passing true also delivers SelectionChanged events that were already marked
				// handled.
				listView.AddHandler(Selector.SelectionChangedEvent, ListViewSelectionHandler, true);
				// Sets the initial selection state now that EnclosingListView is known.
				Update();
			}
		}

		private void OnUnload(object sender, RoutedEventArgs e)
		{
			ListView enclosingListView = EnclosingListView;
			if (enclosingListView != null)
			{
				SelectionChangedEventHandler selHandler = ListViewSelectionHandler;
				if (selHandler != null)
				{
					enclosingListView.RemoveHandler(Selector.SelectionChangedEvent, selHandler);
				}
			}
			// Both references are cleared so a later Load attaches again to whatever ListView then
			// encloses the control.
			EnclosingListView = null;
			ListViewSelectionHandler = null;
		}

		private void Update()
		{
			// Ends up true only when the enclosing ListView's selected items include this
			// control's DataContext, that is when its own row is selected.
			bool useSelectionColor = false;
			if (ListSelectionColor != null)
			{
				ListView lv = EnclosingListView;
				if (lv != null)
				{
					object dataContext = DataContext;
					if (dataContext != null)
					{
						useSelectionColor = lv.SelectedItems.Contains(dataContext);
					}
				}
			}
			UseListSelectionColor = useSelectionColor;
			// When the collection is taken as current, only the selection colour may have changed,
			// so just a redraw is requested.
			if (StarsCollection.Count == (Maximum - Minimum) && InternalValue == Value)
			{
				InvalidateVisual();
				return;
			}
			// Clamps the range: min is at least 0, max at least Minimum, and val at most max.
			int min = Math.Max(Minimum, 0);
			int max = Math.Max(Maximum, Minimum);
			int val = Math.Min(Value, max);
			StarsCollection.Clear();
			InternalValue = min;
			// With the defaults Minimum 1, Maximum 6 and Value 3, min is 1, max 6 and val 3, so
			// six items are added and the first three (counter 1 to 3, not above 3 + 1 - 1) are
			// filled.
			while (InternalValue <= max)
			{
				StarsCollection.Add(new LevelDataItem()
				{
					Value = InternalValue <= val + min - 1
				});
				InternalValue++;
			}
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			// Properties are matched by name because they are declared through attributes rather
			// than as static fields in this class.
			if (e.Property.Name == "Minimum" || e.Property.Name == "Maximum" || e.Property.Name == "Value")
			{
				Update();
			}
		}

		[BetterDP.DP(DefaultValue = Indicator.Rating)]
		public Indicator IndicatorStyle { get => this.Get<Indicator>(); set => this.Set(value); }
		[BetterDP.DP(DefaultValue = 1)]
		public int Minimum { get => this.Get<int>(); set => this.Set(value); }
		[BetterDP.DP(DefaultValue = 6)]
		public int Maximum { get => this.Get<int>(); set => this.Set(value); }
		[BetterDP.DP(DefaultValue = 3)]
		public int Value { get => this.Get<int>(); set => this.Set(value); }
		[BetterDP.DP]
		public SolidColorBrush ListSelectionColor { get => this.Get<SolidColorBrush>(); set => this.Set(value); }
		[BetterDP.DP]
		private ObservableCollection<LevelDataItem> StarsCollection { get => this.Get<ObservableCollection<LevelDataItem>>(); set => this.Set(value); }
		[BetterDP.DP]
		internal bool UseListSelectionColor { get => this.Get<bool>(); set => this.Set(value); }

		public enum Indicator
		{
			Rating
		}

		/// <summary>
		/// One position in the row; Value is true when the position falls within the level.
		/// </summary>
		private class LevelDataItem
		{
			public bool Value { get; set; }
		}
	}
}
