/*
 * Holds a window handle, its device context and its bounds for sampling desktop colors. Cleanup
 * returns the device context and resets both handles, and every dispose path runs it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	public partial class DesktopBitmap : IDisposable
	{
		private unsafe HWND__* mDesktopHwnd;

		private unsafe HDC__* mDesktopHDC;

		private Rectangle mDesktopBounds;

		private void ReleaseUnmanaged()
		{
			this.Cleanup();
		}

		private void DisposeManaged()
		{
			this.Cleanup();
		}

		public unsafe DesktopBitmap()
		{
			this.mDesktopHwnd = null;
			this.mDesktopHDC = null;
		}

		/// <summary>
		/// Samples a square area; for example, a rectSize of 3 becomes a 3x3 Size.
		/// </summary>
		public Color ColorAt(Point position, int rectSize)
		{
			return this.ColorAt(position, new Size(rectSize, rectSize));
		}

		private unsafe void Cleanup()
		{
			// The device context is released only if one was obtained. Both handles are nulled
			// afterwards, so a second Cleanup does nothing.
			if (this.mDesktopHDC != null)
			{
				Module1.ReleaseDC(this.mDesktopHwnd, this.mDesktopHDC);
			}
			this.mDesktopHwnd = null;
			this.mDesktopHDC = null;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposeManaged();
			}
			else
			{
				this.ReleaseUnmanaged();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
