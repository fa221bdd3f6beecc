/*
 * Shows one page at a time from a stack of user controls, where the last entry is the visible
 * page. Push and Pop change the stack and then animate the old page out and the new one in. The
 * animation either slides the presenter's margin or fades its opacity, as chosen by Animation.
 * Both run their work through Dispatcher.Invoke, so they can be called from other threads and
 * still act on the UI thread. Reset replaces the whole stack without animation.
 */
using BetterDP;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ViewKit
{
    /// <summary>
    /// Interaction logic for NavigationControl.xaml
    /// </summary>
    public partial class NavigationControl : UserControl
    {
        static NavigationControl()
        {
            DP.InitializeProperties(typeof(NavigationControl));
        }
        public NavigationControl()
        {
            InitializeComponent();
        }

        List<UserControl> Pages = new List<UserControl>();


        public void Reset(List<UserControl> pages)
        {
            // Copies the given list so later changes by the caller do not affect the stack; null
            // gives an empty stack and an empty presenter.
            Pages = pages == null ? new List<UserControl>() : new List<UserControl>(pages);
            ContentPresenter.Content = Pages.LastOrDefault();
        }

        public void Push(UserControl page)
        {
            Dispatcher.Invoke(() =>
            {
                Pages.Add(page);
                // When no page is shown yet, the new page appears at once without animation;
                // otherwise the current page first slides or fades out to the left.
                if (ContentPresenter.Content is UserControl)
                {
                    var animation = AnimateOut(Direction.Left);
                    animation.Completed += (o, e) =>
                    {
                        // Reads the stack top when the animation completes rather than using the
                        // captured page, so if more pushes or pops happened during the 0.2 second
                        // animation, the latest top is shown. The in-animation then starts from
                        // the page's Loaded event.
                        var content = Pages.Last();
                        if (content != null)
                        {
                            content.Loaded += OnPageLoad;
                            ContentPresenter.Content = content;
                        }
                        else
                        {
                            ContentPresenter.Content = null;
                        }
                    };
                    ContentPresenter.BeginAnimation(AnimateProperty, animation);
                }
                else
                {
                    ContentPresenter.Content = page;
                }
            });
        }

        public void Pop()
        {
            Dispatcher.Invoke(() =>
            {
                // With fewer than two pages there is nothing to go back to, so the last remaining
                // page is never removed.
                if (Pages.Count <= 1)
                    return;
                var current = Pages.Last();
                Pages.RemoveAt(Pages.Count - 1);
                // Out to the right, then the previous page comes in from the left, mirroring Push.
                // Unlike Push, the in-animation starts right after the content swap instead of
                // waiting for Loaded.
                var animation = AnimateOut(Direction.Right);
                animation.Completed += (o, e) =>
                {
                    var newAnimation = AnimateIn(Direction.Left);
                    ContentPresenter.Content = Pages.Last();
                    ContentPresenter.BeginAnimation(AnimateProperty, newAnimation);
                };
                ContentPresenter.BeginAnimation(AnimateProperty, animation);
            });
        }

        /// <summary>
        /// The animated property must match the timeline type from AnimateIn and AnimateOut:
        /// DoubleAnimation for Opacity, ThicknessAnimation for Margin. Any style other than Fade
        /// slides.
        /// </summary>
        private DependencyProperty AnimateProperty
        {
            get
            {
                switch (Animation)
                {
                    case AnimationStyle.Fade:
                        return UIElement.OpacityProperty; 
                    default:
                        return FrameworkElement.MarginProperty;
                }
            }
        }

        private AnimationTimeline AnimateIn(Direction direction)
        {
            switch (Animation)
            {
                default:
                    return SlideIn(direction);
                case AnimationStyle.Fade:
                    return FadeIn();
            }
        }

        private AnimationTimeline AnimateOut(Direction direction)
        {
            switch (Animation)
            {
                default:
                    return SlideOut(direction);
                case AnimationStyle.Fade:
                    return FadeOut();
            }
        }

        private AnimationTimeline FadeIn()
        {
            return new DoubleAnimation()
            {
                Duration = TimeSpan.FromSeconds(0.2),
                DecelerationRatio = 0.9,
                From = 0,
                To = 1
            };
        }

        private AnimationTimeline FadeOut()
        {
            return new DoubleAnimation()
            {
                Duration = TimeSpan.FromSeconds(0.2),
                DecelerationRatio = 0.9,
                From = 1,
                To = 0
            };
        }


        /// <summary>
        /// With a width of 400 and Direction.Left, From is (-400,0,400,0): the content is shifted
        /// one full width to the left with its width kept, then eases back to zero margin.
        /// DecelerationRatio 0.9 spends the last 90% of the 0.2 seconds slowing down.
        /// </summary>
        private AnimationTimeline SlideIn(Direction direction)
        {
            var originalOffset = ContentPresenter.ActualWidth;
            var offset = direction == Direction.Left ? -originalOffset : originalOffset;

            return new ThicknessAnimation()
            {
                Duration = TimeSpan.FromSeconds(0.2),
                DecelerationRatio = 0.9,
                From = new Thickness(offset, 0, -offset, 0),
                To = new Thickness(0, 0, 0, 0)
            };
        }

        /// <summary>
        /// The reverse of SlideIn. Push uses Left, so the old page leaves to the left and the new
        /// one enters from the right; Pop uses the opposite directions.
        /// </summary>
        private AnimationTimeline SlideOut(Direction direction)
        {
            var originalOffset = ContentPresenter.ActualWidth;
            var offset = direction == Direction.Left ? -originalOffset : originalOffset;

            return new ThicknessAnimation()
            {
                Duration = TimeSpan.FromSeconds(0.2),
                DecelerationRatio = 0.9,
                From = new Thickness(0, 0, 0, 0),
                To = new Thickness(offset, 0, -offset, 0)
            };
        }

        private void OnPageLoad(object sender, RoutedEventArgs e)
        {
            if (sender is UserControl)
            {
                var view = sender as UserControl;
                // Unhooks so the page animates in only once per push, not on later loads.
                view.Loaded -= OnPageLoad;
            }

            var animation = AnimateIn(Direction.Right);
            ContentPresenter.BeginAnimation(AnimateProperty, animation);
        }

        public enum AnimationStyle { Slide, Fade }

        [DP(DefaultValue = AnimationStyle.Slide)]
        public AnimationStyle Animation { get => this.Get<AnimationStyle>(); set => this.Set(value); }

        private enum Direction { Left, Right }
    }
}
