/*
 * Per-clip export overrides keyed by clip GID; MediaClip.SerializeValue prefers non-empty ones
 * over the clip's own values.
 */
using System;
using System.Collections.Generic;

namespace melveLia.MedullaClr.MediaClr.Service {
	public class ExportMediaClipInfo {
		public string OutFileName;
		public string FileName;
		public Guid CryptType;
		public string CryptKey;
	}

	public class ExportMediaClipCollectionInfo {
		public Dictionary<Guid, ExportMediaClipInfo> ClipOverwrite;
	}
}
