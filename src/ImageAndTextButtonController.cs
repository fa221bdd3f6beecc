/*
 * Shows a title and an icon as a clickable element that runs the action it was given when its
 * PerformAction handler fires. Highlight is set while the mouse is over the element, through the
 * enter and leave handlers.
 */
using BetterDP;

namespace ViewKit
{
    public partial class ImageAndTextButtonController : ViewController
    {
        System.Action Action;

        static ImageAndTextButtonController()
        {
            DP.InitializeProperties(typeof(ImageAndTextButtonController));
        }
        [DP]
        public string Title { get => this.Get<string>(); set => this.Set(value); }
        [DP]
        public UISymbol Icon { get => this.Get<UISymbol>(); set => this.Set(value); }
        [DP]
        public bool Highlight { get => this.Get<bool>(); set => this.Set(value); }
        public ImageAndTextButtonController(string title, UISymbol icon, System.Action action)
        {
            // Title and Icon are set before InitializeComponent, so their values already exist
            // when the content loads.
            Title = title;
            Icon = icon;
            Action = action;
            InitializeComponent();
        }
        void PerformAction(object sender, System.Windows.RoutedEventArgs e)
        {
            // Runs the action passed to the constructor each time the handler fires.
            Action.Invoke();
        }
        void OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Highlight = true;
        }
        void OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Highlight = false;
        }
    }
}
