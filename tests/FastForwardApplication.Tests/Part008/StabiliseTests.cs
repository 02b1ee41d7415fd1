extern alias app008;
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using Xunit;

namespace FastForwardApplication.Tests.Part008
{
	[Collection("Part008 window")]
	public class StabiliseTests
	{
		[Fact]
		public void StabiliseAnalysesTheVideoWithProgress()
		{
			using (Scene008 s = new Scene008())
			{
				s.Start(s.Clip("clip.mp4", 2));
				var mercalli = s.Get<MercalliMediaServiceComponent>("mercalliMediaService");
				var stabilize = s.Get<KryptonRibbonGroupCheckBox>("stabilizeRibbonGroupCheckBox");
				Assert.True(Scene008.PumpUntil(() => stabilize.Enabled));
				bool sawAnalyze = false;
				s.OnDialog = f => { if (!(f is app008::melveLia.MercalliUI.FormAnalyze)) return false; sawAnalyze = true; return true; };
				s.Click(stabilize);
				Assert.True(sawAnalyze);
				Assert.True(mercalli.OperationEnabled);
				Assert.False(mercalli.AnalysisRequired);
				Assert.Empty(s.Get<FrameViewControl>("frameView").Controls.Find("overlayButton", true));
			}
		}

		[Fact]
		public void AnAbortedAnalysisLeavesTheAnalyseOverlayWhichAnalysesAgain()
		{
			using (Scene008 s = new Scene008())
			{
				s.Start(s.Clip("clip.mp4", 4));
				var mercalli = s.Get<MercalliMediaServiceComponent>("mercalliMediaService");
				var stabilize = s.Get<KryptonRibbonGroupCheckBox>("stabilizeRibbonGroupCheckBox");
				Assert.True(Scene008.PumpUntil(() => stabilize.Enabled));
				s.OnDialog = f => f is app008::melveLia.MercalliUI.FormAnalyze && false; // cancelled: the analysis aborts
				s.Click(stabilize);
				Assert.True(mercalli.OperationEnabled);
				Assert.True(mercalli.AnalysisRequired);
				Control[] overlay = s.Get<FrameViewControl>("frameView").Controls.Find("overlayButton", true);
				Assert.Single(overlay);
				s.OnDialog = f => f is app008::melveLia.MercalliUI.FormAnalyze;
				((Button)overlay[0]).PerformClick();
				Assert.True(Scene008.PumpUntil(() => !mercalli.AnalysisRequired));
			}
		}

		[Fact]
		public void RollingShutterCompensationFollowsItsCheckBox()
		{
			using (Scene008 s = new Scene008())
			{
				s.Start(s.Clip("clip.mp4", 1));
				var mercalli = s.Get<MercalliMediaServiceComponent>("mercalliMediaService");
				var rollingShutter = s.Get<KryptonRibbonGroupCheckBox>("rollingShutterRibbonGroupCheckBox");
				Assert.True(Scene008.PumpUntil(() => rollingShutter.Enabled));
				bool before = mercalli.RollingShutterCompenstationEnabled;
				s.Click(rollingShutter);
				Assert.Equal(!before, mercalli.RollingShutterCompenstationEnabled);
				Assert.Equal(!before, rollingShutter.Checked);
			}
		}
	}
}
