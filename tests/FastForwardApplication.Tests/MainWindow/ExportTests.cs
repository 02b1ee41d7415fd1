/*
 * Drives the export and preview-record features of the real main window through MainWindowScene.
 * Each test starts the window on a one-second ffmpeg clip and waits for the relevant button to
 * enable. It then clicks ribbon items and reads the window's private components back by field
 * name. The first test sets container, quality and an output folder, runs two exports and checks
 * the files, target bin, list view and info table. The second records a preview and checks the
 * temporary tryout file and the quality text its progress form showed.
 */
extern alias app;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Workspace;
using app::melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr.ContainerClr;
using Xunit;

namespace FastForwardApplication.Tests.MainWindow
{
	[Collection("Main window")]
	public class ExportTests
	{
		/// <summary>
		/// Treats a null collection as empty, so PumpUntil conditions can be polled before the bin
		/// holds any clips.
		/// </summary>
		private static int Count(IMediaClipCollection clips)
		{
			return clips == null ? 0 : ((IContainerCollection<MediaClip>)clips).Count;
		}

		[Fact]
		public void ExportsMovAndMp4WithQualityIntoAFolderAsATryout()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				s.Start(s.Clip("clip.mp4", 1));
				var service = s.Get<MediaTranscodeServiceComponent>("mediaTranscodeService");
				var start = s.Get<KryptonRibbonGroupButton>("startExportRibbonGroupButton");
				// Waits, up to PumpUntil's default 15000 ms, for the start button to enable before
				// any export setting is touched.
				Assert.True(MainWindowScene.PumpUntil(() => start.Enabled));

				s.Click(s.Get<KryptonRibbonGroupClusterButton>("exportRibbonGroupClusterButtonMOV"));
				Assert.Equal(MediaTranscodeServiceComponent.ContainerFormatType.MOV, service.VideoContainerFormat);
				Assert.True(s.Get<KryptonRibbonGroupClusterButton>("exportRibbonGroupClusterButtonMOV").Checked);
				// Selecting index 2 in the combo box behind the ribbon item is expected to map to
				// HighQuality on the service.
				MainWindowScene.View<ComboBox>(s.Get<KryptonRibbonGroupComboBox>("exportQualityRibbonGroupComboBox")).SelectedIndex = 2;
				Assert.Equal(MediaTranscodeProfile.HighQuality, service.Profile);
				string folder = Path.Combine(s.Dir, "exports");
				Directory.CreateDirectory(folder);
				s.OnDialog = f => // the tick asks for the folder
				{
					// The handler is offered every visible modal form the scene's closer timer
					// finds. It picks out the folder dialog by a non-public owner field holding a
					// FolderBrowserDialog and returns false for any other form, which then gets
					// cancelled.
					var dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as FolderBrowserDialog;
					if (dialog == null) return false;
					dialog.SelectedPath = folder;
					f.DialogResult = DialogResult.OK;
					return true;
				};
				var intoDir = s.Get<KryptonRibbonGroupCheckBox>("exportIntoDirRibbonGroupCheckBox");
				// OnDialog is set before this click because checking the box raises the folder
				// dialog.
				s.Click(intoDir);
				Assert.Equal(folder, service.TargetDirectoryPath);
				Assert.Equal(MediaTranscodeServiceComponent.TargetPathModeType.ExtraTragetPath, service.TargetPathMode);
				Assert.True(intoDir.Checked);

				s.Click(start);
				// Polls up to 60 s and requires both one .mov file and a service no longer
				// Running, not just the file.
				Assert.True(MainWindowScene.PumpUntil(() => Directory.GetFiles(folder, "*.mov").Length == 1 && service.CurrentStatus != MediaTranscodeServiceComponent.ProcessStatus.Running, 60000));
				string mov = Directory.GetFiles(folder, "*.mov")[0];
				Assert.Contains("-tryout", Path.GetFileName(mov));
				Assert.True(service.TryoutMode);
				Assert.Equal(1, Count(s.Get<MediaBinComponent>("mediaBinTarget").BinClips));
				var list = s.Get<MediaBinListViewControl>("mediaBinTargetListView"); // inspected like an imported clip, on its page
				// Columns 1 to 3 hold duration, frame size and path; the one-second 64x48 clip
				// gives 00:00:01:00 and "64 x 48".
				Assert.Equal(new[] { "00:00:01:00", "64 x 48", mov }, new[] { list.Items[0].SubItems[1].Text, list.Items[0].SubItems[2].Text, list.Items[0].SubItems[3].Text });
				Assert.Equal(list.ForeColor, list.Items[0].ForeColor); // up to date: not grey
				Assert.Same(s.Get<KryptonPage>("targetMediaBinPage"), s.Get<KryptonWorkspaceCell>("kryptonWorkspaceCell2").SelectedPage);
				var table = s.Get<MediaExportInfoTableControl>("mediaExportInfoTable");
				Assert.Equal("1", MainWindowScene.Find<Label>(table, "valueExported").Text);
				Assert.Equal("MOV", MainWindowScene.Find<Label>(table, "valueContainer").Text);

				// A second export into the same folder as MP4; the *.mp4 filter keeps the earlier
				// .mov out of the count.
				s.Click(s.Get<KryptonRibbonGroupClusterButton>("exportRibbonGroupClusterButtonMP4"));
				s.Click(start);
				Assert.True(MainWindowScene.PumpUntil(() => Directory.GetFiles(folder, "*.mp4").Length == 1 && service.CurrentStatus != MediaTranscodeServiceComponent.ProcessStatus.Running, 60000));
				Assert.Contains("-tryout", Path.GetFileName(Directory.GetFiles(folder, "*.mp4")[0]));
			}
		}

		[Fact]
		public void PreviewRecordRendersATryoutFileWithItsProgressFormAndOpensIt()
		{
			using (MainWindowScene s = new MainWindowScene())
			{
				s.Start(s.Clip("clip.mp4", 1));
				var preview = s.Get<MediaTranscodeServiceComponent>("mediaPreviewTranscodeService");
				var progress = s.Get<MediaTranscodeProgressComponent>("mediaPreviewTranscodeProgress");
				string quality = null;
				// The progress form exists only while rendering, so its value0 text is sampled on
				// each ProgressChanged and the last value seen is compared after the run.
				preview.ProgressChanged += (sender, e) =>
				{
					if (progress.ProgressForm is FormTranscode form)
						quality = form.Controls.Find("value0", true)[0].Text;
				};
				var button = s.Get<ComponentFactory.Krypton.Toolkit.KryptonButton>("previewRecordButton");
				Assert.True(MainWindowScene.PumpUntil(() => button.Enabled));
				s.Click(button);
				MediaBinComponent bin = s.Get<MediaBinComponent>("mediaPreviewTargetBin");
				Assert.True(MainWindowScene.PumpUntil(() => Count(bin.BinClips) == 1 && preview.CurrentStatus != MediaTranscodeServiceComponent.ProcessStatus.Running, 60000));
				string file = ((IContainerCollection<MediaClip>)bin.BinClips)[0].FileName;
				Assert.True(File.Exists(file));
				// Trimming a trailing '/' from the temp path makes the prefix check independent of
				// the separator that follows it.
				Assert.StartsWith(Path.GetTempPath().TrimEnd('/'), file);
				Assert.Contains("-tryout", Path.GetFileName(file));
				Assert.Equal(app::FastForwardApplication.Localize.ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9, quality);
				File.Delete(file);
			}
		}
	}
}
