/*
 * Shows an icon or bitmap image recolored to one color: the shared Accent color, the given brush,
 * or black when neither is available. A change to any of the watched properties runs UpdateImage.
 * UpdateImage snapshots the current settings as a cache key and either reuses a stored result or
 * runs the Process chain: icon frame to bitmap source, to GDI+ bitmap, tinted, then back to a WPF
 * image. The result lands in ProcessedImage, and the static cache is shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BetterDP;
using ColorSetKit;
using Color = System.Windows.Media.Color;
using Icon = System.Drawing.Icon;
using Size = System.Windows.Size;
using ColorConverter = System.Windows.Media.ColorConverter;
using Point = System.Windows.Point;

namespace ViewKit
{
	public class TemplateImage : UserControl
	{
		// MARK: - Static
		
		private static readonly Dictionary<TemplateImageCacheKey, ImageSource> Cache = new Dictionary<TemplateImageCacheKey, ImageSource>();
		
		static TemplateImage()
		{
			// Runs once per type, before any instance, for the properties marked [DP] below.
			DP.InitializeProperties(typeof(TemplateImage));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(TemplateImage), 
				new FrameworkPropertyMetadata(typeof(TemplateImage)));
		}
		
		// MARK: - Types
		
		private class TemplateImageCacheKey
		{
			private readonly bool AsAccent;
			private readonly Icon Icon;
			private readonly ImageSource Source;
			private readonly bool Opaque;
			private readonly SolidColorBrush Color;
			private readonly double Width;
			private readonly double Height;
			
			/// <summary>
			/// Captures the seven settings that shape the output, as they stand when UpdateImage
			/// runs.
			/// </summary>
			public TemplateImageCacheKey(TemplateImage templateImage)
			{
				this.AsAccent = templateImage.AsAccent;
				this.Icon = templateImage.Icon;
				this.Source = templateImage.Source;
				this.Opaque = templateImage.Opaque;
				this.Width = templateImage.Width;
				this.Height = templateImage.Height;
				this.Color = templateImage.Color;
			}
			
			/// <summary>
			/// Both operators defer to Equals; Dictionary lookups use Equals and GetHashCode rather
			/// than these.
			/// </summary>
			public static bool operator != (TemplateImageCacheKey key1, TemplateImageCacheKey key2)
			{
				return !key1.Equals(key2);
			}
			
			public static bool operator == (TemplateImageCacheKey key1, TemplateImageCacheKey key2)
			{
				return key1.Equals(key2);
			}
			
			public override bool Equals(object obj)
			{
				if (obj is TemplateImageCacheKey key) {
					// Icon, Source and Color are compared with ==, so two distinct but identical
					// brushes or images count as different keys. Equals on the sizes lets an
					// unset (NaN) size match itself.
					return this.AsAccent == key.AsAccent &&
					       this.Icon == key.Icon &&
					       this.Source == key.Source &&
					       this.Opaque == key.Opaque &&
					       this.Width.Equals(key.Width) &&
					       this.Height.Equals(key.Height) &&
					       this.Color == key.Color;
				}
				return false;
			}
			
			/// <summary>
			/// Hashes the same seven fields as Equals, so keys that compare equal also hash equal,
			/// which Dictionary relies on.
			/// </summary>
			public override int GetHashCode()
			{
				return new
				{
					this.AsAccent,
					this.Icon,
					this.Source,
					this.Opaque,
					this.Width,
					this.Height,
					this.Color,
				}.GetHashCode();
			}
		}
		
		// MARK: - Properties
		
		private bool Updating { get; set; }
		
		/// <summary>
		/// This is the tint used when AsAccent is false; a null brush falls back to black.
		/// </summary>
		[DP]
		public SolidColorBrush Color
		{
			get => this.Get<SolidColorBrush>();
			set => this.Set(value);
		}

		/// <summary>
		/// When true, the shared Accent color replaces Color and the image shows at full opacity.
		/// </summary>
		[DP]
		public bool AsAccent
		{
			get => this.Get<bool>();
			set => this.Set(value);
		}

		[DP]
		public ImageSource Source
		{
			get => this.Get<ImageSource>();
			set => this.Set(value);
		}

		/// <summary>
		/// Takes precedence over Source when both are set.
		/// </summary>
		[DP]
		public Icon Icon
		{
			get => this.Get<Icon>();
			set => this.Set(value);
		}
		
		/// <summary>
		/// Affects only opacity, not the tint.
		/// </summary>
		[DP(DefaultValue = false)]
		public bool Opaque
		{
			get => this.Get<bool>();
			set => this.Set(value);
		}

		/// <summary>
		/// Holds the tinted result of the latest UpdateImage, or null when no input could be
		/// processed.
		/// </summary>
		public static readonly DependencyProperty ProcessedImageProperty = DependencyProperty.Register("ProcessedImage",
			typeof(ImageSource), typeof(TemplateImage), new PropertyMetadata(null));

		private ImageSource ProcessedImage
		{
			get => this.GetValue(ProcessedImageProperty) as ImageSource;
			set => this.SetValue(ProcessedImageProperty, value);
		}
		
		
		// MARK: - Event Handlers
		
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			// Only these five properties trigger a rebuild; other property changes just pass to
			// the base class.
			if (e.Property.Name == "AsAccent" ||
			    e.Property.Name == "Source" ||
			    e.Property.Name == "Icon" ||
			    e.Property.Name == "Opaque" ||
			    e.Property.Name == "Color") {
				this.UpdateImage();
			}
		}
		
		// MARK: - UpdateImage
		
		private void UpdateImage()
		{
			// Stops a nested rebuild if a property change is raised while one is already running.
			if (this.Updating) {
				return;
			}
			this.Updating = true;
			// The image is rebuilt on every change of the watched properties; the cache keeps
			// repeated combinations cheap.
			TemplateImageCacheKey cacheKey = new TemplateImageCacheKey(this);
			if (Cache.ContainsKey(cacheKey)) {
				this.ProcessedImage = Cache[cacheKey];
			} else {
				// Only BitmapImage sources are converted; any other ImageSource type yields null.
				if (this.Icon != null) {
					this.ProcessedImage = this.Process(this.Icon);
				} else if (this.Source is BitmapImage bitmapImage) {
					this.ProcessedImage = this.Process(bitmapImage);
				} else {
					this.ProcessedImage = null;
				}
				// Null results are not cached, so an input that failed is tried again on the next
				// change.
				if (this.ProcessedImage != null) {
					Cache[cacheKey] = this.ProcessedImage;
				}
			}
			// For example, AsAccent false and Opaque false gives 0.6; either flag set gives 1.
			this.Opacity = this.AsAccent || this.Opaque ? 1 : 0.6;
			this.Updating = false;
		}
		
		// MARK: - Process
		
		private ImageSource Process(Icon icon)
		{
			// Width and Height are NaN when unset: the side that is set is used, and with neither
			// set the size is NaN, which picks the largest frame.
			double desiredSize = double.MaxNumber(this.Width, this.Height);
			// A screen DpiX above 96 doubles the requested size, e.g. 120 dpi gives 2; exactly 96
			// keeps 1.
			double dpiScale = 1;
			// If the screen graphics cannot be created, the exception is swallowed and the scale
			// stays 1.
			try {
				using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero)) {
					if (graphics.DpiX > 96) {
						dpiScale = 2;
					}
				}
			} catch {}
			// Example: Width 16 with Height unset on a 120 dpi screen asks for a 32-pixel frame.
			BitmapFrame frame = Imaging.BestBitmapFrame(icon, desiredSize * dpiScale);
			if (frame != null) {
				return this.Process(frame);
			}
			return null;
		}
		
		private ImageSource Process(System.Drawing.Bitmap bitmap)
		{
			Colors.Initialize();
			// Accent overrides Color entirely, so Color is ignored while AsAccent is true.
			SolidColorBrush brush = this.AsAccent ? ColorSet.Shared.ColorNamed("Accent").Color : this.Color;
			if (brush == null) {
				brush = new SolidColorBrush(System.Windows.Media.Colors.Black);
			}
			using Bitmap colored = Imaging.BitmapWithColor(bitmap, brush.Color);
			// The tinted GDI+ bitmap is disposed when the method returns, after it has been
			// converted.
			if (colored != null) {
				return Imaging.BitmapToBitmapImage(colored);
			}
			return null;
		}

		private ImageSource Process(BitmapSource source)
		{
			// The GDI+ bitmaps are disposed once the WPF image has been made from them.
			using System.Drawing.Bitmap bitmap = Imaging.BitmapSourceToBitmap(source, new PngBitmapEncoder());
			// A failed conversion yields null, which UpdateImage stores without caching.
			if (bitmap != null) {
				return this.Process(bitmap);
			}
			return null;
		}
	}
}
