namespace ViewKit {
	/// <summary>
	/// Mostly color variations
	/// </summary>
	public enum HighlightListItemStyle {
		/// <summary>
		/// Each style has a Small twin placed right after it, keeping the pairs adjacent.
		/// </summary>
		Default,
		DefaultSmall,
		Status,
		StatusSmall,
		NoArrow,
		NoArrowSmall
	}
}
