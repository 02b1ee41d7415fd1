/*
 * Drives the media property of the caret clip: frame steps, mark and cut points, and playback
 * through MediaPlaybackComponent. Playback advances on the Windows Forms message loop, so the
 * tests pump that loop with Application.DoEvents while they wait.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace FastForwardApplication.Tests.Service
{
	public class MediaPropertyTests : IClassFixture<TestMedia>
	{
		private readonly TestMedia Media;

		public MediaPropertyTests(TestMedia media)
		{
			Media = media;
		}

		/// <summary>
		/// Frame n at 25 fps, the rate the generated clips use.
		/// </summary>
		private static TimeCode Frame(long n)
		{
			return TimeCode.From(n, Rational.From(1, 25));
		}

		[Fact]
		public void MarksCutsAndFrameStepsGoToTheCaretClip()
		{
			using (SourceSide src = new SourceSide())
			{
				MediaClip clip = src.Bin.AddMedia(Media.Make("marks.mp4", 2));
				MediaPropertyComponent prop = src.Property;
				int markChanges = 0;
				src.Bin.ClipPropertyChanged += (s, e) => { if (e.PropertyName == "MarkRange" && e.Clip == clip) markChanges++; };

				prop.FrameForward();
				prop.FrameForward();
				Assert.Equal(2, prop.MediaTimeCode.FrameNumber);
				prop.FrameBackward();
				Assert.Equal(1, prop.VideoFrameNumber);

				prop.MediaTimeCode = Frame(10);
				prop.SetMarkInAtCurrent();
				prop.MediaTimeCode = Frame(20);
				prop.SetMarkOutAtCurrent();
				Assert.Equal(10, clip.MarkInTimeCode.FrameNumber);
				// Out points are stored one past the current frame, so marking out at frame 20
				// gives 21; cutting out at 40 likewise gives 41.
				Assert.Equal(21, clip.MarkOutTimeCode.FrameNumber);
				// One MarkRange change for the in point and one for the out point.
				Assert.Equal(2, markChanges);

				prop.MediaTimeCode = Frame(5);
				prop.SetCutInAtCurrent();
				prop.MediaTimeCode = Frame(40);
				prop.SetCutOutAtCurrent();
				Assert.Equal(5, clip.CutInTimeCode.FrameNumber);
				Assert.Equal(41, clip.CutOutTimeCode.FrameNumber);

				prop.GotoIn();
				Assert.Equal(5, prop.VideoFrameNumber);
				prop.GotoOut();
				// GotoOut lands on the last included frame, 40, one before the stored out point of
				// 41.
				Assert.Equal(40, prop.VideoFrameNumber);
				prop.MediaTimeCode = Frame(40);
				prop.FrameForward();
				// Stepping forward from 40 still reaches 41, even though 41 is the stored cut out
				// point.
				Assert.Equal(41, prop.VideoFrameNumber);
				Assert.False(string.IsNullOrEmpty(prop.MediaRangeText));
			}
		}

		/// <summary>
		/// Pumps the message loop until the condition turns false or ms milliseconds have passed;
		/// it returns either way, so callers check the state themselves.
		/// </summary>
		private static void PumpWhile(Func<bool> condition, int ms)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (condition() && sw.ElapsedMilliseconds < ms)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		[Fact]
		public void PlaybackAdvancesTheTimeAndStopsAtTheEnd()
		{
			using (SourceSide src = new SourceSide())
			using (MediaPlaybackComponent playback = new MediaPlaybackComponent())
			{
				src.Bin.AddMedia(Media.Make("play.mp4", 1));
				playback.MediaPropertyService = src.Property;

				playback.Play();
				Assert.True(playback.Playing);
				Assert.True(src.Property.Playing);
				PumpWhile(() => src.Property.VideoFrameNumber < 3, 3000);
				playback.TogglePlayback();
				Assert.False(src.Property.Playing);
				long stoppedAt = src.Property.VideoFrameNumber;
				// The one-second clip has frames 0 to 24, and the stop must come after frame 3 but
				// before the end, which leaves room for timer jitter.
				Assert.InRange(stoppedAt, 3, 24);
				// While playback is stopped, pumping the loop must not move the time any further.
				PumpWhile(() => true, 100);
				Assert.Equal(stoppedAt, playback.MediaTimeCode.FrameNumber);

				playback.PlaybackSpeed = 4.0;
				playback.Play();
				PumpWhile(() => playback.Playing, 3000);
				Assert.False(playback.Playing);
				// At four times speed the clip runs out within the wait, and playback stops by
				// itself on the last frame, 24.
				Assert.Equal(24, src.Property.VideoFrameNumber);
			}
		}
	}
}
