// Stand-in for obteDor's missing Module1: gdi32's CreateRoundRectRgn and user32's SetWindowRgn,
// which Mono on Linux does not have. Compiled into obteDor.dll. The region is built with
// System.Drawing and becomes the Region of the control whose handle is given.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace obteDor
{
	public struct RegionHandle
	{
	}

	public struct WindowHandle
	{
	}

	internal static class Module1
	{
		private static Dictionary<IntPtr, Region> regions = new Dictionary<IntPtr, Region>();
		private static int next;

		public static unsafe RegionHandle* CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse)
		{
			GraphicsPath path = new GraphicsPath();
			int w = Math.Max(1, Math.Min(widthEllipse, right - left));
			int h = Math.Max(1, Math.Min(heightEllipse, bottom - top));
			path.AddArc(left, top, w, h, 180, 90);
			path.AddArc(right - w, top, w, h, 270, 90);
			path.AddArc(right - w, bottom - h, w, h, 0, 90);
			path.AddArc(left, bottom - h, w, h, 90, 90);
			path.CloseFigure();
			IntPtr handle = new IntPtr(++next);
			regions[handle] = new Region(path);
			return (RegionHandle*)handle.ToPointer();
		}

		public static unsafe int SetWindowRgn(WindowHandle* window, RegionHandle* region, int redraw)
		{
			Control control = Control.FromHandle(new IntPtr(window));
			control.Region = regions[new IntPtr(region)];
			regions.Remove(new IntPtr(region));
			control.Invalidate();
			return 1;
		}
	}
}
