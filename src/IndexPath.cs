namespace ViewKit
{
	/// <summary>
	/// The place of an item: its section, and its index within that section.
	/// </summary>
	public class IndexPath
	{
		public IndexPath(int section, int item)
		{
			Section = section;
			Item = item;
		}

		public int Section { get; }
		public int Item { get; }
	}
}
