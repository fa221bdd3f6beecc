/*
 * Extends the WPF GridView so each new instance loads a resource dictionary from the ViewKit
 * assembly and takes its column header container style and header template from it. It also
 * exposes the shared Appearance property and an attached HideColumnSeparator flag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BetterDP;

namespace ViewKit
{
	/// <summary>
	///     An extended GridView that applies the shared column header style and template.
	/// </summary>
	public class GridView : System.Windows.Controls.GridView, IControl
	{
		public static readonly DependencyProperty AppearanceProperty =
			ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(GridView));
		public VisualAppearance Appearance
		{
			get => (VisualAppearance)GetValue(AppearanceProperty);
			set => SetValue(AppearanceProperty, value);
        }

        /// <summary>
        /// Registered as attached, so the flag can be set on any DependencyObject through the
        /// static accessors below; it defaults to false.
        /// </summary>
        public static readonly DependencyProperty HideColumnSeparatorProperty = DependencyProperty.RegisterAttached("HideColumnSeparator", typeof(bool), typeof(GridView), new PropertyMetadata(false));
        public static bool GetHideColumnSeparator(DependencyObject obj) => (bool)obj.GetValue(HideColumnSeparatorProperty);
        public static void SetHideColumnSeparator(DependencyObject obj, bool value) => obj.SetValue(HideColumnSeparatorProperty, value);

        static GridView()
		{
            DP.InitializeProperties(typeof(GridView));
		}

		public GridView()
		{
			// Any failure while loading the dictionary is swallowed, which leaves the header style
			// and template at their base defaults.
			try
			{
                var uri = new Uri("pack://application:,,,/ViewKit;component/Themes/GridViewResources.xaml", UriKind.Absolute);
                var resources = new ResourceDictionary { Source = uri };

				// Each value is assigned only when its key exists and holds the expected type, so
				// a missing or mistyped entry leaves that setting untouched.
				if (resources.Contains("ColumnHeaderContainerStyle") &&
				    resources["ColumnHeaderContainerStyle"] is Style style)
				{
					ColumnHeaderContainerStyle = style;
				}

				if (resources.Contains("ColumnHeaderTemplate") &&
				    resources["ColumnHeaderTemplate"] is DataTemplate template)
				{
					ColumnHeaderTemplate = template;
                }
            }
			catch
			{
                // ignored
            }
        }
	}
}
