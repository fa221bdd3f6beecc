/*
 * Provides two black drop shadows that differ only in opacity, as static properties and as markup
 * extensions.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace ViewKit
{
	public static class Shadow
	{
		/// <summary>
		/// Each read builds a new effect, so changing one element's shadow does not affect any
		/// other. A Direction of -90 casts the shadow straight down.
		/// </summary>
		public static DropShadowEffect Default => new DropShadowEffect()
		{
			BlurRadius = 14,
			ShadowDepth = 4,
			Direction = -90,
			Opacity = 0.15,
			Color = System.Windows.Media.Colors.Black
		};

		/// <summary>
		/// Same geometry as Default, with a darker 0.6 opacity.
		/// </summary>
		public static DropShadowEffect Strong => new DropShadowEffect()
		{
			BlurRadius = 14,
			ShadowDepth = 4,
			Direction = -90,
			Opacity = 0.6,
			Color = System.Windows.Media.Colors.Black
		};
	}

	[MarkupExtensionReturnType(typeof(DropShadowEffect))]
	public class DefaultShadow : MarkupExtension
	{
		public override object ProvideValue(IServiceProvider provider)
		{
			return Shadow.Default;
		}
	}

	[MarkupExtensionReturnType(typeof(DropShadowEffect))]
	public class StrongShadow : MarkupExtension
	{
		public override object ProvideValue(IServiceProvider provider)
		{
			return Shadow.Strong;
		}
	}
}
