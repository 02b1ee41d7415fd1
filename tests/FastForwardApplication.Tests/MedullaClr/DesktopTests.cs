/*
 * Shows a borderless form of one solid colour at a fixed place on screen and lets it paint. It
 * then checks that DesktopBitmap reads that colour at the form's centre, and that
 * IsControlReallyVisible follows Show and Hide.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using melveLia.MedullaClr;
using Xunit;

namespace FastForwardApplication.Tests.MedullaClr
{
	public class DesktopTests
	{
		[Fact]
		public void ColourPickerSamplesTheScreenUnderThePoint()
		{
			using (var form = new Form { BackColor = Color.FromArgb(200, 40, 20), StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(50, 50, 200, 150), FormBorderStyle = FormBorderStyle.None })
			using (var desktop = new DesktopBitmap())
			{
				form.Show();
				// About 400 ms of pumped messages give the form time to appear and paint before
				// the screen is sampled.
				for (int i = 0; i < 20; i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				// (100, 75) is the middle of the 200 by 150 form.
				Point centre = form.PointToScreen(new Point(100, 75));
				Color c = desktop.ColorAt(centre, 5);
				Assert.Equal(Color.FromArgb(200, 40, 20).ToArgb(), c.ToArgb());
				Assert.True(Medulla.IsControlReallyVisible(form));
				form.Hide();
				Assert.False(Medulla.IsControlReallyVisible(form));
			}
		}
	}
}
