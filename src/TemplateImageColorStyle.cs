namespace ViewKit {
	public enum TemplateImageColorStyle {
		/// <summary>
		/// Default is the zero value, so unset styles use it.
		/// </summary>
		Default,
		/// <summary>
		/// template with an opaque background
		/// </summary>
		Opaque,

		/// <summary>
		/// always draw black or white, never transparent or grey.
		/// </summary>
		MacOS,

		/// <summary>
		/// drawn in the button's Color, lighter under the mouse
		/// </summary>
		IconColor
	}
}
