/*
 * Exercises the main window's speed, sub-frame method, quality, overlay, viewer, slider and
 * playback controls by feeding them input as a user would. It then checks the private components
 * the window wires to those controls. Each test gets a fresh MainWindowScene from StartWithClip
 * and disposes it at the end. TypeAndReturn and MenuItem are the shared helpers for the speed box
 * and for nested menus. Mouse and key input is delivered by calling the controls' protected On...
 * handlers through MainWindowScene.Call, so mouse coordinates are relative to the control's client
 * area.
 */
extern alias app;
using System;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using app::FastForwardApplication;
using app::melveLia.MedullaClr.MediaClr.Krypton;
using app::melveLia.MedullaClr.SDKClr.FastForwardClr;
using app::melveLia.MedullaClr.MediaClr.SlowMotionClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr;
using Xunit;

namespace FastForwardApplication.Tests.MainWindow
{
	/// <summary>Speed, sub-frame method, quality and overlay settings, playback and time code, through the window.</summary>
	[Collection("Main window")]
	public class SpeedAndViewTests
	{
		/// <summary>
		/// Writes the text into the combo box behind the speed ribbon item, then raises OnKeyUp
		/// with Return to commit it. The 50 ms pump lets the resulting events run before the caller
		/// asserts on the applied speed.
		/// </summary>
		private static void TypeAndReturn(MainWindowScene s, string text)
		{
			ComboBox box = MainWindowScene.View<ComboBox>(s.Get<KryptonRibbonGroupComboBox>("speedRibbonGroupComboBox"));
			box.Text = text;
			MainWindowScene.Call(box, "OnKeyUp", new KeyEventArgs(Keys.Return));
			MainWindowScene.Pump(50);
		}

