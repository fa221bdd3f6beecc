using System.Windows.Media;
using ColorSetKit;

namespace ViewKit
{
	/// <summary>
	/// The library's palette, kept in ColorSet.Shared, and the predefined colours taken from it for
	/// an appearance.
	/// </summary>
	public static class Colors
	{
		/// <summary>
		/// A trailing number is a lightness in percent: Accent94 is Accent at lightness 0.94.
		/// </summary>
		public enum PredefinedColor
		{
			Neutral, Neutral20, Neutral50, Neutral60, Neutral94, Positive, Positive94, Negative, Negative94,
			Attention, Attention90, Accent, Accent94, Orange, Orange94, DarkWindowBackground
		}

		private static readonly object Lock = new object();
		private static bool Initialized;

		/// <summary>
		/// Puts the palette into ColorSet.Shared, once. Each colour has its dark appearance variant.
		/// </summary>
		public static void Initialize()
		{
			lock (Lock)
			{
				if (Initialized)
				{
					return;
				}
				Add("Neutral", "#8E8E93", "#98989D");
				Add("Positive", "#34C759", "#30D158");
				Add("Negative", "#FF3B30", "#FF453A");
				Add("Attention", "#FFCC00", "#FFD60A");
				Add("Accent", "#007AFF", "#0A84FF");
				Add("Orange", "#FF9500", "#FF9F0A");
				Add("DarkWindowBackground", "#323232", "#323232");
				Initialized = true;
			}
		}

		private static void Add(string name, string light, string dark)
		{
			ColorSet.Shared.Add(name, new ColorEntry { Color = Brush(light), Variant = Brush(dark) });
		}

		private static SolidColorBrush Brush(string color)
		{
			return new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString(color));
		}

		public static SolidColorBrush Color(PredefinedColor color, VisualAppearance appearance)
		{
			var name = color.ToString();
			var digits = name.Length - name.Reverse().TakeWhile(char.IsDigit).Count();
			return Color(digits < name.Length ? name.Substring(0, digits) + "." + name.Substring(digits) : name, appearance);
		}

		/// <summary>
		/// A palette colour, in the "Name" or "Name.Lightness" form that the Color extension reads; the
		/// text colours Primary, Secondary and Tertiary are black or white at falling opacity.
		/// </summary>
		public static SolidColorBrush Color(string name, VisualAppearance appearance)
		{
			var alpha = name == "Primary" ? 0.85 : name == "Secondary" ? 0.5 : name == "Tertiary" ? 0.25 : 0;
			if (alpha > 0)
			{
				var value = appearance == VisualAppearance.Dark ? (byte)255 : (byte)0;
				return new SolidColorBrush(System.Windows.Media.Color.FromArgb((byte)(alpha * 255), value, value, value));
			}
			Initialize();
			return ColorExtension.ProvideColor(name, appearance, null, 0, 1);
		}

		/// <summary>
		/// The palette colour name of a text colour role.
		/// </summary>
		public static string Name(Text.ColorStyle style)
		{
			switch (style)
			{
				case Text.ColorStyle.Error: return "Negative";
				case Text.ColorStyle.Success: return "Positive";
				default: return style.ToString();
			}
		}
	}
}
