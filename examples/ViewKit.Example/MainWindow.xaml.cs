using System.Windows;
using System.Windows.Media;

namespace ViewKit.Example
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // The segment switches the appearance of the window's content; the controls inherit
            // it and the vk:Color brushes follow it.
            AppearanceChoice.SegmentSelected += segment =>
                Root.Appearance = AppearanceChoice.SelectedIndex == 1 ? VisualAppearance.Dark : VisualAppearance.Light;
            Disk.SetItems(new List<DataSizeItem>
            {
                new DataSizeItem("Apps", 40_000_000_000, "", 0, () => new SolidColorBrush(System.Windows.Media.Colors.SteelBlue)),
                new DataSizeItem("Documents", 25_000_000_000, "", 0, () => new SolidColorBrush(System.Windows.Media.Colors.Orange)),
            }, 250_000_000_000, 150_000_000_000, 20_000_000_000);
        }

        private void OnStart(object sender, RoutedEventArgs e)
        {
            Progress.Animating = !Progress.Animating;
        }
    }
}