		/// <summary>
		/// Depth-first search by name through items and their drop-down items; returns null when
		/// nothing matches. The found item is cast to ToolStripMenuItem, so a same-named item of
		/// another type throws.
		/// </summary>
		private static ToolStripMenuItem MenuItem(ToolStripItemCollection items, string name)
		{
			foreach (ToolStripItem item in items)
			{
				if (item.Name == name) return (ToolStripMenuItem)item;
				ToolStripMenuItem found = item is ToolStripMenuItem menu ? MenuItem(menu.DropDownItems, name) : null;
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>
		/// The caller owns the returned scene and must dispose it. The wait, with PumpUntil's 15 s
		/// default, makes sure the target media is online before the test acts on it.
		/// </summary>
		private static MainWindowScene StartWithClip(double seconds = 2)
		{
			MainWindowScene s = new MainWindowScene();
			s.Start(s.Clip("clip.mp4", seconds));
			Assert.True(MainWindowScene.PumpUntil(() => s.Get<MediaPropertyComponent>("targetMediaProperty").Online));
			return s;
		}

		[Fact]
		public void SpeedByPercentTextAndByTheListAndABadTextChangesNothing()
		{
			using (MainWindowScene s = StartWithClip(2))
			{
				var keyframes = s.Get<FastForwardMediaEditConstSpeedKeyframeServiceComponentClr>("fastForwardMediaEditConstSpeedKeyframeService");
				var target = s.Get<MediaPropertyComponent>("targetMediaProperty");
				// "50 %" gives speed 0.5 on the whole 2 s clip, so the target grows to 4 s; the
				// duration is polled and accepted within 0.1 s.
				TypeAndReturn(s, "50 %");
				Assert.Equal(0.5, s.Get<double>("LastAppliedSpeed"), 6);
				Assert.Equal(0.5, s.Get<SlowMotionColorLegendControl>("slowMotionColorLegend").SelectedSpeed, 6);
				Assert.All(keyframes.GetRanges(), r => Assert.Equal(0.5, r.Speed, 6));
				Assert.True(MainWindowScene.PumpUntil(() => Math.Abs(target.MediaDuration - 4.0) < 0.1), "target duration " + target.MediaDuration);

				ComboBox box = MainWindowScene.View<ComboBox>(s.Get<KryptonRibbonGroupComboBox>("speedRibbonGroupComboBox"));
				// Choosing the "200.0 %" list entry applies the speed at once, without a Return
				// key.
				box.SelectedIndex = box.Items.IndexOf("200.0 %");
				Assert.Equal(2.0, s.Get<double>("LastAppliedSpeed"), 6);

				// An unparseable text is rejected and the last applied speed stays at 2.0.
				TypeAndReturn(s, "fast please");
				Assert.Equal(2.0, s.Get<double>("LastAppliedSpeed"), 6);
			}
		}

		[Fact]
		public void TheSpeedSystemSwitchesTheListToFramesPerSecond()
		{
			using (MainWindowScene s = StartWithClip(1))
			{
				TypeAndReturn(s, "50 %");
				s.Click(s.Get<KryptonRibbonGroupClusterButton>("fpsRibbonGroupClusterButton"));
				var gear = s.Get<FastForwardProjectGearComponentClr>("fastForwardProjectGear");
				Assert.Equal(FastForwardProjectGearComponentClr.SpeedSystemType.FrameRate, gear.PreferredSpeedSystem);
				Assert.True(s.Get<KryptonRibbonGroupClusterButton>("fpsRibbonGroupClusterButton").Checked);
				Assert.False(s.Get<KryptonRibbonGroupClusterButton>("percentSpeedRibbonGroupClusterButton").Checked);
				ComboBox box = MainWindowScene.View<ComboBox>(s.Get<KryptonRibbonGroupComboBox>("speedRibbonGroupComboBox"));
				// After the switch, every list entry and the current box text end with the
				// frame-rate unit text.
				Assert.All(box.Items.Cast<string>(), item => Assert.EndsWith(FastForwardProjectGearComponentClr.FpsUnitText, item));
				Assert.EndsWith(FastForwardProjectGearComponentClr.FpsUnitText, box.Text);
			}
		}

		[Fact]
		public void TheTargetDurationSetsTheSpeed()
		{
			using (MainWindowScene s = StartWithClip(2))
			{
				s.Click(s.Get<KryptonRibbonGroupButton>("editTimeRibbonGroupButton")); // opens the duration editor
				Control editor = s.Get<EditTimeToolStripItem>("EditTimeToolStripItem").Control;
				TextBox duration = MainWindowScene.Find<TextBox>(MainWindowScene.Find<TimeCodeEditControl>(editor, "targetTimeCodeEdit"), "textBox");
				// The 2 s clip shows its duration as 2.000; entering 8.000 asks for a target four
				// times as long.
				Assert.Equal("2.000", duration.Text);
				duration.Text = "8.000";
				var apply = MainWindowScene.Find<ComponentFactory.Krypton.Toolkit.KryptonButton>(editor, "applyButton");
				Assert.True(apply.Enabled);
				s.Click(apply);
				var keyframes = s.Get<FastForwardMediaEditConstSpeedKeyframeServiceComponentClr>("fastForwardMediaEditConstSpeedKeyframeService");
				double speed = s.Get<EditTimeToolStripItem>("EditTimeToolStripItem").Speed; // the source range (to its last frame) over 8 s
				// At 25 fps the 2 s clip spans 1.96 s to the start of its last frame and 2.0 s to
				// its end, giving 0.245 or 0.25 over 8 s, hence this range.
				Assert.InRange(speed, 0.24, 0.25);
				Assert.All(keyframes.GetRanges(), r => Assert.Equal(speed, r.Speed, 6));
				Assert.Equal(speed, s.Get<SlowMotionColorLegendControl>("slowMotionColorLegend").SelectedSpeed, 6);
				// The speed box shows the result as a percent with one decimal, for example 24.5 %
				// for 0.245.
				Assert.Equal(string.Format("{0:0.0} %", speed * 100), MainWindowScene.View<ComboBox>(s.Get<KryptonRibbonGroupComboBox>("speedRibbonGroupComboBox")).Text);
			}
		}

		[Fact]
		public void TheSubFrameMethodButtonsSetTheMethodOfTheMarkedRange()
		{
			using (MainWindowScene s = StartWithClip(1))
			{
				var keyframes = s.Get<FastForwardMediaEditConstSpeedKeyframeServiceComponentClr>("fastForwardMediaEditConstSpeedKeyframeService");
				// Blend, first optical flow and auto map to method numbers 1, 2 and 0 on every
				// range of the keyframe service.
				s.Click(s.Get<KryptonRibbonGroupClusterButton>("methodBlendRibbonGroupClusterButton"));
				Assert.All(keyframes.GetRanges(), r => Assert.Equal(1, r.Method));
				s.Click(s.Get<KryptonRibbonGroupClusterButton>("methodOptFlow0RibbonGroupClusterButton"));
				Assert.All(keyframes.GetRanges(), r => Assert.Equal(2, r.Method));
				s.Click(s.Get<KryptonRibbonGroupClusterButton>("methodAutoRibbonGroupClusterButton"));
				Assert.All(keyframes.GetRanges(), r => Assert.Equal(0, r.Method));
			}
		}

		[Fact]
		public void QualitySettingsOfPlaybackAreChosenAndTheCheckBoxesWriteWhatTheyShow()
		{
			using (MainWindowScene s = StartWithClip(1))
			{
				var gear = s.Get<FastForwardProjectGearComponentClr>("fastForwardProjectGear");
				s.Click(s.Get<KryptonRibbonGroupButton>("playbackPerformanceRibbonButton"));
				Control settings = s.Get<QualitySettingsToolStripItem>("PlaybackQualitySettingsToolStripItem").Control;
				var chooser = MainWindowScene.Find<PerformanceChooserControl>(settings, "opticalFlowPerformanceChooser");
				var optical = MainWindowScene.Find<ComponentFactory.Krypton.Toolkit.KryptonCheckBox>(settings, "enableOpticalFlowCheckBox");
				// Optical flow is turned on only if it is off, so the test starts from the same
				// state whatever the box showed.
				if (!optical.Checked) s.Click(optical);
				Assert.Equal(TripleBoolean.TriFalse, gear.PlaybackQualitySettings.DisableOpticalFlow);
				Assert.True(chooser.Enabled);

				// The x offset is the left padding plus 28 plus 5 px. The chooser resolves this
				// point to value 2, which the gear stores as QualityProfile_D.
				MainWindowScene.Call(chooser, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, chooser.Padding.Left + 28 + 5, chooser.Padding.Top + 5, 0)); // step 2
				Assert.Equal(2, chooser.Value);
				Assert.Equal(FastForwardParam.QualityProfile_D, gear.PlaybackQualitySettings.OpticalFlowProfile);

				s.Click(optical); // off: optical flow disabled
				Assert.False(optical.Checked);
				Assert.Equal(TripleBoolean.TriTrue, gear.PlaybackQualitySettings.DisableOpticalFlow);
				// With optical flow off, the profile chooser is disabled as well.
				Assert.False(chooser.Enabled);
			}
		}

		[Fact]
		public void StatusOverlaySettingsGoToTheProjectGear()
		{
			using (MainWindowScene s = StartWithClip(1))
			{
				var gear = s.Get<FastForwardProjectGearComponentClr>("fastForwardProjectGear");
				s.Click(s.Get<KryptonRibbonGroupButton>("previewWatermarkRibbonGroupButton"));
				Control settings = s.Get<WatermarkSettingsToolStripItem>("WatermarkSettingsToolStripItem").Control;
				var showSpeed = MainWindowScene.Find<ComponentFactory.Krypton.Toolkit.KryptonCheckBox>(settings, "showSpeedCheckBox");
				// The starting state is read rather than assumed; one click must flip ShowSpeed to
				// the opposite tri-state value.
				bool before = showSpeed.Checked;
				s.Click(showSpeed);
				Assert.Equal(before ? TripleBoolean.TriFalse : TripleBoolean.TriTrue, gear.Watermark.ShowSpeed);
			}
		}

		[Fact]
		public void TheViewerOptionsMenuSetsTheFieldDisplay()
		{
			using (MainWindowScene s = StartWithClip(1))
			{
				var view = s.Get<melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl>("frameView");
				ContextMenuStrip options = view.ContextMenuStrip;
				Assert.NotNull(options);
				// Raises the menu's Opening event as a user opening it would, before the top-field
				// item is clicked.
				MainWindowScene.Call(options, "OnOpening", new System.ComponentModel.CancelEventArgs());
				MenuItem(options.Items, "topFieldToolStripMenuItem").PerformClick();
				Assert.Equal(melveLia.MedullaClr.MediaClr.MedullaMedia.DeinterlaceModeType.OnlyTopField, view.DisplayFieldType);
			}
		}

		[Fact]
		public void DraggingAnEndOfTheTimelineSliderPastTheTrackKeepsTheOtherEnd()
		{
			using (MainWindowScene s = StartWithClip(1))
			{
				var bar = s.Get<SlowMotionHScrollBarControl>("slowMotionHScrollBar");
				int width = bar.Width;
				// For each end (0 for the start, 1 for the end), the view is reset to start 0.3
				// and length 0.4. The mouse goes down on that end and moves a full track width
				// outward, since 2*end-1 is -1 or +1. Dragging the start from 0.3w to -0.7w stops
				// it at 0 and keeps the end at 0.7. Dragging the end from 0.7w to 1.7w stops it at
				// 1 and keeps the start at 0.3.
				foreach (int end in new[] { 0, 1 })
				{
					bar.SetView(0.3, 0.4);
					int x = (int)Math.Round((0.3 + 0.4 * end) * width);
					MainWindowScene.Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
					MainWindowScene.Call(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x + (2 * end - 1) * width, 5, 0));
					MainWindowScene.Call(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 5, 0));
					Assert.Equal(end == 0 ? 0.0 : 0.3, bar.ViewStart, 6);
					Assert.Equal(end == 0 ? 0.7 : 1.0, bar.ViewStart + bar.ViewLength, 6);
				}
			}
		}

