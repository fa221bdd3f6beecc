namespace ViewKit
{
	/// <summary>
	/// Text size roles, ordered from largest to smallest.
	/// </summary>
	public enum TextStyle
	{
		LargeTitle, Title1, Title2, Title3, Headline, Body, Callout, Subhead, Footnote, Caption1, Caption2
	}
}
