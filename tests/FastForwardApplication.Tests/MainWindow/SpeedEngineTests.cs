/*
 * Tests the speed engine without the window. SpeedWindow creates the project manager, clip units,
 * source side, target property and service, gear, keyframe and time-map services, export bin and
 * transcoder, and joins them in its constructor. Each test adds clips made by the shared TestMedia
 * fixture to the source bin, then drives speeds, marks and exports. Setting a speed writes
 * constant-speed ranges over the source's marked range. The target duration, time map, viewer
 * frames and exported file are checked as results of those ranges. The gear test works on
 * standalone gears and checks that saved defaults carry over to new instances until cleared.
 */
extern alias app;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FastForwardApplication.Tests.Service;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using app::melveLia.MedullaClr.SDKClr.FastForwardClr;
using melveLia.pProject;
using melveLia.pSystemClr;
using Xunit;
using Gear = app::melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr;
using MediaConstSpeedRange = app::melveLia.MedullaClr.MediaClr.MediaConstSpeedRange;
using TimeNormType = app::melveLia.MedullaClr.MediaClr.TimeNormType;

namespace FastForwardApplication.Tests.MainWindow
{
	/// <summary>The speed engine with the source and target side, the project and the export, joined as FormFastForwardApplication joins them.</summary>
	internal sealed class SpeedWindow : IDisposable
	{
		public readonly ProjectManagerComponent Projects = new ProjectManagerComponent();
		public readonly MediaClipUnitManagerComponent Units = new MediaClipUnitManagerComponent();
		public readonly FastForwardClipUnitServiceComponentClr ClipUnits = new FastForwardClipUnitServiceComponentClr();
		/// <summary>
		/// Src supplies the source bin, property and service that ProjectGear, the gear, ExportBin
		/// and Transcode all read from.
		/// </summary>
		public readonly SourceSide Src = new SourceSide();
		public readonly MediaServiceComponent TargetService = new MediaServiceComponent();
		public readonly MediaPropertyComponent Target = new MediaPropertyComponent();
		public readonly MediaProjectGearComponent ProjectGear = new MediaProjectGearComponent();
		public readonly Gear FF = new Gear();
		public readonly FastForwardMediaEditConstSpeedKeyframeServiceComponentClr Keyframes = new FastForwardMediaEditConstSpeedKeyframeServiceComponentClr();
		public readonly FastForwardMediaTimeMapServiceComponentClr TimeMap = new FastForwardMediaTimeMapServiceComponentClr();
		public readonly MediaBinComponent TargetBin = new MediaBinComponent();
		public readonly MediaExportBinServiceComponent ExportBin = new MediaExportBinServiceComponent();
		public readonly MediaTranscodeServiceComponent Transcode = new MediaTranscodeServiceComponent();

		public SpeedWindow()
		{
			Units.ProjectManager = Projects;
			ClipUnits.ClipUnitManager = Units;
			// The target takes its media from TargetService, not from a bin.
			Target.MediaBin = null;
			Target.MediaService = TargetService;
			ProjectGear.MediaClipUnitManager = Units;
			ProjectGear.ProjectManager = Projects;
			ProjectGear.SourceMediaBin = Src.Bin;
			ProjectGear.SourceMediaProperty = Src.Property;
			ProjectGear.SourceMediaService = Src.Service;
			// The gear's links are set inside a BeginInit/EndInit pair; the keyframe and time-map
			// services are attached to it only afterwards.
			FF.BeginInit();
			FF.ExportBinService = ExportBin;
			FF.ProjectGear = ProjectGear;
			FF.SourceMediaProperty = Src.Property;
			FF.TargetMediaProperty = Target;
			FF.TargetMediaService = TargetService;
			FF.EndInit();
			Keyframes.ProjectGear = FF;
			TimeMap.ProjectGear = FF;

			// The export bin follows the source bin's caret clip. The transcoder takes both its
			// source and target clips through the export bin and writes to TargetBin. The
			// "ReSpeedr" extension yields names such as fast-ReSpeedr.mp4.
			ExportBin.SourceClipsLinkedTo = MediaExportBinServiceComponent.BinClipsLinking.CaretClip;
			ExportBin.SourceMediaBin = Src.Bin;
			ExportBin.TargetMediaBin = TargetBin;
			Transcode.BeginInit();
			Transcode.ExportBinService = ExportBin;
			Transcode.NewFileNameExtension = "ReSpeedr";
			Transcode.SourceClipsLinkedTo = MediaTranscodeServiceComponent.BinClipsLinking.LinkedToExportBinService;
			Transcode.SourceMediaBin = Src.Bin;
			Transcode.TargetClipsLinkedTo = MediaTranscodeServiceComponent.BinClipsLinking.LinkedToExportBinService;
			Transcode.TargetMediaBin = TargetBin;
			Transcode.AutoLoadPersistentSettings = false;
			Transcode.AskDeleteFile = false;
			Transcode.EndInit();
			// FormFastForwardApplication.mediaTranscodeService_CreateClipTranscoder
			Transcode.CreateClipTranscoder += (s, e) =>
			{
				// For each clip the gear refreshes its export identity, then builds the transcoder
				// from source, target, profile and tryout mode.
				FF.UpdateExportClipIdentity(e.SourceClip);
				e.Transcoder = FF.CreateMediaClipTranscoder(e.SourceClip, e.TargetClip, e.Profile, e.TryoutMode, false, null,
					new Dictionary<Guid, object>());
			};

			// An empty project carrying the three media extension interfaces is opened only after
			// all components are joined.
			DefaultProject project = new DefaultProject();
			project.AddInterface(typeof(IMediaProjectExt), new MediaProjectExt());
			project.AddInterface(typeof(IMediaProjectClipUnitExt), new MediaProjectClipUnitExt());
			project.AddInterface(typeof(IMediaProjectTargetClipProperties), new MediaProjectTargetClipProperties());
			Projects.OpenProject(project);
		}

