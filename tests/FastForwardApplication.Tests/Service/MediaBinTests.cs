/*
 * Exercises the source bin joined to its media service and property (through SourceSide): adding
 * clips, moving the caret, duplicating, renaming, removing and clearing. The service and property
 * are expected to follow whichever clip holds the caret. Clips are made with ffmpeg in the shared
 * TestMedia folder, so a file made by one test stays there for the other tests of the class.
 */
using System;
using System.IO;
using System.Linq;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace FastForwardApplication.Tests.Service
{
	/// <summary>
	/// IClassFixture gives every test in the class one TestMedia instance, which is created before
	/// the first test and disposed after the last.
	/// </summary>
	public class MediaBinTests : IClassFixture<TestMedia>
	{
		private readonly TestMedia Media;

		public MediaBinTests(TestMedia media)
		{
			Media = media;
		}

		[Fact]
		public void AddedClipsAreListedWithStreamInfoAndTheCaretClipIsOpened()
		{
			string one = Media.Make("one.mp4", 2);
			// The arguments are seconds, rate, width and height: one second at 30 fps and 80x60,
			// so the later checks can tell this clip's stream info from the 25 fps, 64x48 default.
			string two = Media.Make("two.mov", 1, 30, 80, 60);
			// A png sequence of 0.4 s at the default 25 fps; the last check of the test expects
			// its duration as 10 frames (0.4 × 25).
			Media.Make("img_%04d.png", 0.4);
			string[] images = Directory.GetFiles(Media.Dir, "img_*.png").OrderBy(f => f).ToArray();
			using (SourceSide src = new SourceSide())
			{
				MediaClip first = src.Bin.AddMedia(one);
				Assert.Same(first, src.Bin.CaretClip);
				Assert.Equal(MediaClip.StatusType.Ready, first.Status);
				Assert.Equal(first.GID, src.Service.MediaID);
				Assert.True(src.Property.Online);
				Assert.Equal(2.0, src.Property.MediaDuration, 2);
				Assert.Equal(Rational.From(25, 1), src.Property.FrameRate);
				Assert.Equal(new System.Drawing.Size(64, 48), first.VideoSize);

				// The numbered image files are expected to collapse into one printf-style pattern
				// path, so the whole sequence enters the bin as a single clip.
				string[] sequence = MediaServiceComponent.ConvertImageSequenceFileNames(images, false);
				Assert.Equal(new[] { Path.Combine(Media.Dir, "img_%04d.png") }, sequence);
				// As the asserts below expect, adding a range moves the caret to the first added
				// clip (index 1), not the last.
				src.Bin.AddMediaRange(new[] { two }.Concat(sequence));

				Assert.Equal(3, src.Bin.BinClips.Count);
				MediaClip second = src.Bin.BinClips[1];
				Assert.Same(second, src.Bin.CaretClip);
				Assert.Equal(30.0, src.Property.FrameRate.Rate, 3);
				Assert.Equal(new System.Drawing.Size(80, 60), second.VideoSize);
				Assert.Equal(1.0, src.Property.MediaDuration, 2);

				MediaClip seq = src.Bin.BinClips[2];
				// The sequence is not the caret clip, so the service has not read its stream info;
				// this call reads it on demand and returns true on success.
				Assert.True(MediaBinComponent.PerformUpdateClipStreamInfo(seq));
				Assert.Equal(10, seq.VideoDurationTimeCode.FrameNumber);
			}
		}

		[Fact]
		public void RemoveClearSelectDuplicateAndRename()
		{
			string a = Media.Make("a.mp4", 0.4), b = Media.Make("b.mp4", 0.4), c = Media.Make("c.mp4", 0.4);
			using (SourceSide src = new SourceSide())
			{
				src.Bin.AddMediaRange(new[] { a, b, c });
				IMediaClipCollection clips = src.Bin.BinClips;
				Assert.Same(clips[0], src.Bin.CaretClip);

				Assert.True(src.Bin.SelectNextOrFirstClip());
				Assert.Same(clips[1], src.Bin.CaretClip);
				Assert.Equal(clips[1].GID, src.Service.MediaID);
				Assert.True(src.Bin.SelectPredOrFirstClip());
				Assert.Same(clips[0], src.Bin.CaretClip);
				// The caret is already on the first clip, so stepping back has nothing to do and
				// returns false.
				Assert.False(src.Bin.SelectPredOrFirstClip());

				MediaClip copy = src.Bin.DuplicateCaretClip(true);
				Assert.Equal(4, clips.Count);
				Assert.Equal(a, copy.FileName);
				// The duplicate keeps the source file but gets an output name made unique within
				// the bin by adding " (2)".
				Assert.Equal(Path.Combine(Media.Dir, "a (2).mp4"), copy.OutputFileName);
				Assert.Same(copy, src.Bin.CaretClip);

				// Expected to fail because clip b already has the output name b.mp4 in the same
				// folder; on success the old extension is kept.
				Assert.False(src.Bin.RenameOutputFileName(copy, "b"));
				Assert.True(src.Bin.RenameOutputFileName(copy, "slow"));
				Assert.Equal(Path.Combine(Media.Dir, "slow.mp4"), copy.OutputFileName);

				foreach (MediaClip clip in clips.ToArray())
					clip.Selected = clip == copy;
				// Only the duplicate is selected, and after it is removed the caret falls back to
				// the first clip.
				src.Bin.RemoveSelectedClips();
				Assert.Equal(3, clips.Count);
				Assert.Same(clips[0], src.Bin.CaretClip);

				src.Bin.ClearBin();
				Assert.Equal(0, clips.Count);
				Assert.Null(src.Bin.CaretClip);
				// With an empty bin the service has no media loaded.
				Assert.Null(src.Service.Media);
			}
		}

		[Fact]
		public void AUniqueOutputNameCountsOnFromAnExistingNumber()
		{
			MediaClipCollection clips = new MediaClipCollection();
			clips.Add(new MediaClip("/v/clip.mp4"));
			clips.Add(new MediaClip("/v/clip.mp4", "/v/clip (2).mp4"));
			Assert.Equal("/v/other.mp4", MediaClipCollection.FindUniqueOutputFileName(clips, "/v/other.mp4"));
			// A name that already ends in " (2)" is counted on from that number, giving " (3)"
			// rather than "clip (2) (2)".
			Assert.Equal("/v/clip (3).mp4", MediaClipCollection.FindUniqueOutputFileName(clips, "/v/clip (2).mp4"));
		}

		[Fact]
		public void AMissingFileIsMarkedOfflineAndTheServiceShowsTheError()
		{
			using (SourceSide src = new SourceSide())
			{
				// This file is never made, so the clip still enters the bin, marked offline, and
				// the service's error text names the file.
				MediaClip clip = src.Bin.AddMedia(Path.Combine(Media.Dir, "gone.mp4"));
				Assert.Equal(MediaClip.StatusType.Offline, clip.Status);
				Assert.Null(src.Service.Media);
				Assert.Contains("gone.mp4", src.Service.ErrorText);
			}
		}
	}
}
