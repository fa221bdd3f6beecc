using System.Windows.Media;

namespace ViewKit
{
	/// <summary>
	/// One segment of a data size chart: a titled size, the purgeable part of it and its colour.
	/// </summary>
	public class DataSizeItem
	{
		public DataSizeItem(string title, ulong size, string purgeableTitle, ulong purgeable, Func<SolidColorBrush> color)
		{
			Title = title;
			Size = size;
			PurgeableTitle = purgeableTitle;
			Purgeable = purgeable;
			Color = color;
		}

		public string Title { get; }
		public ulong Size { get; }
		public string PurgeableTitle { get; }
		public ulong Purgeable { get; }
		public Func<SolidColorBrush> Color { get; }

		/// <summary>
		/// The colour of free space.
		/// </summary>
		public static SolidColorBrush FreeColor(VisualAppearance appearance)
		{
			return Colors.Color(Colors.PredefinedColor.Neutral94, appearance);
		}
	}

	/// <summary>
	/// The segment of free space that is not listed as an item.
	/// </summary>
	public class DataSizeExtraItem : DataSizeItem
	{
		public DataSizeExtraItem(ulong size, Func<SolidColorBrush> color) : base("", size, "", 0, color)
		{
		}
	}
}