		/// <summary>FormFastForwardApplication.SetSpeed: the speed over the marked range of the source.</summary>
		public void SetSpeed(double speed)
		{
			// Uses whatever time codes the source marks hold; the half-speed test, which calls no
			// Mark, shows this covering the whole clip.
			Keyframes.SetRangeSpeed(speed, Src.Property.MarkInTimeCode, Src.Property.MarkOutTimeCode, TimeNormType.TimeCode);
		}

		public void Mark(double from, double to)
		{
			// Both seconds values become time codes against the current source clip's frame
			// duration, so tests call this after adding a clip.
			Src.Property.MarkInTimeCode = TimeCode.FromRoundSeconds(from, Src.Property.FrameDuration);
			Src.Property.MarkOutTimeCode = TimeCode.FromRoundSeconds(to, Src.Property.FrameDuration);
		}

		/// <summary>
		/// Consumers are disposed before the components they were wired to, ending with the project
		/// manager.
		/// </summary>
		public void Dispose()
		{
			Transcode.Dispose();
			ExportBin.Dispose();
			TargetBin.Dispose();
			Keyframes.Dispose();
			TimeMap.Dispose();
			FF.Dispose();
			ProjectGear.Dispose();
			Target.Dispose();
			TargetService.Dispose();
			Src.Dispose();
			ClipUnits.Dispose();
			Units.Dispose();
			Projects.Dispose();
		}
	}

	/// <summary>
	/// One TestMedia fixture is shared by all tests here; its Dir holds the clips and the exported
	/// files.
	/// </summary>
	public class SpeedEngineTests : IClassFixture<TestMedia>
	{
		private readonly TestMedia Media;

		public SpeedEngineTests(TestMedia media)
		{
			Media = media;
		}

		/// <summary>
		/// Reopens the file and reads its video stream duration in seconds, independent of what the
		/// bin reports.
		/// </summary>
		private static double DurationOf(string file)
		{
			using (SuperMedia m = SuperMedia.FromPath(file))
				return m.VideoStreamInf.Duration.Time;
		}

