using ViewKit;


namespace ViewKit {
	/// <summary>
	/// items and cells, like table-row-likes or pure calculation data in viewmodels are `IDisplayable`.
	/// </summary>
	public interface IDisplayable {
		/// <summary>
		/// Content text, but styled slightly different and should not be used flatly for instance for accessibility purposes.
		/// </summary>
		string Title { get; set; }

		/// <summary>
		/// auxilliary text displayed below the title.
		/// </summary>
		string Subtitle { get; set; }

		/// <summary>
		/// symbol to present on an item. Alignment depends on control view.
		/// </summary>
		UISymbol Icon { get; set; }

		/// <summary>
		/// A symbol to present as a selected one on an item. Alignment depends on control view. Leave empty to inherit `Icon` in selected state.
		/// </summary>
		UISymbol SelectedIcon { get; set; }

		/// <summary>
		/// Information icon, often representing disclosure or other option.
		/// </summary>
		UISymbol AccessoryIcon { get; set; }

		/// <summary>
		/// Additional info (eg. 123 items) displayed in a document list
		/// </summary>
		string AccessoryText { get; set; }

		/// <summary>
		/// visualization indicating item's status. Status can be considered after titles.
		/// </summary>
		DisplayableStatus? Status { get; set; }
	}
}
