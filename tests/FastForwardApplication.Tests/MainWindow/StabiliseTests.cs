extern alias app;
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using Xunit;

namespace FastForwardApplication.Tests.MainWindow
{
	[Collection("Main window")]
	public class StabiliseTests
	{
		[Fact]
		public void StabiliseAnalysesTheVideoWithProgress()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				s.Start(s.Clip("clip.mp4", 2));
				var mercalli = s.Get<MercalliMediaServiceComponent>("mercalliMediaService");
				var stabilize = s.Get<KryptonRibbonGroupCheckBox>("stabilizeRibbonGroupCheckBox");
				Assert.True(MainWindowScene.PumpUntil(() => stabilize.Enabled));
				bool sawAnalyze = false;
				// Returning true lets the analysis dialog finish, which the next asserts need;
				// returning false, as in the next test, cancels it.
				s.OnDialog = f => { if (!(f is app::melveLia.MercalliUI.FormAnalyze)) return false; sawAnalyze = true; return true; };
				s.Click(stabilize);
				Assert.True(sawAnalyze);
				Assert.True(mercalli.OperationEnabled);
				Assert.False(mercalli.AnalysisRequired);
				// After a full analysis the frame view has no analyse overlay button.
				Assert.Empty(s.Get<FrameViewControl>("frameView").Controls.Find("overlayButton", true));
			}
		}

		[Fact]
		public void AnAbortedAnalysisLeavesTheAnalyseOverlayWhichAnalysesAgain()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				s.Start(s.Clip("clip.mp4", 4));
				var mercalli = s.Get<MercalliMediaServiceComponent>("mercalliMediaService");
				var stabilize = s.Get<KryptonRibbonGroupCheckBox>("stabilizeRibbonGroupCheckBox");
				Assert.True(MainWindowScene.PumpUntil(() => stabilize.Enabled));
				s.OnDialog = f => f is app::melveLia.MercalliUI.FormAnalyze && false; // cancelled: the analysis aborts
				s.Click(stabilize);
				Assert.True(mercalli.OperationEnabled);
				// A cancelled analysis leaves the service on but still needing analysis, and the
				// overlay button stays.
				Assert.True(mercalli.AnalysisRequired);
				Control[] overlay = s.Get<FrameViewControl>("frameView").Controls.Find("overlayButton", true);
				Assert.Single(overlay);
				// This time the dialog is allowed to finish, so the overlay click must clear
				// AnalysisRequired.
				s.OnDialog = f => f is app::melveLia.MercalliUI.FormAnalyze;
				((Button)overlay[0]).PerformClick();
				Assert.True(MainWindowScene.PumpUntil(() => !mercalli.AnalysisRequired));
			}
		}

		[Fact]
		public void RollingShutterCompensationFollowsItsCheckBox()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				s.Start(s.Clip("clip.mp4", 1));
				var mercalli = s.Get<MercalliMediaServiceComponent>("mercalliMediaService");
				var rollingShutter = s.Get<KryptonRibbonGroupCheckBox>("rollingShutterRibbonGroupCheckBox");
				Assert.True(MainWindowScene.PumpUntil(() => rollingShutter.Enabled));
				// The check compares with the starting state, so it holds whatever the default is.
				bool before = mercalli.RollingShutterCompenstationEnabled;
				s.Click(rollingShutter);
				Assert.Equal(!before, mercalli.RollingShutterCompenstationEnabled);
				Assert.Equal(!before, rollingShutter.Checked);
			}
		}
	}
}
