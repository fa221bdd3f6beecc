/*
 * Wraps an icon with a template flag and a lazily rendered image. Two markup extensions look
 * symbols up by kind: Symbol returns the Icon, and SymbolImage renders it at a size fitted to the
 * target element and screen DPI.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

using BetterDP;

namespace ViewKit
{
	public class UISymbol : DependencyObject
	{
		public UISymbol(Icon icon, bool isTemplate)
		{
			this.Icon = icon;
			this.IsTemplate = isTemplate;

			// The lambda captures the constructor arguments, not the properties. Setting Icon or
			// IsTemplate later does not change Image, and the image is rendered at 512 on first
			// access.
			Image = new Lazy<ImageSource>(() =>
			{
				if (icon != null) {
					return ViewKit.Imaging.BestBitmapFrame(icon, 512, isTemplate);
				} else {
					return null;
				}
			});
		}

		static UISymbol()
		{
			BetterDP.DP.InitializeProperties(typeof(UISymbol));
		}

		[DP] public Icon Icon { get => this.Get<Icon>(); set => this.Set(value); }
		/// <summary>
		/// A plain property, not a dependency property, so assigning it raises no change
		/// notification.
		/// </summary>
		public Lazy<ImageSource> Image { get; set; }
		[DP] public bool IsTemplate { get => this.Get<bool>(); set => this.Set(value); }
	}

	[MarkupExtensionReturnType(typeof(Icon))]
	public class Symbol : MarkupExtension
	{
		[ConstructorArgument("kind")]
		public UISymbols.Kind? Kind { get; set; }

		public Symbol()
		{
		}
		public Symbol(UISymbols.Kind kind)
		{
			Kind = kind;
		}

		public override object ProvideValue(IServiceProvider provider)
		{
			// With no Kind set, the extension provides null.
			if (Kind is UISymbols.Kind kind) {
				var icon = UISymbols.Symbol(kind)?.Icon;
				// When the target is a VKGridViewColumn, the kind's name is also stored on the
				// column as IconKind while the value is provided.
				if (provider.GetService(typeof(IProvideValueTarget)) is IProvideValueTarget provideTarget
					&& provideTarget.TargetObject is VKGridViewColumn col)
				{
					col.IconKind = kind.ToString();
				}

				return icon;
			} else {
				return null;
			}
		}
	}

	[MarkupExtensionReturnType(typeof(ImageSource))]
	public class SymbolImage : MarkupExtension
	{
		[ConstructorArgument("kind")]
		public UISymbols.Kind? Kind { get; set; }

		public SymbolImage()
		{
		}
		public SymbolImage(UISymbols.Kind kind)
		{
			Kind = kind;
		}

		public override object ProvideValue(IServiceProvider provider)
		{
			// Both a kind and a symbol with an icon are required; otherwise the extension provides
			// null.
			if (Kind is UISymbols.Kind kind && UISymbols.Symbol(kind)?.Icon is Icon icon) {
				var targetObject = (provider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget)?.TargetObject;

				double size = 256;
				// Doubled above 96 DPI. A 20-wide element on a 144 DPI screen gets 40, and any
				// failure reading the DPI keeps 1.
				double scaleFactor = 1;
				try {
					using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero)) {
						if (graphics.DpiX > 96) {
							scaleFactor = 2;
						}
					}
				}
				catch {
				}

				// The larger side that is set; a side left unset is NaN, and 256 stays when neither is set.
				if (targetObject is FrameworkElement targetElement) {
					var elementSize = double.MaxNumber(targetElement.Width, targetElement.Height);
					if (!double.IsNaN(elementSize)) {
						size = elementSize * scaleFactor;
					}
				}
				// Template handling is always off here, unlike UISymbol.Image, which passes the
				// symbol's IsTemplate.
				return ViewKit.Imaging.BestBitmapFrame(icon, size, false);
			} else {
				return null;
			}
		}
	}
}
