/*
 * xUnit tests that drive the media form controls inside real windows. Each test builds a
 * FormControlsScene, loads clips made by ffmpeg into its bin, and pumps messages until the
 * asynchronous load shows. It then checks shown frames, sampled pixels, display matrices, menu
 * checks, list items or transcode results. Protected handlers (OnScroll, OnDragOver, OnDragDrop)
 * are called through reflection to act as user input. Bar and Ruler are small fakes of the scroll
 * bar and ruler interfaces that the timeline coordinator talks to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace FastForwardApplication.Tests.FormControls
{
	[Collection("FormControls windows")]
	public class FrameViewTests
	{
		static bool Colored(Color c)
		{
			// A pixel is coloured when its largest and smallest channels differ by more than 60:
			// (200,40,40) differs by 160 and counts, while any gray such as (128,128,128) differs
			// by 0 and does not.
			return Math.Max(c.R, Math.Max(c.G, c.B)) - Math.Min(c.R, Math.Min(c.G, c.B)) > 60;
		}

		[Fact]
		public void ViewerShowsTheFrameOfTheLoadedClipFollowsTheTimeZoomsAndPans()
		{
			using (var s = new FormControlsScene())
			{
				using (Bitmap empty = FormControlsScene.Shot(s.View))
				{ // no media: the "Video?" text (gray) on the black background
					Assert.Equal(0, FormControlsScene.Count(empty, Colored));
					// The text is found as gray pixels, with equal channels brighter than 60,
					// which the black background never matches.
					Assert.True(FormControlsScene.Count(empty, c => c.R > 60 && c.R == c.G && c.G == c.B) > 0);
				}

				s.Bin.AddMedia(s.Clip("a.mp4"));
				// The frame arrives asynchronously after AddMedia, so the test pumps until it is
				// set. The first frame shown is frame 0.
				Assert.True(FormControlsScene.PumpUntil(() => s.View.DisplayFrame != null));
				Assert.Equal(0, s.View.DisplayFrame.VideoFrameInf.TimeCode.FrameNumber);
				using (Bitmap shown = FormControlsScene.Shot(s.View))
					Assert.True(FormControlsScene.Count(shown, Colored) > 100); // the test pattern's colour bars

				s.Property.MediaTime = 1.0;
				// At 25 fps, a media time of 1.0 s is frame 25.
				Assert.True(FormControlsScene.PumpUntil(() => s.View.DisplayFrame.VideoFrameInf.TimeCode.FrameNumber == 25));

				// A Matrix's Elements are {m11, m12, m21, m22, dx, dy}: index 0 is the horizontal
				// scale, and indexes 4 and 5 are the x and y offsets.
				float scale0 = s.View.GetImageToDisplayMatrix().Elements[0];
				s.View.SetDisplayZoomWithEnlargement(2f, Point.Empty);
				FormControlsScene.Pump(200);
				Assert.Equal(2f, s.View.DisplayScale);
				float[] zoomed = s.View.GetImageToDisplayMatrix().Elements;
				// Zooming by 2 doubles the horizontal scale; the check is to 2 decimal places.
				Assert.Equal(scale0 * 2, zoomed[0], 2);

				s.View.ScrollView(30, -10);
				s.View.Invalidate();
				FormControlsScene.Pump(200);
				float[] panned = s.View.GetImageToDisplayMatrix().Elements;
				// ScrollView(30, -10) shifts the image-to-display offsets by +30 in x and -10 in
				// y, checked to one decimal place.
				Assert.Equal(zoomed[4] + 30, panned[4], 1);
				Assert.Equal(zoomed[5] - 10, panned[5], 1);
			}
		}

		[Fact]
		public void ViewerShowsTheErrorOverlayOfAClipThatCannotBeRead()
		{
			using (var s = new FormControlsScene())
			{
				string bad = Path.Combine(s.Dir, "broken.mp4");
				// A text file with an .mp4 name cannot be decoded, so the load should end in the
				// error overlay instead of a frame.
				File.WriteAllText(bad, "not a video");
				s.Bin.AddMedia(bad);
				Assert.True(FormControlsScene.PumpUntil(() => s.View.CurrentOverlay != null));
				Assert.Equal(FrameViewControl.StyleType.Error, s.View.CurrentOverlay.Style);
				FormControlsScene.Pump(100);
				using (Bitmap shot = FormControlsScene.Shot(s.View))
					Assert.True(FormControlsScene.Count(shot, c => c.ToArgb() == Color.DarkRed.ToArgb()) > shot.Width * shot.Height / 8);
			}
		}

		[Fact]
		public void PlaybackShowsSuccessiveFrames()
		{
			using (var s = new FormControlsScene())
			{
				s.Bin.AddMedia(s.Clip("play.mp4", 4));
				Assert.True(FormControlsScene.PumpUntil(() => s.View.DisplayFrame != null));
				var shown = new List<long>();
				// Frame numbers are collected under a lock, since the event may be raised off the
				// UI thread.
				s.View.DisplayFrameChanged += (o, e) => { lock (shown) shown.Add(e.TC.FrameNumber); };

				s.Playback.Play();
				// The result is not asserted here. The count is checked below, after Stop and a
				// short pump, so late events are included too.
				FormControlsScene.PumpUntil(() => { lock (shown) return shown.Count >= 8; }, 5000);
				s.Playback.Stop();
				FormControlsScene.Pump(100);

				lock (shown)
				{
					Assert.True(shown.Count >= 8, "frames shown: " + shown.Count);
					// Each frame shown must have a higher number than the one before it: playback
					// moves forward, never repeats and never goes back.
					for (int i = 1; i < shown.Count; i++)
						Assert.True(shown[i] > shown[i - 1], string.Join(",", shown));
				}
			}
		}

		[Fact]
		public void OptionMenuSwitchesFieldsAndPlaybackOptions()
		{
			using (var s = new FormControlsScene())
			using (var menu = new FrameViewOptionMenuComponent())
			{
				menu.FrameView = s.View;
				// Linking the menu component gives the view a ContextMenuStrip whose first two
				// items hold the field and playback submenus this test uses.
				ContextMenuStrip strip = s.View.ContextMenuStrip;
				var fields = (ToolStripMenuItem)strip.Items[0];
				var playback = (ToolStripMenuItem)strip.Items[1];

				fields.DropDownItems[1].PerformClick();
				Assert.Equal(MedullaMedia.DeinterlaceModeType.OnlyBottomField, s.View.DisplayFieldType);
				fields.DropDownItems[2].PerformClick();
				Assert.Equal(MedullaMedia.DeinterlaceModeType.None, s.View.DisplayFieldType);

				// These three clicks must turn on the three playback options asserted below.
				playback.DropDownItems[0].PerformClick();
				playback.DropDownItems[2].PerformClick();
				playback.DropDownItems[4].PerformClick();
				Assert.True(s.View.UseHighPlaybackRateEnabled);
				Assert.True(s.View.UseNonePlaybackLatency);
				Assert.True(s.View.PlayDetailsViewVisible);

				// Opening the strip must refresh the Checked marks from the view's state: after
				// the last click, field item 2 (None) is checked and item 0 is not.
				strip.Show(s.View, Point.Empty); // opening shows the view's state
				Assert.True(((ToolStripMenuItem)fields.DropDownItems[2]).Checked);
				Assert.False(((ToolStripMenuItem)fields.DropDownItems[0]).Checked);
				strip.Close();
			}
		}

		[Fact]
		public void ProcessedViewShowsTheFrameThroughTheSplitScreenOperator()
		{
			using (var s = new FormControlsScene())
			{
				var worker = new FrameWorkerViewControl();
				((ISupportInitialize)worker).BeginInit();
				worker.Dock = DockStyle.Right;
				worker.Size = new Size(160, 240);
				// The worker view follows the scene's frame view and renders that view's frame
				// through its performer into its own inner frame view.
				worker.TriggerFrameView = s.View;
				((ISupportInitialize)worker).EndInit();
				s.Form.Controls.Add(worker);
				FormControlsScene.Pump(100);

				s.Bin.AddMedia(s.Clip("w.mp4"));
				Assert.True(FormControlsScene.PumpUntil(() => worker.InnerFrameView.DisplayFrame != null));
				// the operator renders the 64x48 frame into the processed view's size
				Assert.Equal(new Size(160, 120), worker.InnerFrameView.DisplayFrame.VideoFrameInf.Size);
				Assert.Equal(MediaCLSID.SplitscreenRenderVideoCpuFrameOperator, worker.PerformerClsid);
			}
		}
	}

	[Collection("FormControls windows")]
	public class TimelineTests
	{
		/// <summary>
		/// Zoom and Move raise the bar's events as a user drag would, so the coordinator reacts as
		/// it would to real input.
		/// </summary>
		class Bar : IScrollAndZoomBar
		{
			public event EventHandler PositionChanged;
			public event EventHandler<ZoomBarEventArgs> ZoomChanged;
			public long Position { get; set; }
			public long End { get; set; }
			public long Content { get; set; }
			public void Zoom(double z) { ZoomChanged(this, new ZoomBarEventArgs(z, ZoomBarEventArgs.ModeType.Summertric)); }
			public void Move(long p) { Position = p; PositionChanged(this, EventArgs.Empty); }
		}

		/// <summary>
		/// Fixed metrics: scale 1, 100 pixels per second, and 50 pixels of timecode text width.
		/// </summary>
		class Ruler : ITimeRulerMetrics
		{
			public event EventHandler DisplayMetricChanged;
			public double DisplayStartTime { get; set; }
			public double NoniusScale { get; set; } = 1;
			public double DisplayPixelPerSecound { get; set; } = 100;
			public float TimeCodeTextDisplayWidth { get { return 50; } }
		}

		[Fact]
		public void RulerCoordinatorZoomsAndSwitchesMeasures()
		{
			using (var s = new FormControlsScene())
			using (var panel = new Panel { Width = 200 })
			using (var keys = new AppKeysComponent())
			using (var coordinator = new TimelineRulerServiceComponent())
			{
				s.Bin.AddMedia(s.Clip("r.mp4", 4));
				Assert.True(FormControlsScene.PumpUntil(() => s.Property.Online));
				s.Singleton.TimeMeasure = TimeMeasureType.Auto;
				var bar = new Bar();
				var ruler = new Ruler();
				coordinator.BeginInit();
				coordinator.Ruler = ruler;
				coordinator.TimeScrollbar = bar;
				coordinator.RulerControl = panel;
				coordinator.MediaProperty = s.Property;
				coordinator.AppKeys = keys;
				coordinator.EndInit();
				// At scale 1, the bar's end and content match the 200-pixel width of the ruler
				// panel.
				Assert.Equal(200, bar.End);
				Assert.Equal(200, bar.Content);

				coordinator.ZoomIn();
				// ZoomIn multiplies the scale by 1.5, so the bar grows from 200 to 300.
				Assert.Equal(1.5, ruler.NoniusScale, 3);
				Assert.Equal(300, bar.End);
				bar.Zoom(2);
				// A bar zoom of 2 multiplies onto the current 1.5, giving 3, and the content
				// becomes 600 pixels.
				Assert.Equal(3.0, ruler.NoniusScale, 3);
				bar.Move(300); // of 600 pixels for 4 s: from 2 s on
				Assert.Equal(2.0, ruler.DisplayStartTime, 2);
				coordinator.ResetZoom();
				Assert.Equal(1.0, ruler.NoniusScale, 3);

				// super key T + 2: seconds; zooming out below 1 goes on to minutes
				coordinator.SyncDisplayMetricsFrom = ruler;
				// T alone is not handled and returns false, but while it is held it makes the
				// following digit a key code.
				Assert.False(keys.PerformKeyDown(Keys.T, false));
				Assert.True(keys.PerformKeyDown(Keys.D2, false));
				Assert.Equal(TimeMeasureType.Seconds, coordinator.Measure);
				coordinator.ZoomOut();
				Assert.Equal(TimeMeasureType.Minutes, coordinator.Measure);
				keys.PerformKeyUp(Keys.T);
				Assert.False(keys.PerformKeyDown(Keys.D1, false)); // no super key held: not a key code
				Assert.Equal(TimeMeasureType.Minutes, s.Singleton.TimeMeasure);
				// The measure is written through to the shared singleton, so it is set back to
				// Auto for the tests that follow.
				s.Singleton.TimeMeasure = TimeMeasureType.Auto;
			}
		}

		[Fact]
		public void TimeSliderMovesTheMediaTime()
		{
			using (var s = new FormControlsScene())
			{
				var slider = new TimeSliderControl { Dock = DockStyle.Bottom, Height = 40 };
				s.Form.Controls.Add(slider);
				slider.MediaProperty = s.Property;
				s.Bin.AddMedia(s.Clip("t.mp4"));
				Assert.True(FormControlsScene.PumpUntil(() => s.Property.Online));
				var track = (TrackBar)slider.Controls[0];
				Assert.True(track.Enabled);
				// A 2 s clip at 25 fps has 50 frames, so the slider runs from 0 to 49.
				Assert.Equal(49, track.Maximum);

				track.Value = 25; // as the user drags it
				// Setting Value from code does not raise Scroll, so the protected OnScroll is
				// invoked through reflection to act as a user drag.
				typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(track, new object[] { EventArgs.Empty });
				// 25 frames at 25 fps is 1.0 s.
				Assert.Equal(1.0, s.Property.MediaTime, 3);

				s.Property.MediaTime = 0.4; // and it follows the media time
				// 0.4 s times 25 fps is frame 10.
				Assert.Equal(10, track.Value);
			}
		}
	}

	[Collection("FormControls windows")]
	public class BinListTests
	{
		[Fact]
		public void BinListViewListsAndSelectsClips()
		{
			using (var s = new FormControlsScene())
			{
				var list = new MediaBinListViewControl();
				((ISupportInitialize)list).BeginInit();
				list.Dock = DockStyle.Left;
				list.Width = 150;
				list.MediaBinService = s.Bin;
				list.Selecting = MediaBinListViewSelecting.MultiSelect;
				list.Style = MediaBinListViewStyle.Source;
				((ISupportInitialize)list).EndInit();
				s.Form.Controls.Add(list);
				s.Bin.MultiSelectEnabled = true;

				string[] files = { s.Clip("one.mp4", 1), s.Clip("two.mp4", 1), s.Clip("three.mp4", 1) };
				s.Bin.AddMediaRange(files, false, true, false);
				// The list shows the file names in the order they were added.
				Assert.Equal(new[] { "one.mp4", "two.mp4", "three.mp4" }, Texts(list));

				// Focusing and selecting item 1 must make two.mp4 the bin's caret clip and its
				// only selected clip.
				list.Items[1].Focused = true;
				list.Items[1].Selected = true;
				Assert.Equal("two.mp4", Path.GetFileName(s.Bin.CaretClip.FileName));
				Assert.Equal(1, s.Bin.SelectedClips.Count);

				MediaClip third = ((melveLia.pSystemClr.ContainerClr.IContainerCollection<MediaClip>)s.Bin.BinClips)[2];
				s.Bin.SelectedClips.Exchange(new[] { third }); // the bin's selection shows in the list
				Assert.Equal(new[] { 2 }, Selected(list));

				// Removes the selected clip, three.mp4, from the list, leaving the other two in
				// order.
				list.RemoveSelectedClips();
				Assert.Equal(new[] { "one.mp4", "two.mp4" }, Texts(list));
			}
		}

		[Fact]
		public void BinListViewTakesDroppedFilesAndColoursClipsByExportState()
		{
			using (var s = new FormControlsScene())
			using (var target = new MediaBinComponent())
			using (var export = new MediaExportBinServiceComponent())
			{
				export.SourceClipsLinkedTo = MediaExportBinServiceComponent.BinClipsLinking.BinClips;
				export.SourceMediaBin = s.Bin;
				export.TargetMediaBin = target;
				var sources = new MediaBinListViewControl { MediaBinService = s.Bin, ExportBinService = export, ExportTextColor = Color.Red };
				var targets = new MediaBinListViewControl { ExportBinService = export, Style = MediaBinListViewStyle.Target,
					ClipsLinkedTo = MediaBinListViewControl.BinClipLinking.Clip, GrayTextColor = Color.DarkGray };
				s.Form.Controls.Add(sources);
				s.Form.Controls.Add(targets);

				// a drop from another X11 program as Mono delivers it: the names as string[] (GetFileDropList throws)
				var data = new DataObject(DataFormats.FileDrop, new[] { s.Clip("d.mp4", 1), Path.Combine(s.Dir, "notes.txt") });
				var drag = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
				// OnDragOver and OnDragDrop are protected, so they are invoked through reflection
				// with the same event arguments.
				typeof(Control).GetMethod("OnDragOver", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sources, new object[] { drag });
				Assert.Equal(DragDropEffects.Copy, drag.Effect); // the drop is taken
				typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sources, new object[] { drag });
				Assert.Equal(new[] { "d.mp4" }, Texts(sources)); // only what can be loaded
				Assert.Equal(Color.Red, sources.Items[0].ForeColor); // not exported yet

				MediaClip source = s.Bin.BinClips[0];
				// Simulates a finished export: a target clip is made and added to the target bin,
				// marked as the transcode of the source, and then the change event is raised so
				// both lists refresh their colours.
				MediaClip done = export.NewTranscodeTargetClipFrom(source, Path.Combine(s.Dir, "d-out.mp4"));
				target.BinClips.Add(done);
				export.TranscodeFinished(source, done);
				export.OnTranscodeRequiredChanged(EventArgs.Empty);
				// Once exported, the source item goes back to the list's normal text colour
				// instead of ExportTextColor.
				Assert.Equal(sources.ForeColor, sources.Items[0].ForeColor);
				Assert.Equal(new[] { "d.mp4" }, Texts(targets)); // the export of d.mp4
				Assert.Equal(Color.DarkGray, targets.Items[0].ForeColor); // its file is not there
			}
		}

		static string[] Texts(ListView list)
		{
			var r = new List<string>();
			foreach (ListViewItem item in list.Items)
				r.Add(item.Text);
			return r.ToArray();
		}

		/// <summary>
		/// Returns the indices of the selected items, in the order the list reports them.
		/// </summary>
		static int[] Selected(ListView list)
		{
			var r = new List<int>();
			foreach (int i in list.SelectedIndices)
				r.Add(i);
			return r.ToArray();
		}

		[Fact]
		public void ProgressComponentShowsAndClosesItsFormAroundATranscode()
		{
			using (var s = new FormControlsScene())
			using (var target = new MediaBinComponent())
			using (var transcode = new MediaTranscodeServiceComponent())
			using (var progress = new MediaTranscodeProgressComponent())
			{
				transcode.BeginInit();
				transcode.AutoLoadPersistentSettings = false;
				transcode.SourceMediaBin = s.Bin;
				transcode.SourceClipsLinkedTo = MediaTranscodeServiceComponent.BinClipsLinking.CaretClip;
				transcode.TargetMediaBin = target;
				transcode.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.ExtraTragetPath;
				transcode.TargetDirectoryPath = Directory.CreateDirectory(Path.Combine(s.Dir, "out")).FullName;
				transcode.AskDeleteFile = false;
				transcode.DefaultTranscoder = MediaTranscodeServiceComponent.DefaultTranscoderType.Simple;
				transcode.EndInit();
				progress.MediaTranscodeService = transcode;
				progress.ParentForm = s.Form;
				var supplied = new Form();
				// The test supplies the progress form through the event. whileRunning records, at
				// each progress event, whether that form is shown and the parent form is disabled.
				progress.CreateProgressForm += (o, e) => e.ProgressForm = supplied;
				var whileRunning = new List<bool>();
				transcode.ProgressChanged += (o, e) => whileRunning.Add(progress.ProgressForm == supplied && supplied.Visible && !s.Form.Enabled);

				s.Bin.AddMedia(s.Clip("x.mp4", 1));
				Assert.True(FormControlsScene.PumpUntil(() => s.Property.Online));
				// Start runs the whole transcode before returning, so the checks below happen
				// after it has ended, without any pumping.
				Assert.True(transcode.Start());

				Assert.NotEmpty(whileRunning);
				Assert.DoesNotContain(false, whileRunning);
				// After the transcode the component lets go of the form and disposes it,
				// re-enables the parent, and the target bin holds the one output clip.
				Assert.Null(progress.ProgressForm);
				Assert.True(supplied.IsDisposed);
				Assert.True(s.Form.Enabled);
				Assert.Equal(1, target.BinClips.Count);
			}
		}

		[Fact]
		public void ClosingTheProgressFormAbortsTheTranscode()
		{
			using (var s = new FormControlsScene())
			using (var target = new MediaBinComponent())
			using (var transcode = new MediaTranscodeServiceComponent())
			using (var progress = new MediaTranscodeProgressComponent())
			{
				transcode.AutoLoadPersistentSettings = false;
				transcode.SourceMediaBin = s.Bin;
				transcode.SourceClipsLinkedTo = MediaTranscodeServiceComponent.BinClipsLinking.CaretClip;
				transcode.TargetMediaBin = target;
				transcode.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.SystemTemp;
				transcode.NewFileNameExtension = "ff005abort";
				transcode.AskDeleteFile = false;
				transcode.DefaultTranscoder = MediaTranscodeServiceComponent.DefaultTranscoderType.Simple;
				progress.MediaTranscodeService = transcode;
				// Closing the progress form as soon as the transcode can be stopped must abort it:
				// Start returns false, the status is Aborted, and no clip reaches the target bin.
				transcode.StatusChanged += (o, e) => { if (transcode.StopEnabled && progress.ProgressForm != null) progress.ProgressForm.Close(); };

				s.Bin.AddMedia(s.Clip("y.mp4", 2));
				Assert.True(FormControlsScene.PumpUntil(() => s.Property.Online));
				Assert.False(transcode.Start());
				Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Aborted, transcode.CurrentStatus);
				Assert.Null(progress.ProgressForm);
				Assert.Equal(0, target.BinClips.Count);
			}
		}
	}
}
