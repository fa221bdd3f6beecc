/*
 * Turns a WPF text box into a control that carries the shared Appearance property and the same
 * text styling properties as the other controls, and lets drag-and-drop pass through it untouched.
 */
using System.Windows;
using System.Windows.Controls;

using BetterDP;

namespace ViewKit
{
    public class SelectableLabel : System.Windows.Controls.TextBox, IControl
    {
        public VisualAppearance Appearance
        {
            get => (VisualAppearance)GetValue(AppearanceProperty);
            set => SetValue(AppearanceProperty, value);
        }

        /// <summary>
        /// Each drag override skips the base text box handling and leaves the event unhandled, so
        /// routing carries drag enter, over, leave and drop on to ancestor elements instead of
        /// stopping here.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            e.Handled = false;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            e.Handled = false;
        }

        protected override void OnDragLeave(DragEventArgs e)
        {
            e.Handled = false;
        }

        protected override void OnDrop(DragEventArgs e)
        {
            e.Handled = false;
        }

        [BetterDP.DP(DefaultValue = ViewKit.Text.Style.Body)]
        public Text.Style TextStyle { get => this.Get<Text.Style>(); set => this.Set(value); }

        [BetterDP.DP(DefaultValue = ViewKit.Text.ColorStyle.Primary)]
        public Text.ColorStyle TextColorStyle { get => this.Get<Text.ColorStyle>(); set => this.Set(value); }

        [BetterDP.DP]
        public bool Bold { get => this.Get<bool>(); set => this.Set(value); }

        [BetterDP.DP]
        public bool SemiBold { get => this.Get<bool>(); set => this.Set(value); }

        public static readonly DependencyProperty AppearanceProperty;

        static SelectableLabel()
        {
            // AddOwner reuses the Appearance property's identity, so this control answers to the
            // same property as the other controls rather than to a separate one.
            AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(SelectableLabel));

            BetterDP.DP.InitializeProperties(typeof(SelectableLabel));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SelectableLabel), new FrameworkPropertyMetadata(typeof(SelectableLabel)));
        }
    }
}
