/*
 * Links the source bin to a project through MediaProjectGearComponent and checks two paths. In the
 * first, unit services registered with the unit manager create per-clip objects on demand. In the
 * second, bin clips are saved with their marks, output name and properties into a binary buffer,
 * then loaded back after a new project has been opened. NewProject registers the three media
 * extensions that the gear looks up in the project.
 */
using System;
using System.Collections.Generic;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pProject;
using Xunit;

namespace FastForwardApplication.Tests.Service
{
	public class MediaProjectTests : IClassFixture<TestMedia>
	{
		private readonly TestMedia Media;

		public MediaProjectTests(TestMedia media)
		{
			Media = media;
		}

		/// <summary>A project as FormFastForwardApplication opens it.</summary>
		private static DefaultProject NewProject()
		{
			DefaultProject project = new DefaultProject();
			project.AddInterface(typeof(IMediaProjectExt), new MediaProjectExt());
			project.AddInterface(typeof(IMediaProjectClipUnitExt), new MediaProjectClipUnitExt());
			project.AddInterface(typeof(IMediaProjectTargetClipProperties), new MediaProjectTargetClipProperties());
			return project;
		}

		/// <summary>
		/// A unit service that asks for a List&lt;string&gt; per clip and fills it with the clip's
		/// file name.
		/// </summary>
		private sealed class NameUnits : MediaClipUnitServiceComponent
		{
			public override MediaClipUnitRequirement ClipUnitObjectRequirement(Type unitObjectType)
			{
				// Returning null declines the type, so the gear gives no object when asked for any
				// other type.
				return unitObjectType == typeof(List<string>) ? new MediaClipUnitRequirement(unitObjectType, true) : null;
			}

			public override object CreateClipUnitObject(MediaClip clip, Type unitObjectType)
			{
				return new List<string> { clip.FileName };
			}
		}

		[Fact]
		public void EachEditingClipGetsItsUnitObjectsFromTheUnitServices()
		{
			using (SourceSide src = new SourceSide())
			using (ProjectManagerComponent projects = new ProjectManagerComponent())
			using (MediaClipUnitManagerComponent units = new MediaClipUnitManagerComponent())
			using (NameUnits names = new NameUnits())
			using (MediaProjectGearComponent gear = new MediaProjectGearComponent())
			{
				// The unit manager and the gear share one project manager; setting ClipUnitManager
				// registers the service with the unit manager, and clearing it at the end removes
				// it again.
				units.ProjectManager = projects;
				names.ClipUnitManager = units;
				gear.ProjectManager = projects;
				gear.MediaClipUnitManager = units;
				gear.SourceMediaBin = src.Bin;
				gear.SourceMediaService = src.Service;
				projects.OpenProject(NewProject());
				string a = Media.Make("ua.mp4", 0.4), b = Media.Make("ub.mp4", 0.4);
				src.Bin.AddMediaRange(new[] { a, b });
				MediaClip clipB = src.Bin.BinClips[1];
				// Clip b is not the caret clip, so its stream info has not been read yet.
				Assert.Null(clipB.VideoStreamInf);

				// Expected to return one object per editing clip in bin order, and to read the
				// stream info of clips that lack it on the way.
				Array objects = gear.GetProjectEditingClipObjects(typeof(List<string>));
				Assert.Equal(2, objects.Length);
				Assert.Equal(b, ((List<string>)objects.GetValue(1))[0]);
				Assert.NotNull(clipB.VideoStreamInf);
				// Objects are kept per clip and type, so asking again returns the same instance
				// instead of a new list.
				Assert.Same(objects.GetValue(1), gear.ObtainProjectClipObject(clipB, typeof(List<string>)));
				Assert.Null(gear.ObtainProjectClipObject(clipB, typeof(string)));

				names.ClipUnitManager = null;
				Assert.Empty(units.Services);
			}
		}

		[Fact]
		public void TheBinIsSavedIntoTheProjectAndLoadedBack()
		{
			string a = Media.Make("pa.mp4", 1), b = Media.Make("pb.mp4", 1);
			using (SourceSide src = new SourceSide())
			using (ProjectManagerComponent projects = new ProjectManagerComponent())
			using (MediaProjectGearComponent gear = new MediaProjectGearComponent())
			{
				// BeginInit and EndInit wrap the wiring, so the gear links bin, service and
				// property only once all four are set.
				gear.BeginInit();
				gear.ProjectManager = projects;
				gear.SourceMediaBin = src.Bin;
				gear.SourceMediaService = src.Service;
				gear.SourceMediaProperty = src.Property;
				gear.EndInit();

				IProject first = NewProject();
				projects.OpenProject(first);
				src.Bin.AddMediaRange(new[] { a, b });
				// The opened project's clip collection is the same object as the bin's collection,
				// so clips added to the bin go straight into the project.
				Assert.Same(((IMediaProjectExt)first.GetObject(typeof(IMediaProjectExt))).Clips, src.Bin.BinClips);

				MediaClip clip = src.Bin.BinClips[1];
				src.Bin.RenameOutputFileName(clip, "fast");
				clip.SetMarkInOut(TimeCode.From(3, Rational.From(1, 25)), TimeCode.From(9, Rational.From(1, 25)));
				clip.Properties[MediaParam.ID_Title] = "Title B";
				clip.Properties[MediaParam.ID_Description] = "About B";
				clip.Properties[MediaParam.ID_Privacy] = 2;
				src.Bin.CaretClip = clip;

				byte[] file;
				using (MedullaSerialization writer = MedullaSerialization.CreateBinaryWriter())
				{
					src.Bin.SerializeBinClips(writer);
					writer.CommitFinished();
					file = writer.SaveToBytes();
				}

				// Opening another project swaps in that project's empty clip collection.
				projects.OpenProject(NewProject());
				Assert.Equal(0, src.Bin.BinClips.Count);

				using (MedullaSerialization reader = MedullaSerialization.BinaryLoadFromObject(file))
					src.Bin.DeserializeBinClips(reader, new ImportMediaClipCollectionInfo { SetCaretClip = true });

				Assert.Equal(2, src.Bin.BinClips.Count);
				MediaClip loaded = src.Bin.BinClips[1];
				Assert.Equal(clip.GID, loaded.GID);
				Assert.Same(loaded, src.Bin.CaretClip);
				Assert.Equal(b, loaded.FileName);
				Assert.EndsWith("fast.mp4", loaded.OutputFileName);
				// Marks saved as frames 3 and 9 at 1/25 s come back as the same frame numbers.
				Assert.Equal(3, loaded.MarkInTimeCode.FrameNumber);
				Assert.Equal(9, loaded.MarkOutTimeCode.FrameNumber);
				Assert.Equal("Title B", loaded.Properties[MediaParam.ID_Title]);
				Assert.Equal("About B", loaded.Properties[MediaParam.ID_Description]);
				Assert.Equal(2, loaded.Properties[MediaParam.ID_Privacy]);
				Assert.Equal(loaded.GID, src.Service.MediaID);
			}
		}
	}
}
