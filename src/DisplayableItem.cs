/*
 * Holds display data for one item: title, subtitle, three icons, accessory text, an optional
 * status and the object of type T it stands for. Each value is a dependency property read and
 * written through this.Get and this.Set, and the closed generic type is passed once to
 * DP.InitializeProperties.
 */
using System.Windows;
using BetterDP;

namespace ViewKit {
	public class DisplayableItem<T> : DependencyObject, IDisplayable where T : class {

		static DisplayableItem () {
			DP.InitializeProperties (typeof (DisplayableItem<T>));
		}

		public DisplayableItem (string title, string subtitle, UISymbol icon, UISymbol selectedIcon, UISymbol accessoryIcon, T representedObject) {
			Title = title;
			Subtitle = subtitle;
			Icon = icon;
			SelectedIcon = selectedIcon;
			AccessoryIcon = accessoryIcon;
			RepresentedObject = representedObject;
		}

		/// <summary>
		/// The shorter constructors all pass through the full one and leave the parts they omit
		/// null; no constructor sets AccessoryText or Status.
		/// </summary>
		public DisplayableItem (string title) : this (title, null, null, null, null, null) {}

		public DisplayableItem (string title, string subtitle) : this (title, subtitle, null, null, null, null) {}

		public DisplayableItem (string title, UISymbol icon) : this (title, null, icon, null, null, null) {}

		public DisplayableItem (string title, string subtitle, UISymbol icon) : this (title, subtitle, icon, null, null, null) {}

		/// <summary>
		/// This overload takes an accessory icon and an object but leaves SelectedIcon null.
		/// </summary>
		public DisplayableItem (string title, string subtitle, UISymbol icon, UISymbol accessoryIcon, T representedObject) : this (title, subtitle, icon, null, accessoryIcon, representedObject) {}

		[DP (DefaultValue = "")]
		public string Title { get { return this.Get<string> (); } set { this.Set (value); } }

		[DP]
		public string Subtitle { get { return this.Get<string> (); } set { this.Set (value); } }

		[DP]
		public UISymbol Icon { get { return this.Get<UISymbol> (); } set { this.Set (value); } }

		[DP]
		public UISymbol SelectedIcon { get { return this.Get<UISymbol> (); } set { this.Set (value); } }

		[DP]
		public UISymbol AccessoryIcon { get { return this.Get<UISymbol> (); } set { this.Set (value); } }

		[DP]
		public string AccessoryText { get { return this.Get<string> (); } set { this.Set (value); } }

		/// <summary>
		/// Status is nullable with a null default, so "no status" differs from every
		/// DisplayableStatus value.
		/// </summary>
		[DP (DefaultValue = null)]
		public DisplayableStatus? Status { get { return this.Get<DisplayableStatus?> (); } set { this.Set (value); } }

		[DP]
		public T RepresentedObject { get { return this.Get<T> (); } set { this.Set (value); } }
	}
}
