/*
 * Round-trips program-wide media preferences and the transcode service's encoder settings through
 * their stores. The preferences go through a binary serialization buffer, and the encoder settings
 * through a per-test key under the application's user registry. The constructor marks the process
 * as the running program before each test, because without an entry assembly the components take
 * the test host for the forms designer.
 */
using System;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace FastForwardApplication.Tests.Service
{
	public class MediaPreferencesTests
	{
		public MediaPreferencesTests()
		{
			TestMedia.AsProgram();
		}

		[Fact]
		public void MediaPreferencesAreSavedInTheirGroupAndLoadedBack()
		{
			byte[] file;
			using (MediaSingletonComponent prefs = new MediaSingletonComponent())
			using (MedullaSerialization writer = MedullaSerialization.CreateBinaryWriter())
			{
				prefs.TimeCodeFormat = TimeCodeFormatType.SmpteDropped;
				prefs.MouseWheelForward = false;
				prefs.NumBlockNavigation = false;
				prefs.TimelineShowTimeSpan = false;
				prefs.TimeMeasure = TimeMeasureType.Seconds;
				prefs.Serialize(writer);
				// The writer is committed before its bytes are taken.
				writer.CommitFinished();
				file = writer.SaveToBytes();
			}
			using (MediaSingletonComponent prefs = new MediaSingletonComponent())
			using (MedullaSerialization reader = MedullaSerialization.BinaryLoadFromObject(file))
			{
				int changed = 0;
				// Counts change notifications during loading; the test expects a single
				// notification for the whole load, not one per changed preference.
				prefs.PropertyChanged += (s, e) => changed++;
				prefs.Deserialize(reader);
				Assert.Equal(TimeCodeFormatType.SmpteDropped, prefs.TimeCodeFormat);
				Assert.False(prefs.MouseWheelForward);
				Assert.False(prefs.NumBlockNavigation);
				Assert.False(prefs.TimelineShowTimeSpan);
				Assert.Equal(TimeMeasureType.Seconds, prefs.TimeMeasure);
				Assert.Equal(1, changed);
			}
		}

		[Fact]
		public void EncoderFormatsAreSavedAndLoaded()
		{
			// A fresh GUID in the key name keeps these saved settings apart from the program's own
			// settings and from other runs; the key tree is deleted at the end of the test.
			string path = "FastForwardTestsService-" + Guid.NewGuid().ToString("N");
			MediaEncodeSettings mov = MediaEncodeSettings.Default;
			// After taking the MJPEG-in-MOV video format and PCM16 audio, the settings must still
			// be encodeable, and the saving component reports a MOV container for them.
			mov.AssignIf(MediaEncodeFormat.MovVideoMJpeg);
			mov.AssignIf(MediaEncodeFormat.AudioPCM16);
			mov.AudioEnabled = false;
			mov.EncodeProfile = MediaTranscodeServiceComponent.EncodeProfileFrom(MediaTranscodeProfile.HighQuality);
			Assert.True(MediaEncodeSettings.Encodeable(mov));

			using (MediaTranscodeServiceComponent saving = new MediaTranscodeServiceComponent())
			{
				saving.RegistryPersistentPath = path;
				saving.EncodeMovieSettings = mov;
				Assert.Equal(MediaTranscodeServiceComponent.ContainerFormatType.MOV, saving.VideoContainerFormat);
				Assert.Equal(MediaTranscodeProfile.HighQuality, saving.Profile);
				saving.CreateSingleFiles = false;
				saving.SavePersistentEncodeSettings();
				saving.SavePersistentOptions();
			}
			using (MediaTranscodeServiceComponent loading = new MediaTranscodeServiceComponent())
			{
				loading.RegistryPersistentPath = path;
				loading.LoadPersistentEncodeSettings(false);
				loading.LoadPersistentOptions();
				// The settings are compared with ==, so the loaded settings must compare equal to
				// the saved ones, with audio disabled and the high-quality profile.
				Assert.True(loading.EncodeMovieSettings == mov);
				Assert.False(loading.CreateSingleFiles);
				loading.ResetPersistentEncodeSettings();
				Assert.True(loading.EncodeMovieSettings == loading.DefaultEncodeMovieSettings);
				System.Windows.Forms.Application.UserAppDataRegistry.DeleteSubKeyTree(path);
			}

			MediaEncodeSettings wrong = MediaEncodeSettings.Default;
			wrong.VideoCodec = MediaParam.MediaCodec_Intel420;
			wrong.AudioCodec = MediaParam.MediaCodec_AC3;
			Assert.False(MediaEncodeSettings.Encodeable(wrong));
			// Intel 420 video with AC3 audio is not encodeable; CorrectForVideo is expected to
			// switch to an AVI container and 16-bit little-endian PCM audio.
			wrong.CorrectForVideo();
			Assert.Equal(MediaParam.MediaContainerType_AVI, wrong.Container);
			Assert.Equal(MediaParam.MediaCodec_PCM16LE, wrong.AudioCodec);
		}
	}
}
