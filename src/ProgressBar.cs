/*
 * Runs the indeterminate animation one storyboard pass at a time. OnApplyTemplate clones the
 * storyboard found under IndeterminateStoryboardKey in the template's resources.
 * UpdateIndeterminateAnimation then starts a pass only while the bar is indeterminate, loaded,
 * visible and not paused, and stops it otherwise. Each finished pass calls back into the same
 * method, so the animation repeats until a condition fails. Loaded, Unloaded, visibility and
 * property changes re-evaluate it.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using BetterDP;

namespace ViewKit
{
	public class ProgressBar : System.Windows.Controls.ProgressBar, IControl
	{
		static ProgressBar()
		{
			AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(ProgressBar));
			BetterDP.DP.InitializeProperties(typeof(ProgressBar));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ProgressBar), new FrameworkPropertyMetadata(typeof(ProgressBar)));
		}

		public VisualAppearance Appearance
		{
			get { return (VisualAppearance)GetValue(AppearanceProperty); }
			set { SetValue(AppearanceProperty, value); }
		}
		public static readonly DependencyProperty AppearanceProperty;

		private const string IndeterminateStoryboardKey = "IndeterminateStoryboard";

		private Storyboard IndeterminateStoryboard = null;
		private FrameworkTemplate IndeterminateStoryboardTemplate = null;

		/// <summary>
		/// Guards against beginning a second pass while one is running, since several events can
		/// call UpdateIndeterminateAnimation in a row.
		/// </summary>
		private bool IndeterminatePassRunning = false;

		public ProgressBar()
		{
			Loaded += OnLoad;
			Unloaded += OnUnload;
			IsVisibleChanged += OnIsVisibleChanged;
		}

		[BetterDP.DP(DefaultValue = Size.Regular)]
		public Size SizeStyle { get => this.Get<Size>(); set => this.Set(value); }
		[BetterDP.DP]
		public bool AnimationPaused { get => this.Get<bool>(); set => this.Set(value); }

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			if (IndeterminateStoryboard != null)
			{
				// The old storyboard is detached and stopped first so its Completed cannot restart
				// a pass with the previous template.
				IndeterminateStoryboard.Completed -= OnIndeterminatePassCompleted;
				IndeterminateStoryboard.Stop(this);
			}
			// Clone gives this control its own copy to attach Completed to; a template without the
			// resource leaves the animation off.
			IndeterminateStoryboard = (Template?.Resources[IndeterminateStoryboardKey] as Storyboard)?.Clone();
			IndeterminateStoryboardTemplate = Template;
			IndeterminatePassRunning = false;
			if (IndeterminateStoryboard != null)
			{
				IndeterminateStoryboard.Completed += OnIndeterminatePassCompleted;
			}
			UpdateIndeterminateAnimation();
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			if (ReferenceEquals(e.Property, IsIndeterminateProperty) || e.Property.Name == "AnimationPaused")
			{
				UpdateIndeterminateAnimation();
			}
		}

		private void UpdateIndeterminateAnimation()
		{
			if (IndeterminateStoryboard == null || IndeterminateStoryboardTemplate == null)
			{
				return;
			}
			if (!IsIndeterminate || !IsLoaded || !IsVisible)
			{
				IndeterminateStoryboard.Stop(this);
				IndeterminatePassRunning = false;
				return;
			}
			// A pause does not stop a running pass: that pass finishes, and Completed then starts
			// no other until AnimationPaused is cleared.
			if (!AnimationPaused && !IndeterminatePassRunning)
			{
				IndeterminatePassRunning = true;
				// Passing true makes the storyboard controllable so Stop(this) can end it; the
				// template resolves the storyboard's target names.
				IndeterminateStoryboard.Begin(this, IndeterminateStoryboardTemplate, true);
			}
		}

		private void OnIndeterminatePassCompleted(object sender, EventArgs e)
		{
			IndeterminatePassRunning = false;
			UpdateIndeterminateAnimation();
		}

		private void OnLoad(object sender, RoutedEventArgs e)
		{
			UpdateIndeterminateAnimation();
		}

		private void OnUnload(object sender, RoutedEventArgs e)
		{
			UpdateIndeterminateAnimation();
		}

		private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			UpdateIndeterminateAnimation();
		}

		public enum Size
		{
			Regular,
			Small
		}
	}
}