		[Fact]
		public void PlayStepTimeCodeAndMarkRange()
		{
			using (MainWindowScene s = StartWithClip(2))
			{
				var target = s.Get<MediaPropertyComponent>("targetMediaProperty");
				var source = s.Get<MediaPropertyComponent>("sourceMediaProperty");
				var play = s.Get<PlayCtrlControl>("playCtrlControl");
				// One step forward at the clip's 25 fps moves the target to 0.04 s, shown as frame
				// 01.
				s.Click(MainWindowScene.Find<Button>(play, "stepForwardButton"));
				Assert.Equal(0.04, target.MediaTimeCode.Time, 3);
				TimeCodeEditControl timeCode = s.Get<TimeCodeEditControl>("timeCodeEdit");
				Assert.Equal("00:00:00:01", timeCode.Text);

				TextBox box = MainWindowScene.Find<TextBox>(timeCode, "textBox");
				box.Text = "00:00:01:00";
				// The time code box commits on KeyDown with Return, while the speed box commits on
				// KeyUp.
				MainWindowScene.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
				Assert.Equal(1.0, target.MediaTimeCode.Time, 3);
				box.Text = "1:2:3:4:5"; // not a time code: the time stays and is shown again
				MainWindowScene.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
				Assert.Equal("00:00:01:00", box.Text);

				TypeAndReturn(s, "50 %"); // the source follows the viewer through the speed: target 2 s is source 1 s
				box.Text = "00:00:02:00";
				MainWindowScene.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
				Assert.Equal(2.0, target.MediaTimeCode.Time, 3);
				Assert.Equal(1.0, source.MediaTimeCode.Time, 3);
				// At half speed the source is at 1.0 s. A click at x 3 sets the mark-in, and one
				// at x 50 sets the mark-out at 1.0 plus one 0.04 s frame.
				MainWindowScene.Call(s.Get<RangeButtonControl>("markRangeButton"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 3, 5, 0));
				Assert.Equal(1.0, source.MarkInTimeCode.Time, 3);
				MainWindowScene.Call(s.Get<RangeButtonControl>("markRangeButton"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 50, 5, 0));
				Assert.Equal(1.04, source.MarkOutTimeCode.Time, 3); // the end of the current frame


				var playback = s.Get<MediaPlaybackComponent>("mediaPlayback");
				s.Click(MainWindowScene.Find<Button>(play, "playButton"));
				Assert.True(playback.Playing);
				// Playing from 2.0 s must pass 2.2 s within the default 15 s of pumping; a second
				// click on the same button stops playback.
				Assert.True(MainWindowScene.PumpUntil(() => target.MediaTimeCode.Time > 2.2));
				s.Click(MainWindowScene.Find<Button>(play, "playButton"));
				Assert.False(playback.Playing);
			}
		}
	}
}
