extern alias app;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.FormControls;
using Xunit;
using app::melveLia.MedullaClr.MediaClr.SlowMotionClr;
using app::melveLia.MedullaClr.SDKClr.FastForwardClr;
using Keyframes = app::melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardMediaEditConstSpeedKeyframeServiceComponentClr;

namespace FastForwardApplication.Tests.MainWindow
{
	/// <summary>The speed jobs of the main window through its ribbon and the speed engine behind it.</summary>
	[Collection("Main window")]
	public class SpeedWindowTests
	{
		/// <summary>
		/// Typing "100 fps" one keystroke at a time and pressing Return must stretch the 2 s target
		/// to 8 s, four times as long.
		/// </summary>
		[Fact]
		public void ASpeedTypedIntoTheRibbonPlaysTheTargetSlowerWithTheChosenMethod()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				s.Start(s.Clip("speed.mp4"));
				MediaPropertyComponent target = s.Get<MediaPropertyComponent>("targetMediaProperty");
				Assert.True(MainWindowScene.PumpUntil(() => target.Online));
				Assert.Equal(2.0, target.MediaDurationTimeCode.Time, 2);

				KryptonRibbonGroupComboBox speed = s.Get<KryptonRibbonGroupComboBox>("speedRibbonGroupComboBox");
				ComboBox box = MainWindowScene.View<ComboBox>(speed);
				// Each partial text, including the empty one, raises its own text update, so none
				// of them may be taken as the final speed.
				foreach (string text in new[] { "", "1", "10", "100", "100 ", "100 f", "100 fp", "100 fps" }) // typed, then Return at once
				{
					box.Text = text;
					MainWindowScene.Call(box, "OnTextUpdate", EventArgs.Empty);
				}
				MainWindowScene.Call(box, "OnKeyUp", new KeyEventArgs(Keys.Return));
				// The pause lets the speed change settle before the idle check begins.
				MainWindowScene.Pump(300);
				TimeSpan cpu = Process.GetCurrentProcess().TotalProcessorTime;
				MainWindowScene.Pump(500);
				// Under 250 ms of CPU in a 500 ms pump means the window has gone idle after the
				// last keystroke.
				Assert.True((Process.GetCurrentProcess().TotalProcessorTime - cpu).TotalMilliseconds < 250, "the window keeps busy after the typing");
				Assert.Equal(8.0, target.MediaDurationTimeCode.Time, 2);

				s.Click(s.Get<KryptonRibbonGroupClusterButton>("methodBlendRibbonGroupClusterButton"));
				// The blend button leaves a single keyframe range, and that range carries method
				// 1.
				Assert.Equal(new[] { 1 }, s.Get<Keyframes>("fastForwardMediaEditConstSpeedKeyframeService").GetRanges().Select(r => r.Method).ToArray());

				MediaPlaybackComponent playback = s.Get<MediaPlaybackComponent>("mediaPlayback");
				playback.Play();
				Assert.True(MainWindowScene.PumpUntil(() => target.MediaTimeCode.Time > 0.5, 5000));
				playback.Stop();
				// After playback the frame view must show the target media.
				Assert.Same(s.Get<MediaServiceComponent>("targetMediaService").Media, s.Get<FrameViewControl>("frameView").Media);
			}
		}

		[Fact]
		public void ARangeClickedInTheSpeedTimelineIsMarkedAndItsSpeedShown()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				s.Start(s.Clip("ruler.mp4"));
				MediaPropertyComponent source = s.Get<MediaPropertyComponent>("sourceMediaProperty");
				Assert.True(MainWindowScene.PumpUntil(() => s.Get<MediaPropertyComponent>("targetMediaProperty").Online));
				// The mark in at 1 s splits the ruler, so the typed 25 % goes to the range that
				// starts there.
				source.MarkInTimeCode = TimeCode.FromRoundSeconds(1.0, source.FrameDuration);
				ComboBox box = MainWindowScene.View<ComboBox>(s.Get<KryptonRibbonGroupComboBox>("speedRibbonGroupComboBox"));
				box.Text = "25 %";
				MainWindowScene.Call(box, "OnKeyUp", new KeyEventArgs(Keys.Return));

				SlowMotionColorRulerControl ruler = s.Get<SlowMotionColorRulerControl>("slowMotionColorRuler");
				// A click a quarter of the way along falls in the first range: it is marked from 0
				// to 1 s, and its speed 1.0 appears as "100.0 %".
				MainWindowScene.Call(ruler, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, ruler.ClientSize.Width / 4, 40, 0));
				Assert.Equal(0.0, source.MarkInTimeCode.Time, 3);
				Assert.Equal(1.0, source.MarkOutTimeCode.Time, 3);
				Assert.Equal(1.0, ruler.SelectedSpeed);
				Assert.Equal("100.0 %", box.Text);

				// A click three quarters along falls in the range from 1 s, and the box shows that
				// range's own speed.
				MainWindowScene.Call(ruler, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, ruler.ClientSize.Width * 3 / 4, 40, 0));
				Assert.Equal(1.0, source.MarkInTimeCode.Time, 3);
				Assert.Equal("25.0 %", box.Text);
			}
		}
	}
}
