/*
 * Supplies window-manager settings shared by the tooltip and rendering windows. It builds layout
 * params for a wrap-content application window and reads the default display's size.
 */
using System;
using Android.Views;
using Android.OS;
using Android.Graphics;

namespace Infragistics.Controls.Charts
{
    internal static class WindowManagerHelper
    {
        public static WindowManagerLayoutParams CreateToolTipParams()
        {
                WindowManagerLayoutParams result = new WindowManagerLayoutParams();
                result.Width = ViewGroup.LayoutParams.WrapContent;
                result.Height = ViewGroup.LayoutParams.WrapContent;
                result.Type = WindowManagerTypes.Application;
                result.WindowAnimations = 16973827;
                result.Format = Format.Rgba8888;
                result.Title = "ToolTip";
                // NotTouchable lets touches pass to windows beneath, NotFocusable leaves input
                // focus where it is, and LayoutNoLimits allows the window to be placed past the
                // screen edges.
                result.Flags = WindowManagerFlags.NotFocusable | WindowManagerFlags.NotTouchable | WindowManagerFlags.LayoutNoLimits | WindowManagerFlags.HardwareAccelerated;

                return result;
        }

		public static Point GetScreenSize(IWindowManager wm)
		{
			Point screenSize = new Point();

			// Display.GetSize needs API level 13 (HoneycombMr2); earlier levels read the display's
			// Width and Height instead.
			if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.HoneycombMr2)
			{
				wm.DefaultDisplay.GetSize(screenSize);
			}
			else
			{
				screenSize.X = wm.DefaultDisplay.Width;
				screenSize.Y = wm.DefaultDisplay.Height;
			}

			return screenSize;
		}
    }
}
