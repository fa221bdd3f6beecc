/*
 * A UserControl base class that turns WPF lifecycle events into overridable hooks: ViewDidLoad on
 * Initialized, ViewDidAppear on Loaded and ViewDidDisappear on Unloaded. A two-state flag makes
 * appear and disappear alternate, so repeated Loaded or Unloaded events call their hook only once
 * in a row.
 */
using System.Windows;
using System.Windows.Controls;
using ViewKit;

namespace ViewKit
{
	public class ViewController : UserControl, IControl
	{
		/// <summary>
		/// Shares the Appearance dependency property identifier through AddOwner rather than
		/// registering a new one.
		/// </summary>
		public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(ViewController));

		private enum ControllerLoadState
		{
			Unloaded,
			Loaded,
		}

		public ViewController()
		{
			Initialized += ViewDidLoad;
			Loaded += ViewDidAppear;
			Unloaded += ViewDidDisappear;
		}

		private void ViewDidLoad(object sender, System.EventArgs e)
		{
			ViewDidLoad();
		}

		/// <summary>
		/// Defaults to Unloaded, so the first Loaded event always runs ViewDidAppear.
		/// </summary>
		private ControllerLoadState LoadState;
		private void ViewDidAppear(object sender, RoutedEventArgs routedEventArgs)
		{
			if (LoadState == ControllerLoadState.Unloaded)
			{
				LoadState = ControllerLoadState.Loaded;
				ViewDidAppear();
			}
		}

		private void ViewDidDisappear(object sender, RoutedEventArgs routedEventArgs)
		{
			if (LoadState == ControllerLoadState.Loaded)
			{
				LoadState = ControllerLoadState.Unloaded;
				ViewDidDisappear();
			}
		}

		protected virtual void ViewDidLoad()
		{

		}

		protected virtual void ViewDidAppear()
		{
			
		}

		protected virtual void ViewDidDisappear()
		{
			
		}

		public VisualAppearance Appearance
		{
			get => (VisualAppearance) GetValue(AppearanceProperty);
			set => SetValue(AppearanceProperty, value);
		}
	}
}
