namespace ViewKit
{
	/// <summary>
	/// Roles that select a text colour rather than a literal colour.
	/// </summary>
	public enum TextColorStyle
	{
		Primary, Accent, Attention, Error, Success, Secondary, Tertiary
	}
}
