/*
 * A tag control deriving from ViewController with two plain dependency properties, CornerRadius
 * (default 10.0) and Dimmed (default false). Its look comes from a style keyed on its own type.
 */
using System.Windows;
using System.Windows.Media.Effects;
using BetterDP;

namespace ViewKit
{
	public class TagView : ViewController
	{
		public static readonly DependencyProperty CornerRadiusProperty;
        public static readonly DependencyProperty DimmedProperty;

		static TagView()
		{
			CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(double), typeof (TagView), new PropertyMetadata(10.0));
            DimmedProperty = DependencyProperty.Register("Dimmed", typeof(bool), typeof(TagView), new PropertyMetadata(false));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TagView), new FrameworkPropertyMetadata(typeof(TagView)));
		}

		/// <summary>
		/// Wrappers over the registered properties; XAML bindings and styles set the dependency
		/// properties directly rather than through these accessors.
		/// </summary>
		public double CornerRadius
		{
			get => (double) GetValue(CornerRadiusProperty);
		    set => SetValue(CornerRadiusProperty, value);
		}
        
		public bool Dimmed
		{
			get => (bool) GetValue(DimmedProperty);
		    set => SetValue(DimmedProperty, value);
		}
	}
}
