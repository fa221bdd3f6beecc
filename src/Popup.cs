/*
 * Popup that ignores the left-button release of a press still held when it opened, so that release
 * does not act on its contents. OnOpened stamps the time only if the button is down, and OnClosed
 * clears it. The mouse-up handler swallows one release arriving within the system double-click
 * time, for example at 200 ms of 500 ms.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ViewKit
{
	public class Popup : System.Windows.Controls.Primitives.Popup
	{
		private DateTime? MouseDownTime = null;

		static Popup()
		{
			BetterDP.DP.InitializeProperties(typeof(Popup));
		}

		public Popup()
        { }

		protected override void OnOpened(EventArgs e)
		{
			base.OnOpened(e);
			if (Mouse.LeftButton == MouseButtonState.Pressed)
			{
				MouseDownTime = DateTime.Now;
			}
			else
			{
				MouseDownTime = null;
			}
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			MouseDownTime = null;
		}

		protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			if (MouseDownTime == null || DateTime.Now.Subtract(MouseDownTime.Value).TotalMilliseconds > System.Windows.Forms.SystemInformation.DoubleClickTime)
			{
				base.OnPreviewMouseLeftButtonUp(e);
				return;
			}
			// Cleared so only the first release after opening is swallowed; later releases pass
			// through to the base handler.
			MouseDownTime = null;
			e.Handled = true;
		}
	}
}
