/*
 * Checks that the upload component finds an uploader tool described by an Uploader.xml under its
 * scan path, and that starting the upload runs the tool with a description file of the bin's
 * clips. The shell script copies its first argument to a .part file next to itself and then
 * renames it, so the polling loop sees received.xml only once it is complete. The received file is
 * then loaded as a video collection and compared with the clip.
 */
using System;
using System.Diagnostics;
using System.IO;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.Service.SMUtil;
using Xunit;

namespace FastForwardApplication.Tests.Service
{
	public class MediaClipUploadTests : IClassFixture<TestMedia>
	{
		private readonly TestMedia Media;

		public MediaClipUploadTests(TestMedia media)
		{
			Media = media;
		}

		[Fact]
		public void TheUploaderToolIsLaunchedWithTheClipsDescriptionFile()
		{
			string toolDir = Path.Combine(Media.Dir, "Uploaders", "Tube");
			Directory.CreateDirectory(toolDir);
			string tool = Path.Combine(toolDir, "upload.sh");
			File.WriteAllText(tool, "#!/bin/sh\ncp \"$1\" \"$(dirname \"$0\")/received.part\" && mv \"$(dirname \"$0\")/received.part\" \"$(dirname \"$0\")/received.xml\"\n");
			Process.Start(new ProcessStartInfo("chmod", "+x \"" + tool + "\"") { UseShellExecute = false }).WaitForExit();
			// Describes the tool by name and executable file; ValidateUploaders then resolves
			// ToolPath to the script in this folder.
			new MediaClipUploader(Guid.Empty, "Tube", "upload.sh").Save(Path.Combine(toolDir, "Uploader.xml"));

			using (SourceSide src = new SourceSide())
			using (MediaClipUploadComponent upload = new MediaClipUploadComponent())
			{
				MediaClip clip = src.Bin.AddMedia(Media.Make("up.mp4", 0.4));
				clip.Properties[MediaParam.ID_Title] = "Up title";
				// Privacy 1 is expected to come back in the description file as
				// PrivacyStatus.Public.
				clip.Properties[MediaParam.ID_Privacy] = 1;
				upload.MediaBin = src.Bin;
				upload.UploaderScanPath = Path.Combine(Media.Dir, "Uploaders");
				upload.ValidateUploaders();
				Assert.Single(upload.Uploaders);
				Assert.Equal(tool, upload.Uploaders[0].ToolPath);

				upload.StartUploading();
				string received = Path.Combine(toolDir, "received.xml");
				Stopwatch sw = Stopwatch.StartNew();
				// The tool runs in another process after StartUploading returns, so the test polls
				// for the file for up to ten seconds.
				while (!File.Exists(received) && sw.ElapsedMilliseconds < 10000)
					System.Threading.Thread.Sleep(50);

				VideoCollection videos = VideoCollection.Load(received);
				Assert.Single(videos);
				Assert.Equal(clip.FileName, videos[0].FileName);
				Assert.Equal("Up title", videos[0].Title);
				Assert.Equal(PrivacyStatus.Public, videos[0].Privacy);
			}
		}
	}
}
