using System;
using System.Drawing;
using System.IO;
using System.Threading;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using Xunit;

namespace FastForwardApplication.Tests.MediaClr
{
	/// <summary>Media made at test time with ffmpeg into a temporary folder.</summary>
	public sealed class MediaFolder : IDisposable
	{
		/// <summary>
		/// A new GUID for each fixture keeps parallel or leftover runs from sharing a folder.
		/// </summary>
		public readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ff-media-" + Guid.NewGuid().ToString("N"));

		public MediaFolder()
		{
			Directory.CreateDirectory(Dir);
			// 2 s at 25 fps gives 50 frames of 64x48, with an AAC audio stream.
			Make("clip.mp4", "-f lavfi -i testsrc=size=64x48:rate=25 -f lavfi -i sine=frequency=440 -t 2 -c:v libx264 -pix_fmt yuv420p -c:a aac");
			// Three 1 s solid segments, red, lime and blue, so 0.5 s is red, 1.5 s is lime and 2.5
			// s is blue.
			Make("rgb.mp4", "-f lavfi -i color=c=red:size=64x48:rate=25:d=1 -f lavfi -i color=c=lime:size=64x48:rate=25:d=1 "
				+ "-f lavfi -i color=c=blue:size=64x48:rate=25:d=1 -filter_complex [0][1][2]concat=n=3:v=1 -c:v libx264 -pix_fmt yuv420p");
			Make("still.png", "-f lavfi -i color=c=blue:size=40x30 -frames:v 1");
			Make("tone.wav", "-f lavfi -i sine=frequency=440:duration=1");
			// Even rows are 255 and odd rows 0. Lossless ffv1 keeps these exact values, and
			// top-field-first marks the file as interlaced.
			Make("fields.mkv", "-f lavfi -i color=white:s=64x48:r=25:d=0.2,format=gray,geq=lum='if(mod(Y\\,2)\\,0\\,255)' -c:v ffv1 -field_order tt");
			// A plain text file, for the not-media cases.
			File.WriteAllText(Path("notes.txt"), "no media here");
		}

		public string Path(string name)
		{
			return System.IO.Path.Combine(Dir, name);
		}

		private void Make(string name, string args)
		{
			// The output path is quoted so that spaces in the temp path survive. ffmpeg must exit
			// with 0.
			Assert.Equal(0, Ffmpeg.Run(args + " \"" + Path(name) + "\""));
		}

		public void Dispose()
		{
			// An IOException is ignored, so a file still held open cannot fail the run at cleanup.
			try { Directory.Delete(Dir, true); } catch (IOException) { }
		}
	}

	public class MediaTests : IClassFixture<MediaFolder>
	{
		private readonly MediaFolder media;

		public MediaTests(MediaFolder media)
		{
			this.media = media;
		}

		[Fact]
		public void ClipOpensWithItsSizeRateDurationAndStreams()
		{
			using (SuperMedia clip = SuperMedia.FromPath(media.Path("clip.mp4")))
			{
				VideoStreamInfo info = ((ISuperMedia)clip).VideoStreamInf;
				Assert.Equal(new Size(64, 48), info.Size);
				Assert.Equal(25.0, info.FrameRate.Rate);
				// 2 s at 25 fps is 50 frames.
				Assert.Equal(50L, info.Duration.FrameNumber);
				Assert.Equal(2.0, info.Duration.Time, 6);
				Assert.Equal(media.Path("clip.mp4"), ((ISuperMedia)clip).Path);
				Assert.Equal(44100.0, ((ISuperMedia)clip).AudioStreamInf.SampleRate.Rate);
			}
		}

