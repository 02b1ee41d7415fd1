using System;
using System.IO;
using melveLia.MedullaClr.MediaClr.Service;

namespace FastForwardApplication.Tests.Service
{
	/// <summary>Clips made with ffmpeg in a temp folder, and the source side of the program's components joined as its form joins them.</summary>
	public sealed class TestMedia : IDisposable
	{
		/// <summary>
		/// Unique per fixture instance; Dispose removes the whole folder.
		/// </summary>
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "ffService-" + Guid.NewGuid().ToString("N"));

		public TestMedia()
		{
			AsProgram();
			Directory.CreateDirectory(Dir);
		}

		/// <summary>The test host has no entry assembly, which Medulla.IsInDesigner takes for the forms designer: run as the program.</summary>
		public static void AsProgram()
		{
			melveLia.MedullaClr.Medulla._IsInDesigner = -1;
		}

		/// <summary>A test pattern clip: w x h, rate, seconds (mp4/mov by extension, png sequence for "%04d").</summary>
		public string Make(string name, double seconds, int rate = 25, int w = 64, int h = 48)
		{
			string path = Path.Combine(Dir, name);
			// Invariant culture writes 0.4 as "0.4" whatever the locale, so ffmpeg reads the
			// duration correctly.
			string args = string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"-f lavfi -i testsrc=size={0}x{1}:rate={2} -t {3} -pix_fmt yuv420p \"{4}\"", w, h, rate, seconds, path);
			// For a png sequence the yuv420p pixel format is dropped, so ffmpeg keeps its own
			// format for the images.
			if (name.Contains("%"))
				args = args.Replace("-pix_fmt yuv420p ", "");
			Ffmpeg.Run(args);
			return path;
		}

		public void Dispose()
		{
			// Failures while cleaning up are ignored, so a file still in use can't fail the test
			// run.
			try { Directory.Delete(Dir, true); } catch (Exception) { }
		}
	}

	/// <summary>Source bin, its media service and media property, as FormFastForwardApplication.Designer joins them.</summary>
	public sealed class SourceSide : IDisposable
	{
		public readonly MediaServiceComponent Service = new MediaServiceComponent();
		public readonly MediaPropertyComponent Property = new MediaPropertyComponent();
		public readonly MediaBinComponent Bin = new MediaBinComponent();

		public SourceSide()
		{
			// The property gets its clip from the bin through CaretMediaProperty below, not
			// through a bin link of its own.
			Property.MediaBin = null;
			Property.MediaService = Service;
			Bin.CaretMediaProperty = Property;
			Bin.CaretMediaService = Service;
			Bin.MultiSelectEnabled = true;
		}

		public void Dispose()
		{
			// The bin goes first, since it refers to the property and the service.
			Bin.Dispose();
			Property.Dispose();
			Service.Dispose();
		}
	}
}
