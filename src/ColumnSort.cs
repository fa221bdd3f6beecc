/*
 * Adds click-to-sort to a ListView showing a GridView through attached properties. Command or
 * AutoSort on the list hooks a Button.ClickEvent handler, each GridViewColumn names a Property or
 * Comparer, and each column header keeps its current Direction. On a header click the direction
 * flips and other headers are cleared. Then either the command gets a ColumnInfo, or, with
 * AutoSort, the items are sorted by comparer or by the property.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace ViewKit {
	/// <summary>
	/// http://stackoverflow.com/questions/591811/sortable-listview-in-wpf-using-mvvm-where-does-the-sorting-logic-go
	/// https://code.msdn.microsoft.com/windowsdesktop/Fully-Featured-MVVM-Compatible-cfc5741e
	/// </summary>
	public class ColumnSort {

		public static ICommand GetCommand (DependencyObject obj) {
			return obj.GetValue (CommandProperty) as ICommand;
		}

		public static void SetCommand (DependencyObject obj, ICommand value) {
			obj.SetValue (CommandProperty, value);
		}

		/// <summary>
		/// This callback toggles the handler only while AutoSort is off, and the AutoSort callback
		/// only while Command is null, so with both set the list holds one handler. Column headers
		/// are buttons, so their clicks bubble up to the list as Button.ClickEvent.
		/// </summary>
		public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached ("Command", typeof (ICommand), typeof (ColumnSort), new PropertyMetadata (null, new PropertyChangedCallback ((DependencyObject o, DependencyPropertyChangedEventArgs e) => {
			var listView = o as ItemsControl;
			if (listView != null && !GetAutoSort (listView)) {
				if (e.OldValue != null && e.NewValue == null) {
					listView.RemoveHandler (Button.ClickEvent, new RoutedEventHandler (OnColumnHeaderClick));
				} else if (e.OldValue == null && e.NewValue != null) {
					listView.AddHandler (Button.ClickEvent, new RoutedEventHandler (OnColumnHeaderClick));
				}
			}
		})));

		public static bool GetAutoSort (DependencyObject obj) {
			return (bool)obj.GetValue (AutoSortProperty);
		}

		public static void SetAutoSort (DependencyObject obj, bool value) {
			obj.SetValue (AutoSortProperty, value);
		}

		/// <summary>
		/// Mirrors the Command callback, adding the handler on a false-to-true change and removing
		/// it on true-to-false.
		/// </summary>
		public static readonly DependencyProperty AutoSortProperty = DependencyProperty.RegisterAttached ("AutoSort", typeof (bool), typeof (ColumnSort), new PropertyMetadata (false, new PropertyChangedCallback ((DependencyObject o, DependencyPropertyChangedEventArgs e) => {
			var listView = o as ItemsControl;
			if (listView != null && GetCommand (listView) == null) {
				if ((bool)e.OldValue && !(bool)e.NewValue) {
					listView.RemoveHandler (Button.ClickEvent, new RoutedEventHandler (OnColumnHeaderClick));
				} else if (!(bool)e.OldValue && (bool)e.NewValue) {
					listView.AddHandler (Button.ClickEvent, new RoutedEventHandler (OnColumnHeaderClick));
				}
			}
		})));

		public static string GetProperty (DependencyObject obj) {
			return obj.GetValue (PropertyProperty) as string;
		}

		public static void SetProperty (DependencyObject obj, string value) {
			obj.SetValue (PropertyProperty, value);
		}

		public static readonly DependencyProperty PropertyProperty = DependencyProperty.RegisterAttached ("Property", typeof (string), typeof (ColumnSort), new PropertyMetadata (null));

		public static ListSortDirection? GetDirection (DependencyObject obj) {
			return (ListSortDirection?)obj.GetValue (DirectionProperty);
		}

		public static void SetDirection (DependencyObject obj, ListSortDirection? value) {
			obj.SetValue (DirectionProperty, value);
		}

		public static readonly DependencyProperty DirectionProperty = DependencyProperty.RegisterAttached ("Direction", typeof (ListSortDirection?), typeof (ColumnSort), new PropertyMetadata (null));

		public static IComparer GetComparer (DependencyObject obj) {
			return (IComparer)obj.GetValue (ComparerProperty);
		}

		public static void SetComparer (DependencyObject obj, IComparer value) {
			obj.SetValue (ComparerProperty, value);
		}

		public static readonly DependencyProperty ComparerProperty = DependencyProperty.RegisterAttached ("Comparer", typeof (IComparer), typeof (ColumnSort), new PropertyMetadata (null));

		/// <summary>
		/// Direction is set just before the comparer becomes the view's CustomSort, so Compare must
		/// apply the order itself.
		/// </summary>
		public abstract class CustomComparer : IComparer {
			public abstract int Compare (object x, object y);
			public ListSortDirection Direction { get; set; }
		}

		/// <summary>
		/// Clicks are ignored when they are not on a column header, when the column has neither
		/// comparer nor property, or when the header lies outside a ListView whose View is a
		/// GridView.
		/// </summary>
		static void OnColumnHeaderClick (object sender, RoutedEventArgs e) {
			var header = e.OriginalSource as GridViewColumnHeader;
			if (header == null) {
				return;
			}
			var column = header.Column;
			if (column == null) {
				return;
			}
			var comparer = GetComparer (column);
			var property = GetProperty (column);
			if (comparer == null && (property == null || property.Length == 0)) {
				return;
			}
			var listView = header.GetVisualAncestor<ListView> ();
			if (listView == null) {
				return;
			}
			if (!(listView.View is GridView)) {
				return;
			}
			// Ascending flips to Descending; Descending or no direction yet, as on a first click,
			// gives Ascending.
			var direction = GetDirection (header) == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
			// Clearing every header under the same parent leaves only the clicked one marked as
			// sorted.
			var parent = VisualTreeHelper.GetParent (header);
			if (parent != null) {
				foreach (var gvch in parent.GetVisualChildren<GridViewColumnHeader> ()) {
					SetDirection (gvch, null);
				}
			}
			SetDirection (header, direction);
			// A command takes over entirely, and AutoSort is used only when no command is set.
			var command = GetCommand (listView);
			if (command != null) {
				if (command.CanExecute (new ColumnInfo (listView, column, header, direction))) {
					command.Execute (new ColumnInfo (listView, column, header, direction));
				}
			} else if (GetAutoSort (listView)) {
				// Clearing first makes a property sort replace the previous column's sort rather
				// than add to it.
				listView.Items.SortDescriptions.Clear ();
				// The view of the items: ItemsSource itself when it is a view, else the default view
				// of a list source.
				var view = CollectionViewSource.GetDefaultView (listView.ItemsSource) as ListCollectionView;
				if (view != null) {
					// A custom comparer applies when the items have a ListCollectionView, and a plain
					// comparer (reversed for Descending) on a column without a property name;
					// otherwise the property name is used.
					var custom = comparer as CustomComparer;
					if (custom != null) {
						custom.Direction = direction;
						view.CustomSort = custom;
						return;
					}
					if (comparer != null && (property == null || property.Length == 0)) {
						// Descending swaps the arguments, so an item the comparer puts first now
						// goes last.
						view.CustomSort = direction == ListSortDirection.Ascending ? comparer : System.Collections.Generic.Comparer<object>.Create ((x, y) => comparer.Compare (y, x));
						return;
					}
				}
				// This is reached when there is no ListCollectionView or neither comparer case
				// applied.
				if (property != null && property.Length > 0) {
					listView.Items.SortDescriptions.Add (new SortDescription (property, direction));
				}
			}
		}

		/// <summary>
		/// Passed to the Command's CanExecute and Execute with the list, the clicked column and
		/// header, and the new direction.
		/// </summary>
		public class ColumnInfo {

			public ColumnInfo (ListView view, GridViewColumn column, GridViewColumnHeader header, ListSortDirection direction) {
				View = view;
				Column = column;
				Header = header;
				Direction = direction;
			}

			public ListView View { get; set; }
			public GridViewColumn Column { get; set; }
			public GridViewColumnHeader Header { get; set; }
			public ListSortDirection Direction { get; set; }
		}
	}
}
