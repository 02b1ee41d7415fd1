/*
 * Builds a shown 320x240 form holding a FrameViewControl that fills it and is wired to new media
 * service, property, bin and playback components plus the shared singleton. It also makes a
 * temporary folder where Clip writes test videos with ffmpeg. Tests add clips to Bin, then call
 * Pump or PumpUntil to run the Windows Forms message loop while the controls catch up. Shot
 * captures what the view paints and Count samples its pixels. Dispose stops playback, disposes the
 * form and the components, restores the designer flag and deletes the folder.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace FastForwardApplication.Tests.FormControls
{
	/// <summary>
	/// Test classes tagged with this collection name run one after another, because each scene
	/// changes the static designer flag and uses the process-wide singleton.
	/// </summary>
	[CollectionDefinition("FormControls windows", DisableParallelization = true)]
	public class FormControlsWindowsCollection
	{
	}

	/// <summary>A window with a frame view on a media bin, as the main window joins them; clips made with ffmpeg.</summary>
	internal sealed class FormControlsScene : IDisposable
	{
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "ffFormControls-" + Guid.NewGuid().ToString("N"));
		public readonly MediaSingletonComponent Singleton = MediaSingletonComponent.Singleton;
		public readonly MediaServiceComponent Service = new MediaServiceComponent();
		public readonly MediaPropertyComponent Property = new MediaPropertyComponent();
		public readonly MediaBinComponent Bin = new MediaBinComponent();
		public readonly MediaPlaybackComponent Playback = new MediaPlaybackComponent();
		public readonly FrameViewControl View = new FrameViewControl();
		public readonly Form Form = new Form();

		/// <summary>
		/// Read when the object is created, before the constructor overwrites the flag, so Dispose
		/// can put back the earlier value.
		/// </summary>
		private readonly int WasInDesigner = melveLia.MedullaClr.Medulla._IsInDesigner;

		public FormControlsScene()
		{
			melveLia.MedullaClr.Medulla._IsInDesigner = -1; // a program, not the designer (the test host has no entry assembly)
			Directory.CreateDirectory(Dir);
			Property.MediaService = Service;
			Bin.CaretMediaService = Service;
			Bin.CaretMediaProperty = Property;
			Playback.MediaPropertyService = Property;
			((ISupportInitialize)View).BeginInit();
			View.Dock = DockStyle.Fill;
			View.MediaBinService = Bin;
			View.MediaProperty = Property;
			View.MediaService = Service;
			View.MediaPlayback = Playback;
			((ISupportInitialize)View).EndInit();
			Form.ClientSize = new Size(320, 240);
			Form.Controls.Add(View);
			Form.Show();
			// Gives the newly shown form 100 ms of message handling, so it is created and painted
			// before a test takes its first shot.
			Pump(100);
		}

		/// <summary>A test clip: ffmpeg's test pattern (moves and counts frames), 64x48, 25 fps.</summary>
		public string Clip(string name, double seconds = 2, string source = "testsrc=size=64x48:rate=25")
		{
			string file = Path.Combine(Dir, name);
			// Invariant culture keeps a fractional duration written with a dot, so 1.5 gives "-t
			// 1.5" in any locale. The path is quoted in case the temp folder has spaces. The exit
			// code is not checked; the file-exists assert below is the only check.
			Ffmpeg.Run(string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"-f lavfi -i {0} -t {1} -pix_fmt yuv420p \"{2}\"", source, seconds, file));
			Assert.True(File.Exists(file), "ffmpeg made no " + name);
			return file;
		}

		public static void Pump(int ms)
		{
			var sw = Stopwatch.StartNew();
			// Runs for at least ms milliseconds, letting pending messages through with a 5 ms
			// sleep between passes.
			while (sw.ElapsedMilliseconds < ms)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		public static bool PumpUntil(Func<bool> done, int timeoutMs = 10000)
		{
			var sw = Stopwatch.StartNew();
			// done is tested before each pass, so a condition that already holds returns true
			// without pumping. Otherwise it gives false once more than timeoutMs has passed, and
			// callers assert on that result.
			while (!done())
			{
				if (sw.ElapsedMilliseconds > timeoutMs)
					return false;
				Application.DoEvents();
				Thread.Sleep(5);
			}
			return true;
		}

		/// <summary>What the control paints now.</summary>
		public static Bitmap Shot(Control c)
		{
			// The bitmap has the control's current size, and the caller disposes it.
			var bm = new Bitmap(c.Width, c.Height);
			c.DrawToBitmap(bm, new Rectangle(Point.Empty, c.Size));
			return bm;
		}

		public static int Count(Bitmap bm, Func<Color, bool> match)
		{
			int n = 0;
			// Samples every second pixel in both directions, so the result is at most about a
			// quarter of the pixel count: a 320x240 shot tests 160*120 = 19200 pixels.
			for (int y = 0; y < bm.Height; y += 2)
				for (int x = 0; x < bm.Width; x += 2)
					if (match(bm.GetPixel(x, y)))
						n++;
			return n;
		}

		public void Dispose()
		{
			// Playback is stopped before the form and the components it uses are disposed.
			Playback.Stop();
			Form.Dispose();
			Bin.Dispose();
			Playback.Dispose();
			Property.Dispose();
			Service.Dispose();
			melveLia.MedullaClr.Medulla._IsInDesigner = WasInDesigner;
			// An IOException is swallowed, for example when a clip file is still open, so cleanup
			// cannot fail a test that passed.
			try { Directory.Delete(Dir, true); } catch (IOException) { }
		}
	}
}
