namespace ViewKit {
	/// <summary>
	/// Standard controls have one size. Small controls are visually smaller.
	/// </summary>
	public enum ControlSize {
		/// <summary>
		/// Normal is the zero value, so an unset size field means the standard size.
		/// </summary>
		Normal,
		Small
	}
}
