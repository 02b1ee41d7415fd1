/*
 * Builds the Mercalli and media service components in one Container, wires them together and opens
 * a project with the Mercalli and media extensions, so tests can load clips and drive
 * stabilisation. Clips are made with ffmpeg in a temporary folder unique to each rig, and Load
 * adds one to the source bin. Dispose tears down the components and then the folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pProject;

namespace FastForwardApplication.Tests.Mercalli
{
	/// <summary>The Mercalli services joined with the media services and the project as FormFastForwardApplication.Designer.cs joins them.</summary>
	internal sealed class MercalliRig : IDisposable
	{
		/// <summary>
		/// Holds every component made here, so disposing it in Dispose disposes them all.
		/// </summary>
		public readonly Container Components = new Container();
		public readonly ProjectManagerComponent ProjectManager;
		public readonly MediaBinComponent MediaBinSource;
		public readonly MediaBinComponent MediaBinTarget;
		public readonly MediaServiceComponent SourceMediaService;
		public readonly MediaPropertyComponent SourceMediaProperty;
		public readonly MediaExportBinServiceComponent MediaExportBinService;
		public readonly MercalliProjectServiceComponent MercalliProjectService;
		public readonly MercalliMediaServiceComponent MercalliMediaService;
		public readonly string Folder;

		public MercalliRig()
		{
			// A fresh folder per rig keeps clips of different tests apart.
			Folder = Path.Combine(Path.GetTempPath(), "ffMercalli-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			SourceMediaProperty = new MediaPropertyComponent(Components);
			SourceMediaService = new MediaServiceComponent(Components);
			MediaBinSource = new MediaBinComponent(Components);
			MediaExportBinService = new MediaExportBinServiceComponent(Components);
			MediaBinTarget = new MediaBinComponent(Components);
			MercalliProjectService = new MercalliProjectServiceComponent(Components);
			MercalliMediaService = new MercalliMediaServiceComponent(Components);
			ProjectManager = new ProjectManagerComponent(Components);
			// All property wiring happens between BeginInit and EndInit. SourceMediaService is
			// wired in but is not part of this list.
			ISupportInitialize[] inits = { SourceMediaProperty, MediaBinSource, MediaExportBinService, MediaBinTarget, MercalliProjectService, MercalliMediaService, ProjectManager };
			foreach (ISupportInitialize c in inits)
				c.BeginInit();
			SourceMediaProperty.MediaBin = null;
			SourceMediaProperty.MediaCutInEnabled = false;
			SourceMediaProperty.MediaCutOutEnabled = false;
			SourceMediaProperty.MediaService = SourceMediaService;
			MediaBinSource.CaretMediaProperty = SourceMediaProperty;
			MediaBinSource.CaretMediaService = SourceMediaService;
			MediaBinSource.MultiSelectEnabled = true;
			// The export service links source clips to the caret clip of the source bin and writes
			// into the target bin.
			MediaExportBinService.SourceClipsLinkedTo = MediaExportBinServiceComponent.BinClipsLinking.CaretClip;
			MediaExportBinService.SourceMediaBin = MediaBinSource;
			MediaExportBinService.TargetMediaBin = MediaBinTarget;
			MercalliProjectService.MediaBinService = MediaBinSource;
			MercalliProjectService.MercalliMediaService = MercalliMediaService;
			MercalliProjectService.ProjectManager = ProjectManager;
			// Analysis covers the marked in and out range by default; tests that need the whole
			// clip pass ClipRange themselves.
			MercalliMediaService.AnalyzeRangeMode = MercalliAnalyzeRangeMode.MarkInOut;
			MercalliMediaService.DefaultRollingShutterCompenstationEnabled = InheritBool.True;
			MercalliMediaService.ExportBinService = MediaExportBinService;
			MercalliMediaService.MediaProperty = SourceMediaProperty;
			MercalliMediaService.MediaService = SourceMediaService;
			foreach (ISupportInitialize c in inits)
				c.EndInit();

			// Both extension interfaces are added to the project before the project manager opens
			// it.
			DefaultProject project = new DefaultProject();
			project.AddInterface(typeof(IMercalliProjectExt), new MercalliProjectExt());
			project.AddInterface(typeof(IMediaProjectExt), new MediaProjectExt());
			ProjectManager.OpenProject(project);
			// These defaults are set after the project is open. New clips start with stabilisation
			// off and rolling shutter compensation on, as the first service test expects.
			MercalliMediaService.DefaultOperationEnabled = false;
			MercalliMediaService.DefaultRollingShutterCompenstationEnabled = InheritBool.True;
		}

		/// <summary>A 2 s, 25 f/s clip made with ffmpeg.</summary>
		public string MakeClip(string name)
		{
			string path = Path.Combine(Folder, name);
			// testsrc at 25 fps for 2 s gives 50 frames, the field count the analysis tests
			// expect. The path is quoted in case it contains spaces.
			Ffmpeg.Run("-f lavfi -i testsrc=size=64x48:rate=25 -t 2 -pix_fmt yuv420p \"" + path + "\"");
			return path;
		}

		/// <summary>Adds a clip to the source bin and makes it the caret clip (as a drop into the bin does).</summary>
		public MediaClip Load(string name)
		{
			return MediaBinSource.AddMedia(MakeClip(name), true, true, false);
		}

		public void Dispose()
		{
			// Components are disposed before the folder is deleted. An error from the delete is
			// swallowed so cleanup does not fail the test.
			Components.Dispose();
			try
			{
				Directory.Delete(Folder, true);
			}
			catch (Exception)
			{
			}
		}
	}
}
