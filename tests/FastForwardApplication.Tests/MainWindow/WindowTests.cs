extern alias app;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using app::melveLia.MedullaClr.MediaClr.Krypton;
using app::FastForwardApplication;
using UpdateCheckComponentClr = app::melveLia.MedullaClr.UpdateCheckComponentClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pApplication;
using melveLia.pSystemClr.ContainerClr;
using Xunit;

namespace FastForwardApplication.Tests.MainWindow
{
	/// <summary>The jobs of the main window, each through the window's own wiring.</summary>
	[Collection("Main window")]
	public class WindowTests
	{
		/// <summary>
		/// A bin without a clip collection counts as empty. Count comes from the container
		/// interface, hence the cast.
		/// </summary>
		private static int Count(IMediaClipCollection clips)
		{
			return clips == null ? 0 : ((IContainerCollection<MediaClip>)clips).Count;
		}

		[Fact]
		public void StartsAsTryout()
		{
			using (MainWindowScene s = new MainWindowScene().Start())
			{
				ApplicationServiceComponent app = s.Get<ApplicationServiceComponent>("applicationService");
				var activation = (IProductActivaten)app.GetApplicationObject(typeof(IProductActivaten));
				Assert.Equal(LicenseKind.Tryout, activation.LicensedAs);
				Assert.False(FormUnlock.IsUnlocked(app));
				// A tryout shows "(Tryout)" in the window title.
				Assert.Contains("(Tryout)", s.Form.Text);
			}
		}