		[Fact]
		public void PercentAndFrameRateTextsParseAndConvert()
		{
			using (SpeedWindow w = new SpeedWindow())
			{
				w.Src.Bin.AddMedia(Media.Make("parse.mp4", 1));
				double speed = 0;
				Gear.SpeedSystemType sys = Gear.SpeedSystemType.Default;

				Assert.True(w.FF.TryParseSpeed("50 %", ref speed, ref sys));
				Assert.Equal(Gear.SpeedSystemType.Percent, sys);
				Assert.Equal(0.5, w.FF.ConvertToSpeedFactor(speed, sys), 6);

				// A frame rate converts against the 25 fps assumed by the expected value: 240 f/s
				// is factor 25/240, about 0.104, and ConvertSpeedToFPS inverts it.
				Assert.True(w.FF.TryParseSpeed("240 f/s", ref speed, ref sys));
				Assert.Equal(Gear.SpeedSystemType.FrameRate, sys);
				Assert.Equal(25.0 / 240.0, w.FF.ConvertToSpeedFactor(speed, sys), 6);
				Assert.Equal(240.0, w.FF.ConvertSpeedToFPS(25.0 / 240.0), 6);

				// A bare number leaves the system as Default. Even with FrameRate preferred, 50
				// still converts to 0.5, as a percent.
				Assert.True(w.FF.TryParseSpeed("50", ref speed, ref sys));
				Assert.Equal(Gear.SpeedSystemType.Default, sys);
				w.FF.PreferredSpeedSystem = Gear.SpeedSystemType.FrameRate;
				Assert.Equal(0.5, w.FF.ConvertToSpeedFactor(speed, sys), 6);

				// Both failed parses, including zero percent, return false and leave sys at the
				// Percent it held before.
				sys = Gear.SpeedSystemType.Percent;
				Assert.False(w.FF.TryParseSpeed("abc", ref speed, ref sys));
				Assert.False(w.FF.TryParseSpeed("0 %", ref speed, ref sys));
				Assert.Equal(Gear.SpeedSystemType.Percent, sys);
			}
		}

		[Fact]
		public void HalfSpeedOverTheWholeClipDoublesTheTargetDuration()
		{
			using (SpeedWindow w = new SpeedWindow())
			{
				w.Src.Bin.AddMedia(Media.Make("whole.mp4", 2));
				Assert.Equal(2.0, w.Target.MediaDurationTimeCode.Time, 2);
				int modified = 0;
				w.Keyframes.Modified += (s, e) => modified++;

				w.SetSpeed(0.5);

				Assert.True(w.Target.Online);
				Assert.Equal(4.0, w.Target.MediaDurationTimeCode.Time, 2);
				// At speed 0.5 the map scales by two both ways: source 2 s is target 4 s, and
				// target 2 s is source 1 s.
				Assert.Equal(4.0, w.TimeMap.TargetTimeFromSource(2.0), 6);
				Assert.Equal(1.0, w.TimeMap.SourceTimeFromTarget(2.0), 6);
				Assert.True(modified > 0);
			}
		}

		[Fact]
		public void HalfSpeedOverAMarkedRangeLengthensOnlyThatRange()
		{
			using (SpeedWindow w = new SpeedWindow())
			{
				w.Src.Bin.AddMedia(Media.Make("range.mp4", 2));
				w.Mark(0.4, 1.2);
				w.SetSpeed(0.5);

				// The marked 0.4 to 1.2 s is 0.8 s of source, which half speed lengthens to 1.6 s,
				// so the target is 0.4 + 1.6 + 0.8 = 2.8 s.
				Assert.Equal(2.8, w.Target.MediaDurationTimeCode.Time, 2);
				// the target marks the lengthened range
				Assert.Equal(0.4, w.Target.MarkInTimeCode.Time, 2);
				Assert.Equal(2.0, w.Target.MarkOutTimeCode.Time, 2);
				Assert.Equal(0.2, w.TimeMap.TargetTimeFromSource(0.2), 6);
				// Source 1.6 s lies 0.4 s past the range end: 0.4 before, plus the 1.6 s range,
				// plus 0.4 gives 2.4.
				Assert.Equal(0.4 + 1.6 + 0.4, w.TimeMap.TargetTimeFromSource(1.6), 6);
				double[] speeds = w.Keyframes.GetRanges().Select(r => r.Speed).ToArray();
				// The clip splits into three ranges: before the mark, the marked range and after
				// it.
				Assert.Equal(new[] { 1.0, 0.5, 1.0 }, speeds);
			}
		}

