/*
 * A WPF slider that adds the shared Appearance property plus size, thumbnail-visibility and
 * slider-variant options. All of them are dependency properties, so the control's default style
 * can bind to them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BetterDP;

namespace ViewKit
{
    public class Slider: System.Windows.Controls.Slider, IControl
    {
        /// <summary>
        /// Runs once for the type. It attaches this class as an owner of the shared Appearance
        /// property, hands the type to BetterDP for its [DP] properties, and keys the default style
        /// to this type so its own theme style is used instead of the base slider's.
        /// </summary>
        static Slider()
        {
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(Slider));
            BetterDP.DP.InitializeProperties(typeof(Slider));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Slider), new FrameworkPropertyMetadata(typeof(Slider)));
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }
        public static readonly DependencyProperty AppearanceProperty;


        public enum Size
        {
            Regular, Small,
        }

        public enum Type
        {
            Standard, MediaPlayer,
        }

        #region Public properties
		
		[DP(DefaultValue = Size.Regular)]
        public Size SizeStyle { get => this.Get<Size>(); set => this.Set(value); }

		[DP(DefaultValue = true)]
        public bool ShowThumbnail { get => this.Get<bool>(); set => this.Set(value); }

		[DP(DefaultValue = Type.Standard)]
        public Type SliderType { get => this.Get<Type>(); set => this.Set(value); }
        #endregion

    }

}
