using ViewKit;

namespace ViewKit {
	/// <summary>
	/// Items in data sources - such as lists, tables, collection views etc - can impose their visual state on the user. In a single- and multiple-selecting contexts, this is done by highlighting one or many items, respectively. This contrasts item's regular state. Selected state should be reflected in a `IDisplayable.Icon`.
	/// </summary>
	public interface SelectableItem {
		/// <summary>
		/// When this is true, the item should show its selected icon, or its regular Icon if none
		/// is set.
		/// </summary>
		bool IsSelected { get; set; }
	}
}