		[Fact]
		public void TheMethodIsKeptPerRangeAndTheRangesPerClip()
		{
			using (SpeedWindow w = new SpeedWindow())
			{
				MediaClip first = w.Src.Bin.AddMedia(Media.Make("m1.mp4", 2));
				w.Mark(0.4, 1.2);
				w.Keyframes.SetRangeMethod(1, w.Src.Property.MarkInTimeCode, w.Src.Property.MarkOutTimeCode, TimeNormType.TimeCode);
				w.Mark(0.8, 2.0);
				// Method 1 on 0.4 to 1.2 s, then speed 0.25 on 0.8 to 2.0 s, cut the clip at 0.4,
				// 0.8 and 1.2 into four ranges. Their methods are 0, 1, 1, 0 and their speeds 1,
				// 1, 0.25, 0.25.
				w.SetSpeed(0.25);

				MediaConstSpeedRange[] r = w.Keyframes.GetRanges();
				Assert.Equal(new[] { 0, 1, 1, 0 }, r.Select(x => x.Method).ToArray());
				Assert.Equal(new[] { 1.0, 1.0, 0.25, 0.25 }, r.Select(x => x.Speed).ToArray());
				Assert.Equal(0.8, r[2].Start, 6);

				// another clip has ranges of its own; the first keeps its ranges
				double firstDuration = w.Target.MediaDurationTimeCode.Time;
				// 0.8 s at full speed plus 1.2 s at quarter speed gives 0.8 + 4.8 = 5.6 s.
				Assert.Equal(0.8 + 1.2 / 0.25, firstDuration, 2);
				// The new clip becomes the target with a single range and 1 s duration, while the
				// first clip's unit keeps its four ranges.
				w.Src.Bin.AddMedia(Media.Make("m2.mp4", 1));
				Assert.Single(w.Keyframes.GetRanges());
				Assert.Equal(1.0, w.Target.MediaDurationTimeCode.Time, 2);
				Assert.Equal(4, w.FF.ClipUnitFor(first).Ranges.Length);
				w.Src.Bin.CaretClip = first;
				// The target's switch back to the first clip is polled for up to 5 s until it is
				// longer than the 1 s clip.
				Assert.True(FastForwardApplication.Tests.MainWindow.MainWindowScene.PumpUntil(() => w.Target.MediaDurationTimeCode.Time > 2.0, 5000));
				Assert.Equal(firstDuration, w.Target.MediaDurationTimeCode.Time, 2);
			}
		}

