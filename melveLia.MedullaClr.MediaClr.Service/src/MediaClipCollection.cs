/*
 * A list of media clips that answers lookups by source file name, output file name or GID, each a
 * linear scan through Find. It also moves clips in and out of serialized form. The two import
 * paths read clips either by index from a reader or by GUID key from a ValueSet. Each path builds
 * a fresh MediaClip and hands it to FinishDeserializedClip, which decides whether to skip, re-key
 * or keep it. Kept clips get an output file name unique within the collection, and the original
 * and resulting GIDs are recorded per clip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Service {
	public class MediaClipCollection : melveLia.pSystemClr.ContainerClr.ContainerCollection<MediaClip>, IMediaClipCollection	{

		public bool ContainsFileName(string fileName) {
			return (null != Find(delegate(MediaClip clip) { return (clip.FileName == fileName); }));
		}


		/// <summary>
		/// With plainFileName set, only the bare names are compared, so "C:\out\clip.avi" and
		/// "D:\x\clip.mp4" count as the same name.
		/// </summary>
		public bool ContainsOutputFileName(string fileName, bool plainFileName) {
			return (null != Find(delegate(MediaClip clip) {
				if (!plainFileName)
					return (clip.OutputFileName == fileName);
				else {
					string clipFileName = System.IO.Path.GetFileNameWithoutExtension(clip.OutputFileName);
					string testFileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
					return (clipFileName == testFileName);
				}
			}));
		}

		public bool ContainsGID(Guid gid) {
			return (null != Find(delegate(MediaClip clip) { return (clip.GID == gid); }));
		}

		public MediaClip FindByFileName(string fileName) {
			return Find(delegate(MediaClip clip) { return (clip.FileName == fileName); });
		}

		public MediaClip FindByOutputFileName(string fileName) {
			return Find(delegate(MediaClip clip) { return (clip.OutputFileName == fileName); });
		}

		public MediaClip FindByGID(Guid gid) {
			return Find(delegate(MediaClip clip) { return (clip.GID == gid); });
		}
		
		/// <summary>
		/// Makes key unique.
		/// </summary>
		public static string FindUniqueOutputFileName(IMediaClipCollection list, string fileName) {
			if (list == null)
				throw new System.NullReferenceException("list");

			if (!list.ContainsOutputFileName(fileName, true))
				return fileName;

			string pathName = Path.GetDirectoryName(fileName);

			string baseName = Path.GetFileNameWithoutExtension(fileName);
			string extName = Path.GetExtension(fileName);

			// A trailing counter such as "clip (3)" is stripped to "clip" so numbering restarts
			// instead of producing "clip (3) (2)". The '(' must not be the first character, and
			// the two brackets may be at most 6 positions apart.
			if (baseName.Length > 3) {
				int orgNumberStartIndex = baseName.LastIndexOf('(');
				int orgNumberEndIndex = baseName.LastIndexOf(')');
				if ((orgNumberStartIndex > 0) &&
					(orgNumberEndIndex == baseName.Length - 1)
					&& ((orgNumberEndIndex - orgNumberStartIndex) <= 6)) {

					baseName = baseName.Substring(0, orgNumberStartIndex).TrimEnd();
				}
			}
			
			for (int i = 2; i < 10000; i++) {
				string s = Path.Combine(pathName, baseName);
				s = string.Format("{0} ({1})", s, i);
				s += extName;

				if (!list.ContainsOutputFileName(s, true))
					return s;
			}

			throw new Exception("Could not find unique output filename");
		}


		public void SerializeValue(MedullaSerialization writer, ExportMediaClipCollectionInfo info) {
			foreach (MediaClip clip in this) {
				clip.SerializeValue(writer, info);
				writer.CommitContinue();
			}
		}

		/// <summary>
		/// The uniqueness check runs against clips already in this collection, so each kept clip is
		/// visible to the name check of the next imported clip.
		/// </summary>
		private void FinishDeserializedClip(MediaClip Clip, ImportMediaClipInfo MI, ImportMediaClipCollectionInfo inf) {
			// ignore, update or add
			MI.OriginalGID = Clip.GID;
			MI.CurrentGID = Clip.GID;

			// A GID clash with no import info, or with IgnoreExistClips set, drops the clip and
			// leaves CurrentGID at the original value. Otherwise the clip gets a fresh GID and is
			// kept as a copy.
			if (this.ContainsGID(Clip.GID)) {
				if (inf == null)
					return;
				if (inf.IgnoreExistClips)
					return;
				Clip.GID = Guid.NewGuid();

			} else {
				// An ignored new clip is flagged by CurrentGID set to Guid.Empty.
				if (inf != null && inf.IgnoreNewClips) {
					MI.CurrentGID = Guid.Empty;
					inf.AddMeta_IgnoredNewClip(MI.OriginalGID);
					return;

				} else
					if (inf != null)
						inf.AddMeta_NewClip(MI.OriginalGID);
			}

			string oldOutputFileName = Clip.OutputFileName;
			string newOutputFileName = FindUniqueOutputFileName(this, oldOutputFileName);
			if (oldOutputFileName != newOutputFileName)
				Clip.OutputFileName = newOutputFileName;

			MI.CurrentGID = Clip.GID;

			// InsertIndex is advanced after each insert, so a batch keeps its order. A negative or
			// out-of-range index appends instead.
			if (inf != null && inf.InsertIndex >= 0 && inf.InsertIndex <= base.Count) {
				Insert(inf.InsertIndex, Clip);
				inf.InsertIndex++;
			} else
				Add(Clip);

		}

		#region IMediaClipCollectionDeserialization Member

		/// <summary>
		/// ClipInfos receives one entry per read clip in read order, including skipped ones.
		/// </summary>
		public void DeserializeValue(MedullaSerialization reader, ImportMediaClipCollectionInfo inf) { 
			List<ImportMediaClipInfo> importedFiles = new List<ImportMediaClipInfo>();

			int count = reader.GetCount();
			// Create clips
			for (int i = 0; i < count; i++) {
				ImportMediaClipInfo MI = new ImportMediaClipInfo();

				MediaClip Clip = new MediaClip();
				reader.Select(i);

				Clip.DeserializeValue(reader);
				
				FinishDeserializedClip(Clip, MI, inf);

				importedFiles.Add(MI);
			}

			if (inf != null)
				inf.ClipInfos = importedFiles.ToArray();
		}

		public void DeserializeCollection(ValueSet collection, ImportMediaClipCollectionInfo inf) {
			List<ImportMediaClipInfo> importedFiles = new List<ImportMediaClipInfo>();

			// Create clips
			using (MedullaEnumeratorGuidClr enumerator = collection.GetEnumeratorGuid()) {
				while (enumerator.MoveNext()) {
					Guid key = enumerator.Current;
					// Empty keys are rejected before any clip from this entry is built. Clips
					// added earlier in the loop stay in the collection.
					if (key == Guid.Empty)
						throw new Exception("Key == Guid.Empty not allowed");

					ValueSet ClipVS = collection.GetValueSet(key);
					if (ClipVS == null)
						throw new System.NullReferenceException("ClipVS");

					ImportMediaClipInfo MI = new ImportMediaClipInfo();

					MediaClip Clip = new MediaClip();
					Clip.DeserializeValue(ClipVS);

					FinishDeserializedClip(Clip, MI, inf);

					MI.ContainerItemKey = key;
					importedFiles.Add(MI);
				}
			}

			if (inf != null)
				inf.ClipInfos = importedFiles.ToArray();
		}

		/// <summary>
		/// Each clip is stored under its GID, so a clip with the same GID replaces the earlier
		/// entry in the ValueSet.
		/// </summary>
		public void CollectClips(ValueSet collection) {
			if (collection == null)
				throw new System.NullReferenceException("collection");

			foreach (MediaClip clip in this) {
				collection.SetValueSet(clip.GID, clip.CreateAsValueSet(null));
			}
		}

		#endregion
	}
}
