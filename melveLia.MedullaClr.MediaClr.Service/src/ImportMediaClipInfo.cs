/*
 * Describes how a batch of clips is imported. Each ImportMediaClipInfo maps a clip's original GID
 * to its current GID and a container item key. The collection adds an insert index, flags for
 * ignoring existing or new clips and for setting the caret clip, and a metadata dictionary that is
 * created on first write. Metadata values are arbitrary objects keyed by Guid. A value can itself
 * be a Guid-keyed dictionary used as a set of IDs, which is how the IDs of new and ignored clips
 * are recorded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace melveLia.MedullaClr.MediaClr.Service {
	[DebuggerDisplay ("OriginalGID:{OriginalGID}  CurrentGID:{CurrentGID}")]
	public class ImportMediaClipInfo {
		public Guid OriginalGID;
		public Guid CurrentGID;
		public Guid ContainerItemKey;
	}

	public class ImportMediaClipCollectionInfo {
		public int InsertIndex = -1;
		public ImportMediaClipInfo[] ClipInfos;
		public bool IgnoreExistClips;
		public bool IgnoreNewClips;
		public bool SetCaretClip;
		public Dictionary<Guid, object> Meta;

		/// <summary>
		/// Adds v under key when the key is absent. If the key exists, v replaces the old value
		/// only when overwrite is true; otherwise the call does nothing.
		/// </summary>
		public void SetMetaObject (Guid key, object v, bool overwrite) {
			if (Meta == null)
				Meta = new Dictionary<Guid, object> ();
			if (Meta.ContainsKey (key)) {
				if (overwrite)
					Meta[key] = v;
			}
			else {
				Meta.Add (key, v);
			}
		}

		/// <summary>
		/// Returns null both when the key is absent and when the stored value is null, so callers
		/// cannot tell the two apart.
		/// </summary>
		public object FindMetaObject (Guid key) {
			if (Meta != null && Meta.ContainsKey (key))
				return Meta[key];
			return null;
		}


		/// <summary>
		/// Returns the nested dictionary under key, storing an empty one first if the key is
		/// absent. If key already holds a value that is not such a dictionary, the as-cast yields
		/// null and callers such as AddMetaGuidSetItem would then throw.
		/// </summary>
		public Dictionary<Guid, object> GetMetaObjectSet (Guid key) {
			if (Meta == null)
				Meta = new Dictionary<Guid, object> ();
			if (!Meta.ContainsKey (key))
				Meta.Add (key, new Dictionary<Guid, object> ());
			return Meta[key] as Dictionary<Guid, object>;
		}

		public void SetMetaText (Guid key, string v) {
			SetMetaObject (key, v, true);
		}

		public string GetMetaText (Guid key) {
			return FindMetaObject (key) as String;
		}

		public void AddMetaGuidSetItem (Guid key, Guid setID) {
			var set = GetMetaObjectSet (key);
			// Dictionary.Add throws ArgumentException when setID is already in the set, so each ID
			// can be added once.
			set.Add (setID, null);
		}

		public Dictionary<Guid, object>.KeyCollection GetMetaGuidSetKeys (Guid key) {
			var set = GetMetaObjectSet (key);
			return set.Keys;
		}

		public void AddMeta_IgnoredNewClip (Guid clipID) {
			AddMetaGuidSetItem (MediaParam.Meta_IgnoreNewClipsIDs, clipID);
		}

		public Dictionary<Guid, object>.KeyCollection GetMeta_IgnoredNewClipIDs () {
			return GetMetaGuidSetKeys (MediaParam.Meta_IgnoreNewClipsIDs);
		}

		public void AddMeta_NewClip (Guid clipID) {
			AddMetaGuidSetItem (MediaParam.Meta_NewClipsIDs, clipID);
		}

		public Dictionary<Guid, object>.KeyCollection GetMeta_NewClipIDs () {
			return GetMetaGuidSetKeys (MediaParam.Meta_NewClipsIDs);
		}

		/// <summary>
		/// Linear scan that returns the first entry whose OriginalGID matches, or null if none
		/// does; a null array makes the foreach throw.
		/// </summary>
		public static ImportMediaClipInfo FindClipInfoByOrigGID (ImportMediaClipInfo[] items, Guid gid) {
			foreach (var item in items) {
				if (item.OriginalGID == gid)
					return item;
			}
			return null;
		}
	}
}
