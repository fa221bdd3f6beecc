namespace ViewKit {
	/// <summary>
	/// Image placement selection
	/// </summary>
	public enum ImagePosition {
		/// <summary>
		/// Left is the zero value and so the default placement.
		/// </summary>
		Left,
		Right
	}
}
