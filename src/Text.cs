using System.Windows;
using System.Windows.Media;

namespace ViewKit
{
	/// <summary>
	/// Text styles and colour roles, with the font, size and weight of each style.
	/// </summary>
	public static class Text
	{
		/// <summary>
		/// Text size roles, ordered from largest to smallest.
		/// </summary>
		public enum Style
		{
			LargeTitle, Title1, Title2, Title3, Headline, Body, Callout, Subhead, Footnote, Caption1, Caption2
		}

		/// <summary>
		/// Roles that select a text colour rather than a literal colour.
		/// </summary>
		public enum ColorStyle
		{
			Primary, Accent, Attention, Error, Success, Secondary, Tertiary
		}

		public enum LoremIpsumLength
		{
			Short, Medium, Long
		}

		public static FontFamily Font(Style style)
		{
			return new FontFamily("Segoe UI");
		}

		public static double FontSize(Style style)
		{
			switch (style)
			{
				case Style.LargeTitle: return 26;
				case Style.Title1: return 22;
				case Style.Title2: return 17;
				case Style.Title3: return 15;
				case Style.Callout: return 12;
				case Style.Subhead: return 11;
				case Style.Footnote:
				case Style.Caption1:
				case Style.Caption2: return 10;
				default: return 13;
			}
		}

		public static System.Windows.FontWeight FontWeight(Style style)
		{
			return style == Style.Headline ? FontWeights.Bold : FontWeights.Normal;
		}

		private const string LoremIpsum = "Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat. Duis aute irure dolor in reprehenderit in voluptate velit esse cillum dolore eu fugiat nulla pariatur.";

		/// <summary>
		/// Placeholder text: one sentence, two sentences or the whole paragraph.
		/// </summary>
		public static string Lipsum(LoremIpsumLength length)
		{
			switch (length)
			{
				case LoremIpsumLength.Short: return LoremIpsum.Substring(0, LoremIpsum.IndexOf('.') + 1);
				case LoremIpsumLength.Medium: return LoremIpsum.Substring(0, LoremIpsum.IndexOf('.', LoremIpsum.IndexOf('.') + 1) + 1);
				default: return LoremIpsum;
			}
		}
	}
}
