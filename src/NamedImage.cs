/*
 * Image whose Source is looked up by name and follows the shared Appearance, so UpdateSource
 * reloads it whenever ImageName or Appearance changes. Under the dark appearance it first tries
 * the name with a "-Dark" suffix and falls back to the plain name when that lookup returns null. A
 * null name clears the image.
 */
using System.Windows;
using BetterDP;

namespace ViewKit
{
	public class NamedImage : System.Windows.Controls.Image
	{
		public static readonly DependencyProperty AppearanceProperty;

		static NamedImage()
		{
			AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(NamedImage));
			BetterDP.DP.InitializeProperties(typeof(NamedImage));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(NamedImage), new FrameworkPropertyMetadata(typeof(NamedImage)));
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			if (e.Property.Name == "Appearance" || e.Property.Name == "ImageName")
			{
				UpdateSource();
			}
		}

		private void UpdateSource()
		{
			string imageName = ImageName;
			if (imageName == null)
			{
				Source = null;
				return;
			}
			// For example, ImageName "Save" in dark mode tries "Save-Dark" first and uses "Save"
			// only if that is not found.
			if (Appearance == VisualAppearance.Dark)
			{
				System.Windows.Media.ImageSource source = ImageExtension.ImageNamed(imageName + "-Dark", 0d);
				if (source != null)
				{
					Source = source;
					return;
				}
			}
			Source = ImageExtension.ImageNamed(imageName, 0d);
		}

		public VisualAppearance Appearance
		{
			get { return (VisualAppearance)GetValue(AppearanceProperty); }
			set { SetValue(AppearanceProperty, value); }
		}
		[BetterDP.DP]
		public string ImageName { get => this.Get<string>(); set => this.Set(value); }
	}
}
