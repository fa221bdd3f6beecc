/*
 * Hosts a swappable user control inside an overlay, filling its content presenter whenever
 * ContentControl changes; the corner radius starts at zero.
 */
using BetterDP;
using System.Windows;
using System.Windows.Controls;

namespace ViewKit
{

    public partial class WindowOverlayViewController : UserControl
    {

        static WindowOverlayViewController()
        {
            DP.InitializeProperties(typeof(WindowOverlayViewController));
        }

        public WindowOverlayViewController()
        {
            // Assigned before InitializeComponent, so the value is already set while the XAML
            // markup loads.
            CornerRadius = new CornerRadius(0);

            InitializeComponent();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property.Name == nameof(ContentControl))
            {
                // A null value, from clearing the property, empties the presenter.
                ContentPresenter.Content = (e.NewValue as UserControl);
            }
        }

        [DP]
        public System.Windows.CornerRadius CornerRadius { get => this.Get<System.Windows.CornerRadius>(); set => this.Set(value); }

        [DP]
        public UserControl ContentControl { get => this.Get<UserControl>(); set => this.Set(value); }
    }
}
