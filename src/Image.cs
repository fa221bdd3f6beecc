/*
 * Turns image names into bitmap frames for XAML and for code. ProvideValue creates a Converter.
 * With a Binding, the Converter becomes the binding's converter and runs on each bound name.
 * Without one, it runs once on Name. Convert picks a pixel size, then tries the shared cache, UI
 * symbols, a file path and the main bundle, in that order, and caches bundle results by name.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ViewKit
{
	[MarkupExtensionReturnType(typeof(BitmapFrame))]
	public class ImageExtension : MarkupExtension
	{
		/// <summary>
		/// IsTemplate is an attached flag stored on the ImageSource itself, and ImageSource is its
		/// registered owner type.
		/// </summary>
		public static bool GetIsTemplate(ImageSource target)
		{
			return (bool)target.GetValue(IsTemplateProperty);
		}
		public static void SetIsTemplate(ImageSource target, bool value)
		{
			target.SetValue(IsTemplateProperty, value);
		}

		public ImageExtension(string name)
			: this(name, 0d)
		{
		}
		public ImageExtension(Binding binding)
			: this(binding, 0d)
		{
		}
		public ImageExtension(string name, double size)
		{
			Name = name;
			Binding = null;
			Size = size;
		}
		public ImageExtension(Binding binding, double size)
		{
			Name = null;
			Binding = binding;
			Size = size;
		}

		/// <summary>
		/// No provider means no target element. With the default size 0, which is not positive,
		/// Convert falls back to 256.
		/// </summary>
		public static BitmapFrame ImageNamed(string name, double size = 0)
		{
			return new ImageExtension(name, size).ProvideValue(null) as BitmapFrame;
		}
		public static string PathForImageNamed(string name)
		{
			return Bundle.Main.PathForImage(name);
		}

		/// <summary>
		/// A single cache keyed by image name, shared by every extension and thread. Register and
		/// bundle loads write to it, and Convert reads it first.
		/// </summary>
		private static readonly ConcurrentDictionary<string, BitmapSource[]> CachedImages = new ConcurrentDictionary<string, BitmapSource[]>();

		public static readonly DependencyProperty IsTemplateProperty = DependencyProperty.RegisterAttached("IsTemplate", typeof(bool), typeof(ImageSource), new FrameworkPropertyMetadata(false));

		public static void Register(string name, BitmapFrame frame)
		{
			Register(name, new BitmapFrame[1] { frame });
		}
		public static void Register(string name, BitmapFrame[] frames)
		{
			// An empty name or an empty frame array is ignored. A later call with the same name
			// replaces the earlier frames.
			if (name.Length > 0 && frames.Length > 0) {
				CachedImages[name] = frames;
			}
		}

		/// <summary>
		/// Holds the target object only to size images from its Width and Height. Disposing only
		/// drops that reference.
		/// </summary>
		private class Converter : IValueConverter, IDisposable
		{
			private object Target { get; set; }

			public Converter(object target)
			{
				Target = target;
			}

			public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				var name = value as string;
				// Non-string values become null through the `as` cast and produce no image.
				if (value == null || string.IsNullOrEmpty(name)) {
					return null;
				}

				double size = 256;
				double parameterSize;
				// A positive explicit size always wins, ignoring element size and DPI. For
				// example, a size of 32 gives 32.
				if (parameter is double && (parameterSize = (double)parameter) > 0) {
					size = parameterSize;
				} else if (Target is FrameworkElement) {
					var target = (FrameworkElement)Target;
					double scaleFactor = 1;
					try {
						// The screen's DPI comes from a desktop Graphics. Above 96 DPI the element
						// size is doubled: at 120 DPI, Width 24 gives 48. Any failure leaves the
						// factor at 1.
						using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero)) {
							if (graphics.DpiX > 96) {
								scaleFactor = 2;
							}
						}
					}
					catch {
					}
					// A side without an explicit Width or Height is NaN and passed over; with
					// neither set, 256 stays.
					var elementSize = double.MaxNumber(target.Width, target.Height);
					if (!double.IsNaN(elementSize)) {
						size = elementSize * scaleFactor;
					}
				}

				if (ImageExtension.CachedImages.ContainsKey(name)) {
					// Cached and registered frames are tried first. A name ending in "_Template"
					// asks BestBitmapFrame for template handling.
					return Imaging.BestBitmapFrame(ImageExtension.CachedImages[name], size, name.EndsWith("_Template"));
				} else if (UISymbols.Symbol(name) is UISymbol symbol) {
					// A symbol returns its lazily built image, which ignores the computed size.
					return symbol.Image.Value;
				} else if (File.Exists(name)) {
					// A name that is an existing file path is loaded every time and not cached.
					return Imaging.BestBitmapFrame(Imaging.BitmapFrames(name), size, name.EndsWith("_Template"));
				} else if (Bundle.Main.PathForImage(name) is string path) {
					var frames = Imaging.BitmapFrames(path);
					if (frames.Length > 0) {
						// Only non-empty results are cached, so a later Convert on this name takes
						// the cache branch.
						ImageExtension.CachedImages[name] = frames;
					}
					return Imaging.BestBitmapFrame(frames, size, name.EndsWith("_Template"));
				}
				return null;
			}
			public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				// Conversion only goes from a name to an image.
				throw new NotSupportedException();
			}

			// Finalizable
			protected virtual void Dispose(bool disposing)
			{
				// Makes a second Dispose do nothing.
				if (Disposed) {
					return;
				}
				Disposed = true;
				Target = null;
			}
			~Converter()
			{
				Dispose(false);
			}
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			private bool Disposed { get; set; }
		}

		// MarkupExtension
		[ConstructorArgument("name")]
		public string Name { get; set; }
		[ConstructorArgument("binding")]
		public Binding Binding { get; set; }
		[ConstructorArgument("size")]
		public double Size { get; set; }
		public override object ProvideValue(IServiceProvider provider)
		{
			// The converter is not disposed here: a binding keeps it and sizes each image from its
			// target element.
			var converter = new Converter((provider?.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget)?.TargetObject);
			var binding = Binding;
			if (binding != null) {
				binding.Converter = converter;
				// Size rides along as the parameter, so the default 0 lets each target element
				// decide the size.
				binding.ConverterParameter = Size;
				return binding.ProvideValue(provider);
			}

			// With no binding, the name is converted at once, and the target is the one captured
			// above.
			return converter.Convert(Name, typeof(ImageSource), Size, null);
		}
	}
}
