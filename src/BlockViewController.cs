using System.Windows.Controls;

namespace ViewKit
{
	/// <summary>
	/// A block of content with a title, its insets and up to two buttons.
	/// </summary>
	public class BlockViewController
	{
		public string Title { get; set; }
		public UserControl Content { get; set; }
		public EdgeInsets Insets { get; set; }
		public ButtonInfo ButtonInfo { get; set; }
		public ButtonInfo CloseButtonInfo { get; set; }
	}
}
