/*
 * Declares a RadioButton that adds the shared Appearance property plus image, position and type
 * settings for its default style to read, the last two typed with Segment's enums. It adds no
 * behaviour of its own.
 */
namespace ViewKit
{
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Controls;
    using BetterDP;
    /// <summary>
    /// As a RadioButton it keeps WPF's IsChecked state and grouping, and nothing in this class
    /// links IsChecked to a Segment's IsSelected.
    /// </summary>
    public class SegmentedControlButton : RadioButton, IControl
    {
        public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(SegmentedControlButton));

        static SegmentedControlButton()
        {
            DP.InitializeProperties(typeof(SegmentedControlButton));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SegmentedControlButton), 
                                                     new FrameworkPropertyMetadata(typeof(SegmentedControlButton)));
        }

        public SegmentedControlButton()
        {
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }
        [DP]
        public System.Drawing.Icon TemplateImage
        {
            get { return this.Get<System.Drawing.Icon>(); }
            set { this.Set(value); }
        }
        [DP]
        public ImageSource CustomImage
        {
            get { return this.Get<ImageSource>(); }
            set { this.Set(value); }
        }
        /// <summary>
        /// These defaults match Segment's own: Single here and SelectOne below.
        /// </summary>
        [DP(DefaultValue = Segment.SegmentPosition.Single)]
        public Segment.SegmentPosition Position
        {
            get { return this.Get<Segment.SegmentPosition>(); }
            set { this.Set(value); }
        }
        [DP(DefaultValue = Segment.SegmentType.SelectOne)]
        public Segment.SegmentType ButtonType
        {
            get { return this.Get<Segment.SegmentType>(); }
            set { this.Set(value); }
        }
    }
}
