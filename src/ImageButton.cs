/*
 * A Button whose template holds a TemplateImage part, and which tints that part from the Color
 * brush together with the hover and enabled state. OnApplyTemplate finds the PART_TemplateImage
 * child and stores it. From then on, OnPropertyChanged calls UpdateColor whenever a property that
 * affects the tint changes. Until a template is applied, or while TemplateImageColorStyle is not
 * IconColor, UpdateColor does nothing, and the image keeps whatever color the template gives it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BetterDP;
using ColorSetKit;

namespace ViewKit
{
    /// <summary>
    /// An extended custom styled Button that can contain an image
    /// </summary>
    public class ImageButton : Button, IControl
	{
		#region Appearance

		public static readonly DependencyProperty AppearanceProperty =
			ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(ImageButton));
		public VisualAppearance Appearance
		{
			get => (VisualAppearance) GetValue(AppearanceProperty);
			set => SetValue(AppearanceProperty, value);
		}

        #endregion

        #region AsDefault Dependency Property

		[DP]
		public Boolean AsDefault
		{
			get => this.Get<Boolean>();
			set => this.Set(value);
        }

        #endregion
        #region TemplateImage Dependency Property

		[DP]
		public System.Drawing.Icon TemplateImage
		{
			get => this.Get<System.Drawing.Icon>();
			set => this.Set(value);
		}

        #endregion
        #region CustomImage Dependency Property

		[DP]
		public ImageSource CustomImage
		{
			get => this.Get<ImageSource>();
			set => this.Set(value);
		}

        #endregion
        #region Color Dependency Property

		[DP]
		public SolidColorBrush Color
		{
			get => this.Get<SolidColorBrush>();
			set => this.Set(value);
        }

        #endregion

        /// <summary>
        /// Perhaps the color can be accessed through a converter later instead, but for now
        /// we make an explicit choice to bind to the Template Image Control color.
        /// </summary>
        public TemplateImageColorStyle TemplateImageColorStyle
        {
            get => (TemplateImageColorStyle)GetValue(TemplateImageColorStyleProperty);
            set => SetValue(TemplateImageColorStyleProperty, value);
        }
        /// <summary>
        /// Registered directly rather than through [DP], with Default as its default value; only
        /// IconColor turns on the recoloring in UpdateColor.
        /// </summary>
        public static readonly DependencyProperty TemplateImageColorStyleProperty =
            DependencyProperty.Register(nameof(TemplateImageColorStyle), 
                typeof(TemplateImageColorStyle), typeof(ImageButton),
				new PropertyMetadata(TemplateImageColorStyle.Default));


        #region ListSelectionColor Dependency Property

        /// <summary>
        /// A provided color to be used to indicate either hover or selection state of the list. Must be provided for
        /// highlight indication.
        /// </summary>
		public SolidColorBrush ListSelectionColor
        {
			get => GetValue(ListSelectionColorProperty) as SolidColorBrush;
			set => SetValue(ListSelectionColorProperty, value);
        }
        public static readonly DependencyProperty ListSelectionColorProperty =
            DependencyProperty.Register(nameof(ListSelectionColor),
                typeof(SolidColorBrush), typeof(ImageButton),
                new PropertyMetadata(null));
        #endregion


        static ImageButton()
		{
			DP.InitializeProperties(typeof(ImageButton));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageButton),
				new FrameworkPropertyMetadata(typeof(ImageButton)));
		}

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Names are compared as strings, so renaming any of these properties would silently
            // stop recoloring on that change. IsEnabled and IsMouseOver are listed so that hover
            // and disabled states refresh the tint.
            if (e.Property.Name == "TemplateImage" ||
                e.Property.Name == "Appearance" ||
                e.Property.Name == "TemplateImageColorStyle" ||
                e.Property.Name == "Color" ||
                e.Property.Name == "IsEnabled" ||
                e.Property.Name == "IsMouseOver")
            {
                UpdateColor();
            }
        }

        /// <summary>
        /// Picks the tint in priority order. With a Color brush and the button enabled, the icon
        /// uses that brush, lightened by 0.15 through ByIncreasingLightness while hovered. With no
        /// brush, an enabled and hovered button uses the Neutral20 color for the current
        /// Appearance. Every other case, disabled included, sets the color to null.
        /// </summary>
        private void UpdateColor()
        {
			var templateImage = TemplateImageView;
			if (templateImage == null)
			{
				return;
            }

			// We can extend this later to support other color styles.
			if (this.TemplateImageColorStyle != TemplateImageColorStyle.IconColor)
			{
				return;
			}

			var color = Color;
			if ((color != null) && this.IsEnabled)
			{
				if (this.IsMouseOver)
				{
					templateImage.Color = color.ByIncreasingLightness(0.15);
				}
				else
				{
					templateImage.Color = color;
                }
			} else if (this.IsMouseOver && this.IsEnabled)
			{
				templateImage.Color = Colors.Color(Colors.PredefinedColor.Neutral20, Appearance);
			} else
			{
				templateImage.Color = null;
            }
        }

        /// <summary>
        /// Null until OnApplyTemplate runs, and stays null when the template has no TemplateImage
        /// named PART_TemplateImage.
        /// </summary>
        private TemplateImage TemplateImageView { get; set; }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            TemplateImageView = GetTemplateChild("PART_TemplateImage") as TemplateImage;
            // Runs again here because property changes made before the template was applied had no
            // image to color.
            UpdateColor();
		}
    }
}
