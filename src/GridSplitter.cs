/*
 * Extends the WPF GridSplitter with the shared Appearance property and a Thin/Thick DividerStyle,
 * and makes WPF apply the default style keyed by this type.
 */
using System.Windows;
using BetterDP;

namespace ViewKit
{
    /// <summary>
    /// An extended GridSplitter to control the style of divider (thick or thin) applied to the control
    /// </summary>
    public class GridSplitter : System.Windows.Controls.GridSplitter, IControl
	{
		/// <summary>
		/// AddOwner reuses the property already registered on Appearance rather than registering a
		/// new one, so this control shares that property's identity.
		/// </summary>
		public static readonly DependencyProperty AppearanceProperty =
			ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(GridSplitter));
		public VisualAppearance Appearance
		{
			get => (VisualAppearance)GetValue(AppearanceProperty);
			set => SetValue(AppearanceProperty, value);
		}

		public enum Divider
		{
			Thin,
			Thick
		}


        #region DividerStyle Dependency Property

        /// <summary>
        /// Reads as Thin until set.
        /// </summary>
        [DP(DefaultValue = Divider.Thin)]
        public Divider DividerStyle
        {
            get => this.Get<Divider>();
            set => this.Set(value);
        }

        #endregion


        static GridSplitter()
		{
			DP.InitializeProperties(typeof(GridSplitter));
            // Without this override WPF would keep using the base GridSplitter's default style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GridSplitter), new FrameworkPropertyMetadata(typeof(GridSplitter)));
		}
	}
}
