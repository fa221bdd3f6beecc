/*
 * Declares a progress indicator that has no drawing or logic of its own: it only holds state for
 * whatever style WPF applies to it, namely a value against a maximum, an indeterminate mode,
 * animation and visibility flags, a size and a brush. The static constructor hands the type to
 * BetterDP for its [DP] properties. It also makes WPF look up a default style keyed by this type
 * instead of UserControl's.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Drawing;

namespace ViewKit
{
    using BetterDP;
	public class ProgressIndicator : UserControl, IControl
	{
        /// <summary>
        /// AddOwner reuses the Appearance property already declared on ViewKit.Appearance rather
        /// than registering a second one.
        /// </summary>
        public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(ProgressIndicator));
        
        static ProgressIndicator()
        {
            DP.InitializeProperties(typeof(ProgressIndicator));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ProgressIndicator),
                                                     new FrameworkPropertyMetadata(typeof(ProgressIndicator)));

        }
        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }
        [DP]
		public double Size {
			get { return this.Get<double>(); }
			set { this.Set(value); }
		}
		[DP]
		public bool VisibleWhenStopped {
			get { return this.Get<bool>(); }
			set { this.Set(value); }
		}
		[DP]
		public bool Animating {
			get { return this.Get<bool>(); }
			set { this.Set(value); }
		}
		[DP]
		public bool IsIndeterminate {
			get { return this.Get<bool>(); }
			set { this.Set(value); }
		}
        [DP(DefaultValue = 0.0)]
        public double Value
        {
            get { return this.Get<double>(); }
            set { this.Set(value); }
        }
        /// <summary>
        /// Nothing in this class checks Value against this Maximum.
        /// </summary>
        [DP(DefaultValue = 100.0)]
        public double Maximum
        {
            get { return this.Get<double>(); }
            set { this.Set(value); }
        }
        [DP]
        public SolidColorBrush IndeterminateListSelectionColor {
            get { return this.Get<SolidColorBrush>(); }
            set { this.Set(value); }
        }
    }
}
