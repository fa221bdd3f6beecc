/*
 * Holds a button's title, optional tooltip and command as dependency properties that read and
 * write through this.Get and this.Set, with the type passed once to DP.InitializeProperties.
 */
using System;
using System.Windows;
using BetterDP;

namespace ViewKit {
	public class ButtonInfo : DependencyObject {

		static ButtonInfo () {
			DP.InitializeProperties (typeof (ButtonInfo));
		}

		public ButtonInfo (string title, RelayCommand action) : this (title, null, action) {}

		public ButtonInfo (string title, string tooltip, RelayCommand action) {
			Title = title;
			Tooltip = tooltip;
			Action = action;
		}

		[DP]
		public string Title { get { return this.Get<string> (); } set { this.Set (value); } }

		[DP]
		public string Tooltip { get { return this.Get<string> (); } set { this.Set (value); } }

		[DP]
		public RelayCommand Action { get { return this.Get<RelayCommand> (); } set { this.Set (value); } }
	}
}
