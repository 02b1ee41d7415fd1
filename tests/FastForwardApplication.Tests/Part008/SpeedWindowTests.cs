extern alias app008;
using System;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.FormControls;
using Xunit;
using app008::melveLia.MedullaClr.SDKClr.FastForwardClr;
using Keyframes = app008::melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardMediaEditConstSpeedKeyframeServiceComponentClr;

namespace FastForwardApplication.Tests.Part008
{
	/// <summary>The speed jobs of the main window through its ribbon and the speed engine behind it.</summary>
	[Collection("Part008 window")]
	public class SpeedWindowTests
	{
		[Fact]
		public void ASpeedTypedIntoTheRibbonPlaysTheTargetSlowerWithTheChosenMethod()
		{
			using (Scene008 s = new Scene008())
			{
				s.Start(s.Clip("speed.mp4"));
				MediaPropertyComponent target = s.Get<MediaPropertyComponent>("targetMediaProperty");
				Assert.True(Scene008.PumpUntil(() => target.Online));
				Assert.Equal(2.0, target.MediaDurationTimeCode.Time, 2);

				KryptonRibbonGroupComboBox speed = s.Get<KryptonRibbonGroupComboBox>("speedRibbonGroupComboBox");
				ComboBox box = Scene008.View<ComboBox>(speed);
				box.Text = "50 %";
				Scene008.Call(box, "OnKeyUp", new KeyEventArgs(Keys.Return));
				Scene008.Pump(100);
				Assert.Equal(4.0, target.MediaDurationTimeCode.Time, 2);

				s.Click(s.Get<KryptonRibbonGroupClusterButton>("methodBlendRibbonGroupClusterButton"));
				Assert.Equal(new[] { 1 }, s.Get<Keyframes>("fastForwardMediaEditConstSpeedKeyframeService").GetRanges().Select(r => r.Method).ToArray());

				MediaPlaybackComponent playback = s.Get<MediaPlaybackComponent>("mediaPlayback");
				playback.Play();
				Assert.True(Scene008.PumpUntil(() => target.MediaTimeCode.Time > 0.5, 5000));
				playback.Stop();
				Assert.Same(s.Get<MediaServiceComponent>("targetMediaService").Media, s.Get<FrameViewControl>("frameView").Media);
			}
		}
	}
}
