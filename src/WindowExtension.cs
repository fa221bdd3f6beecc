using System.Windows;

namespace ViewKit
{
    public static class WindowExtension
    {
        /// <summary>
        /// Move un Windows au centre du Windows en param
        /// </summary>
        public static void CenterOnWindow(this Window self, Window window)
        {
            // With no reference window the position stays as it was.
            if (window == null)
            {
                return;
            }

            try
            {
                // The target's center is its left edge plus half its width, so 100 + 400/2 gives
                // 300; the window's own half size is then subtracted to align centers.
                // A size that was not set (NaN) is read from the laid-out size.
                double posX = window.Left + ((double.IsNaN(window.Width) ? window.ActualWidth : window.Width) / 2.0);
                double posY = window.Top + ((double.IsNaN(window.Height) ? window.ActualHeight : window.Height) / 2.0);
                posX -= (double.IsNaN(self.Width) ? self.ActualWidth : self.Width) / 2.0;
                posY -= (double.IsNaN(self.Height) ? self.ActualHeight : self.Height) / 2.0;

                self.Left = posX;
                self.Top = posY;
            }
            catch
            {
            }
        }
    }
}
