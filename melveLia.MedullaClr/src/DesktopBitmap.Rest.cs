/*
 * Samples screen pixels around a point and averages their colour.
 */
using System;
using System.Drawing;

namespace melveLia.MedullaClr
{
	public partial class DesktopBitmap
	{
		/// <summary>Average colour of the screen in a rectangle of that size centred on position.</summary>
		public Color ColorAt(Point position, Size size)
		{
			// Sizes below 1 become 1, so the average never divides by zero.
			int width = Math.Max(1, size.Width);
			int height = Math.Max(1, size.Height);
			// For size 4x4 at (10,10) the rectangle starts at (8,8) and covers 8 to 11 on each
			// axis.
			Rectangle rect = new Rectangle(position.X - width / 2, position.Y - height / 2, width, height);
			this.mDesktopBounds = rect;
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.CopyFromScreen(rect.Location, Point.Empty, rect.Size);
				}
				long r = 0, g = 0, b = 0;
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width; x++)
					{
						Color c = bitmap.GetPixel(x, y);
						r += c.R;
						g += c.G;
						b += c.B;
					}
				}
				int n = width * height;
				// Integer division truncates each channel average; the result is opaque.
				return Color.FromArgb((int)(r / n), (int)(g / n), (int)(b / n));
			}
		}
	}
}