		/// <summary>
		/// Fetches the frame as BGRA, copies it into a bitmap and returns one ARGB value per pixel
		/// in row order. Index i maps to column i % width and row i / width.
		/// </summary>
		private static int[] Pixels(ISuperMedia media, double time)
		{
			ISuperVidFrame frame = media.GetVideoFrame(time, MediaParam.MediaFormat_BGRA_UNIT8);
			using (System.Drawing.Bitmap bm = frame.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
			{
				frame.Close();
				int[] p = new int[bm.Width * bm.Height];
				for (int i = 0; i < p.Length; i++)
					p[i] = bm.GetPixel(i % bm.Width, i / bm.Width).ToArgb();
				return p;
			}
		}

		[Fact]
		public void TheViewerShowsRepeatedOrBlendedFramesAndTheOverlay()
		{
			using (SpeedWindow w = new SpeedWindow())
			{
				w.Src.Bin.AddMedia(Media.Make("view.mp4", 1));
				int[] source0 = Pixels(w.Src.Service.Media, 0.0), source1 = Pixels(w.Src.Service.Media, 0.04);
				w.SetSpeed(0.5);
				// target frame 1 (0.04 s) is source time 0.02: frame 0 repeated, or frames 0 and 1 blended
				Assert.Equal(source0, Pixels(w.TargetService.Media, 0.04));
				// Method 1 on the marked range turns the same target frame into a mix that differs
				// from both source frames.
				w.Keyframes.SetRangeMethod(1, w.Src.Property.MarkInTimeCode, w.Src.Property.MarkOutTimeCode, TimeNormType.TimeCode);
				int[] blended = Pixels(w.TargetService.Media, 0.04);
				Assert.NotEqual(source0, blended);
				Assert.NotEqual(source1, blended);

				Gear.WatermarkSettings o = w.FF.Watermark;
				o.ShowSpeed = TripleBoolean.TriTrue;
				o.OnlyDifferSpeed = TripleBoolean.TriTrue;
				w.FF.SetWatermark(o);
				// Turning on the speed overlay changes the frame; clearing the overlay defaults
				// restores the exact blended pixels.
				Assert.NotEqual(blended, Pixels(w.TargetService.Media, 0.04));
				w.FF.ClearDefaultsWatermarkSettings();
				Assert.Equal(blended, Pixels(w.TargetService.Media, 0.04));
			}
		}

		[Fact]
		public void QualityAndOverlayDefaultsAreSavedAndCleared()
		{
			// Defaults saved by one gear are read by new gears, so the first gear clears them
			// before capturing the built-in values.
			Guid export = MediaParam.MediaPurpose_Export;
			Gear.PruposeQualitySettings builtIn;
			Gear.WatermarkSettings builtInOverlay;
			using (Gear a = new Gear())
			{
				a.ClearDefaultsQualitySettings(export);
				a.ClearDefaultsWatermarkSettings();
				builtIn = a.ExportQualitySettings;
				builtInOverlay = a.Watermark;
				int modified = 0;
				a.QualityProfilesModified += (s, e) => modified++;

				Gear.PruposeQualitySettings q = a.ExportQualitySettings;
				q.OpticalFlowProfile = FastForwardParam.QualityProfile_D;
				q.DisableOpticalFlow = TripleBoolean.TriTrue;
				a.SetQualitySettings(export, q);
				a.SaveDefaultsQualitySettings(export);
				Gear.WatermarkSettings o = a.Watermark;
				o.ShowSpeed = TripleBoolean.TriTrue;
				o.OnlyDifferSpeed = TripleBoolean.TriFalse;
				a.SetWatermark(o);
				a.SaveDefaultsWatermarkSettings();
				Assert.Equal(2, modified);
				// QualityProfile_D sits at index 3 of the gear's profile list.
				Assert.Equal(3, Gear.QualityProfileIndexOf(a.ExportCaretQualitySettings.OpticalFlowProfile));
			}
			// A new gear picks up the saved defaults. After it clears them it matches the built-in
			// values, and a third gear confirms the clear lasted.
			using (Gear b = new Gear())
			{
				Assert.Equal(FastForwardParam.QualityProfile_D, b.ExportQualitySettings.OpticalFlowProfile);
				Assert.Equal(TripleBoolean.TriTrue, b.ExportQualitySettings.DisableOpticalFlow);
				Assert.Equal(TripleBoolean.TriTrue, b.Watermark.ShowSpeed);
				Assert.Equal(TripleBoolean.TriFalse, b.Watermark.OnlyDifferSpeed);

				b.ClearDefaultsQualitySettings(export);
				b.ClearDefaultsWatermarkSettings();
				Assert.Equal(builtIn, b.ExportQualitySettings);
				Assert.Equal(builtInOverlay, b.Watermark);
			}
			using (Gear c = new Gear())
			{
				Assert.Equal(builtIn, c.ExportQualitySettings);
				Assert.Equal(builtInOverlay, c.Watermark);
			}
		}

		[Fact]
		public void TwoSecondsExportedAtDoubleSpeedGiveOneSecond()
		{
			using (SpeedWindow w = new SpeedWindow())
			{
				w.Src.Bin.AddMedia(Media.Make("fast.mp4", 2));
				w.SetSpeed(2.0);
				Assert.Equal(1.0, w.Target.MediaDurationTimeCode.Time, 2);

				// Start runs the export to completion before returning, as the Finished status
				// right after shows.
				Assert.True(w.Transcode.Start());
				Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Finished, w.Transcode.CurrentStatus);
				string target = w.TargetBin.BinClips[0].FileName;
				// The export lands beside the source, named with the "ReSpeedr" extension and 1 s
				// long, from 2 s at double speed.
				Assert.Equal(Path.Combine(Media.Dir, "fast-ReSpeedr.mp4"), target);
				Assert.Equal(1.0, DurationOf(target), 1);

				// the export bin sees when the speeds of an exported clip change
				w.Transcode.UpdateTranscodeRequired();
				// Right after export the target matches the speeds. Changing to 1.5 makes a new
				// transcode required, which is seen only once UpdateTranscodeRequired recomputes
				// it.
				Assert.False(w.Transcode.TranscodeRequired);
				w.SetSpeed(1.5);
				w.Transcode.UpdateTranscodeRequired();
				Assert.True(w.Transcode.TranscodeRequired);
			}
		}

		[Fact]
		public void ATryoutExportStopsAtTheDemoLimit()
		{
			using (SpeedWindow w = new SpeedWindow())
			{
				w.Src.Bin.AddMedia(Media.Make("long.mp4", 6, 10));
				w.SetSpeed(0.5);
				// 6 s at half speed gives a 12 s target.
				Assert.Equal(12.0, w.Target.MediaDurationTimeCode.Time, 2);

				w.Transcode.TryoutMode = true;
				Assert.True(w.Transcode.Start());
				string target = w.TargetBin.BinClips[0].FileName;
				Assert.Contains("-tryout", target);
				// The tryout file stops at 10 s, short of the 12 s target, and carries -tryout in
				// its name.
				Assert.Equal(10.0, DurationOf(target), 1);
			}
		}
	}
}