		[Fact]
		public void StillImageOpensAsMediaOfOneFrame()
		{
			using (SuperMedia still = SuperMedia.FromPath(media.Path("still.png")))
			{
				ISuperMedia m = still;
				Assert.Equal(new Size(40, 30), m.VideoStreamInf.Size);
				Assert.Equal(1L, m.VideoStreamInf.Duration.FrameNumber);
				// Asking for a frame at 5 s of a one-frame still still returns its only frame.
				using (Bitmap bm = m.GetVideoFrame(5.0).CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
				{
					Assert.True(bm.GetPixel(20, 15).B > 240);
				}
			}
		}

		[Fact]
		public void FileThatIsNoMediaIsNotOpened()
		{
			object opened;
			Assert.False(MedullaMedia.TryOpenMedia(out opened, media.Path("notes.txt")));
			Assert.Null(opened);
			// Non-media and missing files both give null. A file with audio only throws instead,
			// as the next test shows.
			Assert.Null(SuperMedia.FromPath(media.Path("notes.txt")));
			Assert.Null(SuperMedia.FromPath(media.Path("missing.mp4")));
		}

		[Fact]
		public void MediaWithoutVideoIsRefusedAsUnsupportedVideoFormat()
		{
			Exception e = Assert.ThrowsAny<Exception>(() => SuperMedia.FromPath(media.Path("tone.wav")));
			Assert.Equal("Unsupported video format", e.Message);
		}

		[Fact]
		public void SolidColourFramesDecodeToBitmapsOfTheirColour()
		{
			using (SuperMedia clip = SuperMedia.FromPath(media.Path("rgb.mp4")))
			{
				ISuperVidFrame frame = ((ISuperMedia)clip).GetVideoFrame(0.5);
				// 0.5 s at 25 fps is 12.5 frames, which lands on frame 12.
				Assert.Equal(12L, frame.VideoFrameInf.TimeCode.FrameNumber);
				using (Bitmap bm = frame.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
				{
					AssertColour(bm.GetPixel(32, 24), 255, 0, 0);
				}
				frame.Close();
				// The display frame is scaled to 32x24, so its centre is at (16, 12).
				ISuperVidFrame small = ((ISuperMedia)clip).GetDisplayVideoFrame(new Size(32, 24), TimeCode.FromSeconds(0.5), MediaParam.MediaFormat_BGRA_UNIT8);
				using (Bitmap bm = small.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
				{
					Assert.Equal(new Size(32, 24), bm.Size);
					AssertColour(bm.GetPixel(16, 12), 255, 0, 0);
				}
				small.Close();
			}
		}

		private static void AssertColour(Color c, int r, int g, int b)
		{
			// The ±6 tolerance absorbs the colour error from yuv420p and H.264.
			Assert.InRange(c.R, r - 6, r + 6);
			Assert.InRange(c.G, g - 6, g + 6);
			Assert.InRange(c.B, b - 6, b + 6);
		}

		/// <summary>
		/// Row 0 belongs to the top field. The top field alone gives two white rows, the bottom
		/// field alone two black rows, and blend a mid grey.
		/// </summary>
		[Theory]
		[InlineData(MedullaMedia.DeinterlaceModeType.None, 255, 0)]
		[InlineData(MedullaMedia.DeinterlaceModeType.OnlyTopField, 255, 255)]
		[InlineData(MedullaMedia.DeinterlaceModeType.OnlyBottomField, 0, 0)]
		[InlineData(MedullaMedia.DeinterlaceModeType.Blend, 128, 128)]
		public void InterlacedFrameShowsTheChosenFields(MedullaMedia.DeinterlaceModeType mode, int line0, int line1)
		{
			using (SuperMedia clip = SuperMedia.FromPath(media.Path("fields.mkv")))
			{
				Assert.True(((ISuperMedia)clip).VideoStreamInf.Interlaced);
				ISuperVidFrame frame = ((ISuperMedia)clip).GetVideoFrame(0.0);
				using (Bitmap bm = frame.CreateBitmap(mode))
				{
					Assert.InRange(bm.GetPixel(8, 0).G, line0 - 2, line0 + 2);
					Assert.InRange(bm.GetPixel(8, 1).G, line1 - 2, line1 + 2);
				}
				frame.Close();
			}
		}

		[Fact]
		public void PlaybackThreadCallsDecodeAtSizeAndDrawIntoADeviceContext()
		{
			using (SuperMedia clip = SuperMedia.FromPath(media.Path("rgb.mp4")))
			using (ComObject threadMedia = ComObject.FromIUnknown(((ISuperMedia)clip).Media, typeof(IMedia).GUID))
			using (ComObject decoder = MedullaMedia.GetVidCpuFrameDecoderFromMedia(threadMedia))
			using (ComObject frame = MedullaMedia.GetVideoFrameFormDecoder(decoder, 2.5, MediaParam.MediaFormat_BGR_UNIT8, MediaParam.MediaPurpose_Playback, new Size(32, 24)))
			using (Bitmap target = new Bitmap(100, 100))
			{
				MedullaMedia.TryLockUnlockFrame(frame);
				VideoFrameInfo info = MedullaMedia.GetVideoFrameInfo(frame);
				Assert.Equal(new Size(32, 24), info.Size);
				// 2.5 s at 25 fps is 62.5 frames, which gives frame 62 in the blue segment.
				Assert.Equal(62L, info.TimeCode.FrameNumber);
				using (Graphics g = Graphics.FromImage(target))
				{
					// The HDC must be released before the bitmap's pixels are read.
					IntPtr hdc = g.GetHdc();
					MedullaMedia.DrawBitmap(frame, MedullaMedia.DeinterlaceModeType.None, hdc, new Rectangle(10, 10, 50, 50));
					g.ReleaseHdc(hdc);
				}
				// (35, 35) lies inside the drawn rectangle from 10 to 60. (80, 80) lies outside
				// and stays transparent, as a new bitmap starts.
				AssertColour(target.GetPixel(35, 35), 0, 0, 255);
				Assert.Equal(0, target.GetPixel(80, 80).A);
			}
		}

		[Fact]
		public void FrameWorkerRendersAPushedFrameIntoTheDisplaySize()
		{
			using (MediaFrameWorkerComponentClr worker = new MediaFrameWorkerComponentClr())
			using (SuperMedia clip = SuperMedia.FromPath(media.Path("rgb.mp4")))
			{
				worker.Start();
				MedullaMedia.WriteVideoFrameSizeProperty(worker.Settings, new Size(40, 40));
				worker.PushSource(((ISuperMedia)clip).GetVideoFrame(1.5));
				ISuperVidFrame done = null;
				// The loop polls every 20 ms for up to 5 s.
				for (int i = 0; i < 250 && done == null; i++)
				{
					Thread.Sleep(20);
					done = worker.TryPopLastSuperVidFrame();
				}
				Assert.NotNull(done);
				// The 40x40 request keeps the 4:3 shape of 64x48, so the frame comes out 40x30.
				Assert.Equal(new Size(40, 30), done.VideoFrameInf.Size);
				using (Bitmap bm = done.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
				{
					AssertColour(bm.GetPixel(20, 15), 0, 255, 0);
				}
				worker.Stop();
			}
		}

		[Fact]
		public void SmpteTextFormatsAndParses()
		{
			// 3 h at 25 fps is 270000 frames, plus 5.
			TimeCode pal = TimeCode.From(3 * 3600 * 25 + 5, 1, 25);
			Assert.Equal("03:00:00:05", MedullaMedia.SmpteTimeCodeTextFrom(pal));
			TimeCode ntscMinute = TimeCode.From(1800 * 1001, 1001, 30000);
			// At the start of a minute, drop-frame code skips labels 00 and 01, so frame 1800
			// reads ";02".
			Assert.Equal("00:01:00;02", MedullaMedia.SmpteTimeCodeTextFrom(ntscMinute, TimeCodeFormatType.SmpteDropped));
			Assert.Equal("00:01:00:00", MedullaMedia.SmpteTimeCodeTextFrom(ntscMinute, TimeCodeFormatType.SmpteNonDropped));
			Assert.Equal("--:--:--:--", MedullaMedia.SmpteTimeCodeTextFrom(TimeCode.Disabled));

			TimeCode parsed;
			Assert.True(MedullaMedia.TryParseSmpteTimeCode(out parsed, "03:00:00:05", Rational.RatePal25));
			Assert.Equal(pal.FrameNumber, parsed.FrameNumber);
			Assert.Equal(pal.Time, parsed.Time, 9);
			Assert.True(MedullaMedia.TryParseSmpteTimeCode(out parsed, "00:01:00;02", Rational.RateNtsc2997));
			Assert.Equal(1800L, parsed.FrameNumber);
			// Minute 10 drops no labels, so ";00" parses and formats back unchanged.
			Assert.True(MedullaMedia.TryParseSmpteTimeCode(out parsed, "00:10:00;00", Rational.RateNtsc2997));
			Assert.Equal("00:10:00;00", MedullaMedia.SmpteTimeCodeTextFrom(parsed));
			// Frame 25 and minute 61 are out of range.
			Assert.False(MedullaMedia.TryParseSmpteTimeCode(out parsed, "00:00:01:25", Rational.RatePal25));
			Assert.False(MedullaMedia.TryParseSmpteTimeCode(out parsed, "00:61:00:00", Rational.RatePal25));
			Assert.False(MedullaMedia.TryParseSmpteTimeCode(out parsed, "ab:cd", Rational.RatePal25));
		}

		[Fact]
		public void TimeCodesGoIntoValueSetsAndBack()
		{
			ValueSetObject vs = new ValueSetObject();
			vs.Create();
			Guid id = MediaParam.ID_CutInTime;
			Assert.False(MedullaMedia.ContainsTimeCode(vs, id));
			// A missing time code reads back as disabled or invalid.
			Assert.True(TimeCode.IsDisabledOrInvalid(MedullaMedia.GetTimeCode(vs, id)));
			TimeCode tc = TimeCode.From(1001 * 7, 1001, 30000);
			MedullaMedia.SetTimeCode(vs, id, tc);
			Assert.True(MedullaMedia.ContainsTimeCode(vs, id));
			Assert.True(TimeCode.ValueEquals(tc, MedullaMedia.GetTimeCode(vs, id)));
		}

		[Fact]
		public void SimpleTranscoderWritesTheCutRange()
		{
			string target = media.Path("cut.mp4");
			using (MediaSimpleTranscoderClr tr = new MediaSimpleTranscoderClr())
			{
				tr.SourceFileName = media.Path("clip.mp4");
				tr.TargetFileName = target;
				// Frames 10 to 40 at 25 fps make a 30-frame cut.
				tr.CutIn = TimeCode.From(10, 1, 25);
				tr.CutOut = TimeCode.From(40, 1, 25);
				Assert.Equal(0, tr.Begin());
				int steps = 0, hr;
				// NextFrame returns 0 for each frame and 1 at the end.
				while ((hr = tr.NextFrame()) == 0)
				{
					steps++;
				}
				Assert.Equal(1, hr);
				long current, total;
				tr.GetProgress(out current, out total);
				Assert.Equal(30L, total);
				Assert.Equal(30L, current);
				Assert.Equal(0, tr.Finish());
				Assert.Equal(0, tr.Abort());
			}
			using (SuperMedia result = SuperMedia.FromPath(target))
			{
				Assert.Equal(30L, ((ISuperMedia)result).VideoStreamInf.Duration.FrameNumber);
				Assert.Equal(new Size(64, 48), ((ISuperMedia)result).VideoStreamInf.Size);
				Assert.NotNull(((ISuperMedia)result).AudioStream);
			}
		}

		[Fact]
		public void AbortedTranscodingLeavesNoFileAndBadSourceFailsToBegin()
		{
			string target = media.Path("aborted.mp4");
			MediaSimpleTranscoderClr tr = new MediaSimpleTranscoderClr();
			tr.SourceFileName = media.Path("clip.mp4");
			tr.TargetFileName = target;
			Assert.Equal(0, tr.Begin());
			Assert.Equal(0, tr.NextFrame());
			// Abort removes the partial target, and every later NextFrame fails.
			Assert.Equal(0, tr.Abort());
			Assert.False(File.Exists(target));
			Assert.True(tr.NextFrame() < 0);

			tr.SourceFileName = media.Path("notes.txt");
			Assert.True(tr.Begin() < 0);
		}
	}
}
