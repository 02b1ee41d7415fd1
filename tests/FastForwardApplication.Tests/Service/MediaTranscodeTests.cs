/*
 * Builds the export chain as the program's form wires it: source bin, export bin service,
 * transcode service and target bin. It runs the simple transcoder on generated clips and checks
 * the target file names under each target path mode. It also checks that a cut range shortens the
 * output and how many clips count as needing a transcode. Export owns all four components and
 * disposes the transcode service first and the source side last.
 */
using System;
using System.IO;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace FastForwardApplication.Tests.Service
{
	public class MediaTranscodeTests : IClassFixture<TestMedia>
	{
		private readonly TestMedia Media;

		public MediaTranscodeTests(TestMedia media)
		{
			Media = media;
		}

		/// <summary>Export bin and transcode service between a source and a target bin, joined as the form joins them.</summary>
		private sealed class Export : IDisposable
		{
			public readonly SourceSide Src = new SourceSide();
			public readonly MediaBinComponent Target = new MediaBinComponent();
			public readonly MediaExportBinServiceComponent ExportBin = new MediaExportBinServiceComponent();
			public readonly MediaTranscodeServiceComponent Transcode = new MediaTranscodeServiceComponent();

			public Export()
			{
				// Both components stay in initialization until every link is set and are ended
				// together after the wiring.
				ExportBin.BeginInit();
				Transcode.BeginInit();
				ExportBin.SourceClipsLinkedTo = MediaExportBinServiceComponent.BinClipsLinking.BinClips;
				ExportBin.SourceMediaBin = Src.Bin;
				ExportBin.TargetMediaBin = Target;
				Transcode.ExportBinService = ExportBin;
				Transcode.MediaService = Src.Service;
				// Added to source names after a dash; for example, ta.mp4 becomes ta-ReSpeedr.mp4.
				Transcode.NewFileNameExtension = "ReSpeedr";
				Transcode.SourceClipsLinkedTo = MediaTranscodeServiceComponent.BinClipsLinking.LinkedToExportBinService;
				Transcode.SourceMediaBin = Src.Bin;
				Transcode.TargetClipsLinkedTo = MediaTranscodeServiceComponent.BinClipsLinking.LinkedToExportBinService;
				Transcode.TargetMediaBin = Target;
				// Keeps settings saved by the program out of the test.
				Transcode.AutoLoadPersistentSettings = false;
				Transcode.AskDeleteFile = false;
				Transcode.DefaultTranscoder = MediaTranscodeServiceComponent.DefaultTranscoderType.Simple;
				ExportBin.EndInit();
				Transcode.EndInit();
			}

			public void Dispose()
			{
				Transcode.Dispose();
				ExportBin.Dispose();
				Target.Dispose();
				Src.Dispose();
			}
		}

		/// <summary>
		/// Reads the duration, in seconds, of a file's video stream.
		/// </summary>
		private static double DurationOf(string file)
		{
			using (SuperMedia m = SuperMedia.FromPath(file))
				return m.VideoStreamInf.Duration.Time;
		}

		[Fact]
		public void TheBinClipsAreExportedIntoTheTargetBinNamedByPathMode()
		{
			string a = Media.Make("ta.mp4", 1), b = Media.Make("tb.mp4", 1);
			string extra = Path.Combine(Media.Dir, "out");
			Directory.CreateDirectory(extra);
			using (Export ex = new Export())
			{
				ex.Src.Bin.AddMediaRange(new[] { a, b });
				MediaClip clipA = ex.Src.Bin.BinClips[0];
				// A cut from frame 5 to frame 15 at 25 fps keeps 10 frames, so the output is
				// expected to last 0.4 s.
				clipA.SetCutInOut(TimeCode.From(5, Rational.From(1, 25)), TimeCode.From(15, Rational.From(1, 25)));

				Assert.True(ex.Transcode.StartEnabled);
				Assert.True(ex.Transcode.Start());
				// Start runs to completion before it returns, since the status is already
				// Finished.
				Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Finished, ex.Transcode.CurrentStatus);
				string targetA = Path.Combine(Media.Dir, "ta-ReSpeedr.mp4");
				Assert.Equal(new[] { targetA, Path.Combine(Media.Dir, "tb-ReSpeedr.mp4") },
					Array.ConvertAll(ex.Target.BinClips.ToArray(), c => c.FileName));
				Assert.Equal(0.4, DurationOf(targetA), 1);
				Assert.Equal(1.0, DurationOf(Path.Combine(Media.Dir, "tb-ReSpeedr.mp4")), 1);

				// In tryout mode the names get "-tryout" instead of the extension, and the extra
				// path mode writes them into the out folder.
				ex.Transcode.TryoutMode = true;
				ex.Transcode.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.ExtraTragetPath;
				ex.Transcode.TargetDirectoryPath = extra;
				Assert.True(ex.Transcode.Start());
				string tryoutB = Path.Combine(extra, "tb-tryout.mp4");
				Assert.Equal(new[] { Path.Combine(extra, "ta-tryout.mp4"), tryoutB },
					Array.ConvertAll(ex.Target.BinClips.ToArray(), c => c.FileName));

				// Only clip a is exported again, so its target entry is replaced by a temp file
				// named with both suffixes, while b's tryout entry stays in the target bin.
				ex.Transcode.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.SystemTemp;
				ex.Src.Bin.BinClips.Remove(ex.Src.Bin.BinClips[1]);
				Assert.True(ex.Transcode.Start());
				string temp = Path.Combine(Path.GetTempPath(), "ta-tryout-ReSpeedr.mp4");
				Assert.Equal(new[] { temp, tryoutB }, Array.ConvertAll(ex.Target.BinClips.ToArray(), c => c.FileName));
				Assert.True(File.Exists(temp));
				File.Delete(temp);
			}
		}

		[Fact]
		public void TheExportBinKnowsWhichClipsNeedATranscode()
		{
			string a = Media.Make("ra.mp4", 0.4), b = Media.Make("rb.mp4", 0.4);
			using (Export ex = new Export())
			{
				ex.Src.Bin.AddMediaRange(new[] { a, b });
				MediaClip clipA = ex.Src.Bin.BinClips[0];
				// Before any export, both clips need a transcode.
				Assert.Equal(2, ex.Transcode.TranscodeRequiredClipCount);
				Assert.True(ex.Transcode.Start());
				ex.Transcode.UpdateTranscodeRequired();
				// After the export, and once the count is recomputed, the existing target files
				// match and no clip needs a transcode.
				Assert.Equal(0, ex.Transcode.TranscodeRequiredClipCount);
				Assert.False(ex.Transcode.TranscodeRequired);

				clipA.CutOutTimeCode = TimeCode.From(5, Rational.From(1, 25));
				// Changing the cut of clip a makes just that clip need a transcode again, without
				// an explicit update.
				Assert.Equal(1, ex.Transcode.TranscodeRequiredClipCount);
				Assert.True(ex.ExportBin.TranscodeRequired(clipA, null));

				ex.Transcode.Profile = MediaTranscodeProfile.HighQuality;
				ex.Transcode.UpdateTranscodeRequired();
				// A different profile makes both clips need a transcode once the count is
				// recomputed.
				Assert.Equal(2, ex.Transcode.TranscodeRequiredClipCount);
			}
		}
	}
}