		[Fact]
		public void CommandLineMediaAreImportedIntoBinViewerInfoAndStatusBar()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				string clip = s.Clip("clip.mp4");
				s.Start(clip);
				MediaBinComponent bin = s.Get<MediaBinComponent>("mediaBinSource");
				Assert.Equal(1, Count(bin.BinClips));
				FrameViewControl view = s.Get<FrameViewControl>("frameView");
				// The media reaches the viewer asynchronously, so the test pumps until it arrives.
				Assert.True(MainWindowScene.PumpUntil(() => view.Media != null));
				Assert.Equal("clip.mp4", MainWindowScene.Find<Label>(s.Get<MediaInfoTableControl>("mediaSourceClipInfo"), "valueFile").Text);
				Assert.Equal("clip.mp4", s.Get<ComponentFactory.Krypton.Navigator.KryptonPage>("viewerPage").Text);
				// The status label shows "-" until the video format is known.
				Assert.True(MainWindowScene.PumpUntil(() => s.Get<ToolStripStatusLabel>("videoFormatToolStripStatusLabel").Text != "-"));
				Assert.Contains("64", s.Get<ToolStripStatusLabel>("videoFormatToolStripStatusLabel").Text);
			}
		}

		[Fact]
		public void FolderAndDroppedFilesAreImported()
		{
			using (MainWindowScene s = new MainWindowScene().Start())
			{
				s.Clip("folder/a.mp4");
				s.Clip("folder/b.mov");
				string dropped = s.Clip("c.mp4");
				var gear = s.Get<RibbonMediaTranscodeUIGrearComponent>("ribbonMediaTranscodeUIGrear");
				MediaBinComponent bin = s.Get<MediaBinComponent>("mediaBinSource");
				gear.ImportFolderMedia(Path.Combine(s.Dir, "folder"));
				// The folder import takes both the .mp4 and the .mov.
				Assert.Equal(2, Count(bin.BinClips));

				// as Mono delivers a drop from another X11 program: the names as string[] (GetFileDropList throws)
				var drag = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped }), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.None);
				// The drop is only accepted if DragOver first offers Copy.
				MainWindowScene.Call(s.Get<FrameViewControl>("frameView"), "OnDragOver", drag);
				Assert.Equal(DragDropEffects.Copy, drag.Effect);
				MainWindowScene.Call(s.Get<FrameViewControl>("frameView"), "OnDragDrop", drag);
				Assert.Equal(3, Count(bin.BinClips));
			}
		}

		[Fact]
		public void ClearEmptiesTheBinAndShowsTheDropOverlay()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				s.Start(s.Clip("clip.mp4"));
				MediaBinComponent bin = s.Get<MediaBinComponent>("mediaBinSource");
				Assert.Equal(1, Count(bin.BinClips));
				s.Click(s.Get<KryptonRibbonGroupButton>("mediaClearRibbonGroupButton"));
				Assert.Equal(0, Count(bin.BinClips));
				// With the bin empty, the viewer shows an overlay button that has text.
				Assert.Contains(s.Get<FrameViewControl>("frameView").Controls.Find("overlayButton", true), c => c.Text.Length > 0);
			}
		}

		[Fact]
		public void TargetClipPropertiesDialogSetsTheFrameRateOfTheTargetAndTheExport()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				s.Start(s.Clip("clip.mp4", 1));
				s.OnDialog = f =>
				{
					if (!(f is FormTargetClipProperties)) return false;
					MainWindowScene.Find<ComboBox>(f, "timeBaseComboBox").SelectedIndex = 3; // custom
					MainWindowScene.Find<ComboBox>(f, "rateComboBox").SelectedIndex = 7;     // 50 fps
					MainWindowScene.Find<Button>(f, "okButton").PerformClick();
					return true;
				};
				var button = s.Get<ComponentFactory.Krypton.Toolkit.KryptonButton>("editTargetClipPropertiesButton");
				Assert.True(MainWindowScene.PumpUntil(() => button.Enabled));
				s.Click(button);
				// The dialog's text is recorded, so its "Time base" field can be checked after it
				// closes.
				Assert.Contains(s.Dialogs, d => d.Contains("Time base"));
				Control rate = s.Get<MediaInfoTableControl>("mediaTargetClipInfo").Controls.Find("valueVideoRate", true)[0];
				// The rate label updates asynchronously. If the wait fails, the message shows the
				// label's last text.
				Assert.True(MainWindowScene.PumpUntil(() => rate.Text.StartsWith("50")), rate.Text);

				var service = s.Get<MediaTranscodeServiceComponent>("mediaTranscodeService");
				s.Click(s.Get<KryptonRibbonGroupButton>("startExportRibbonGroupButton"));
				// The export is done only when exactly one output file exists and the service is
				// no longer Running. The wait allows 60 s.
				Assert.True(MainWindowScene.PumpUntil(() => Directory.GetFiles(s.Dir, "*ReSpeedr.mp4").Length == 1 && service.CurrentStatus != MediaTranscodeServiceComponent.ProcessStatus.Running, 60000));
				using (SuperMedia exported = SuperMedia.FromPath(Directory.GetFiles(s.Dir, "*ReSpeedr.mp4")[0]))
					Assert.Equal(50.0, ((ISuperMedia)exported).VideoStreamInf.FrameRate.Rate, 3);
			}
		}

		[Fact]
		public void InfoTextsAndTabTitlesAreReadableAtTheStartSize()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				s.Start(s.Clip("clip.mp4", 12));
				Control range = s.Get<MediaInfoTableControl>("mediaTargetClipInfo").Controls.Find("valueRange", true)[0];
				Assert.True(MainWindowScene.PumpUntil(() => range.Text.StartsWith("00:00:00:00 ")), range.Text); // without the label its row names
				// The range text must lie wholly inside its parent, without clipping.
				Assert.True(range.Right <= range.Parent.ClientSize.Width && range.Bottom <= range.Parent.ClientSize.Height);
				var page = s.Get<ComponentFactory.Krypton.Navigator.KryptonPage>("targetMediaBinPage");
				// The tab header is the sibling control carrying the page's title, not the page
				// itself.
				Control header = s.Get<Control>("kryptonWorkspaceCell2").Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).First(c => c.Text == page.Text && c != page);
				Assert.True(header.Right <= header.Parent.ClientSize.Width);

				s.Click(s.Get<KryptonRibbonGroupButton>("playbackPerformanceRibbonButton"));
				Control info = MainWindowScene.Find<Control>(s.Get<QualitySettingsToolStripItem>("PlaybackQualitySettingsToolStripItem").Control, "infoTextBox");
				// A doubled carriage return would show up as a blank line in the info text.
				Assert.DoesNotContain("\r\r", info.Text);
			}
		}

		[Fact]
		public void UpdateCheckAgainstALocalServerOffersTheHistory()
		{
			int port;
			// Port 0 makes the system pick a free port. The probe is stopped at once so
			// HttpListener can bind that port.
			var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			using (HttpListener server = new HttpListener())
			{
				server.Prefixes.Add("http://127.0.0.1:" + port + "/");
				server.Start();
				string asked = null;
				// Only one request is served, because BeginGetContext is called once. It answers
				// with a single version line.
				server.BeginGetContext(ar =>
				{
					HttpListenerContext ctx = server.EndGetContext(ar);
					asked = ctx.Request.Url.AbsolutePath;
					byte[] body = System.Text.Encoding.ASCII.GetBytes("1.0.1.0\n");
					ctx.Response.OutputStream.Write(body, 0, body.Length);
					ctx.Response.Close();
				}, null);
				using (MainWindowScene s = new MainWindowScene())
				{
					// The "what is new" question is answered Yes, so the history address is shown
					// next.
					s.OnDialog = f => { if (!MainWindowScene.Describe(f).Contains("what is new")) return false; f.DialogResult = DialogResult.Yes; return true; };
					s.Start("--update-server=http://127.0.0.1:" + port);
					var checker = s.Get<UpdateCheckComponentClr>("updateChecker");
					Assert.True(MainWindowScene.PumpUntil(() => checker.LatestVersion != null || checker.LastError != null));
					// The checker asks for this path on the given server.
					Assert.Equal("/support/respeedr-10-version.txt", asked);
					Assert.Null(checker.LastError);
					Assert.Equal(new Version(1, 0, 1, 0), checker.LatestVersion);
					Assert.True(checker.UpdateAvailable);
					Assert.Contains(s.Dialogs, d => d.Contains("1.0.1.0"));
					Assert.Contains(s.Dialogs, d => d.Contains("http://127.0.0.1:" + port + "/gb/history-respeedr-10.html")); // no browser here: the address is shown
				}
			}
		}

		[Fact]
		public void AnUnreachableUpdateServerIsNotedWithoutAskingTheUser()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				// No version is learned from this server. The failure is only stored in LastError,
				// and no dialog appears.
				s.Start("--update-server=http://127.0.0.1:9");
				var checker = s.Get<UpdateCheckComponentClr>("updateChecker");
				Assert.True(MainWindowScene.PumpUntil(() => checker.LastError != null));
				Assert.Null(checker.LatestVersion);
				Assert.Empty(s.Dialogs);
			}
		}

		[Fact]
		public void ActivationIsRefusedAndTheProgramStaysATryout()
		{
			using (MainWindowScene s = new MainWindowScene().Start())
			{
				var gear = s.Get<RibbonMediaTranscodeUIGrearComponent>("ribbonMediaTranscodeUIGrear");
				string result = null;
				s.OnDialog = f =>
				{
					if (!(f is FormUnlock)) return false;
					MainWindowScene.Find<TextBox>(f, "serialTextBox").Text = "RSPD-1234-5678-9ABC";
					MainWindowScene.Find<Button>(f, "activateButton").PerformClick();
					// The result label is read while the unlock dialog is still open.
					result = MainWindowScene.Find<Label>(f, "resultLabel").Text;
					return false;
				};
				s.Click(gear.RibbonUnlockButton);
				Assert.Contains("refused", result);
				Assert.False(FormUnlock.IsUnlocked(s.Get<ApplicationServiceComponent>("applicationService")));
				Assert.Contains("(Tryout)", s.Form.Text);
			}
		}

		[Fact]
		public void F1OpensTheHelpAndAClickOnTheEmptyViewerTheTutorial()
		{
			using (MainWindowScene s = new MainWindowScene().Start())
			{
				Assert.EndsWith("ReSpeedr.chm", s.Get<HelpProvider>("helpProvider").HelpNamespace);
				// Both the help request and the click on the empty viewer must each produce a
				// dialog.
				MainWindowScene.Call(s.Form, "OnHelpRequested", new HelpEventArgs(System.Drawing.Point.Empty));
				MainWindowScene.Call(s.Get<FrameViewControl>("frameView"), "OnClick", EventArgs.Empty);
				// no viewer here: the file found beside the program is shown
				Assert.Contains(s.Dialogs, d => d.Contains("ReSpeedr.chm"));
				Assert.Contains(s.Dialogs, d => d.Contains("QuickInfo.mp4"));
			}
		}
	}
}
