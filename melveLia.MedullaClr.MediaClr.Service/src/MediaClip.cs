/*
 * Models one media clip: source and output file names, a GID, selection and status, cut, mark and
 * offset time codes, optional video stream info, and a property dictionary created on demand that
 * also holds title, description, privacy and crypt values. Each mutating setter compares with the
 * current value, raises its change event only on a real change, and then calls Touch, so
 * TouchCount counts edits and raises TouchCountChanged; VideoStreamInf raises its event without
 * touching. SerializeValue writes the clip into a ValueSet, optionally substituting names and
 * crypt values from an export override for this GID. DeserializeValue reads them back, mostly into
 * fields directly.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;

using melveLia;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
	[DebuggerDisplay("FileName: {FileName} Output: {OutputFileName} Video: {VideoSize} Status: {Status}")]
	public class MediaClip
	{
		private string mFileName;
		private string mOutputFileName;
		private bool mSelected;
		private StatusType mStatus;
		private VideoStreamInfo mVideoStreamInf;
		/// <summary>
		/// All five time codes start as Disabled; SerializeValue leaves the offset out while it is
		/// disabled or invalid.
		/// </summary>
		private TimeCode mCutInTimeCode = TimeCode.Disabled;
		private TimeCode mCutOutTimeCode = TimeCode.Disabled;
		private TimeCode mMarkInTimeCode = TimeCode.Disabled;
		private TimeCode mMarkOutTimeCode = TimeCode.Disabled;
		private TimeCode mOffsetTimeCode = TimeCode.Disabled;
		/// <summary>
		/// Changed only by Touch; Clone does not copy it, so a copy starts at zero.
		/// </summary>
		private int mTouchCount;
		/// <summary>
		/// Created on first access through Properties; CopyPropertiesTo(MediaClip) also creates it
		/// on the target when needed.
		/// </summary>
		private Dictionary<Guid, object> mProperties;

		/// <summary>
		/// Keeps the given GID; the output name stays null, which OutputFileName reads as falling
		/// back to FileName.
		/// </summary>
		public MediaClip(string fileName, Guid gid)
		{
			mFileName = fileName;
			GID = gid;
		}

		/// <summary>
		/// Assigns a fresh random GID, so clips built through this constructor or the ones chained
		/// to it each get their own identity.
		/// </summary>
		public MediaClip (string fileName, string outputFileName) {
			mFileName = fileName;
			mOutputFileName = outputFileName;
			GID = Guid.NewGuid ();
		}
		public MediaClip(string fileName)
			: this(fileName, "")
		{ }

		public MediaClip()
			: this("")
		{ }

		/// <summary>
		/// Copies fields directly, so the copy raises no events. It keeps the fresh GID from the
		/// parameterless constructor rather than this clip's GID, and Selected and Tag are not
		/// copied. Because the OutputFileName getter is used, an empty output name becomes the
		/// source name in the copy. Property entries go into a new dictionary, but the values
		/// themselves are shared.
		/// </summary>
		public MediaClip Clone () {
			MediaClip cpy = new MediaClip ();
			cpy.mFileName = FileName;
			cpy.mOutputFileName = OutputFileName;
			cpy.mVideoStreamInf = mVideoStreamInf;
			cpy.mStatus = mStatus;
			CopyTimeValuesTo (cpy);
			CopyPropertiesTo (cpy);
			return cpy;
		}

		[Description("Zeigte eine Veränderung der Eigenschaft 'FileName' oder 'OutputFileName' an")]
		public event EventHandler FileNameChanged;
		[Description("Zeigte eine Veränderung der Eigenschaft 'VideoStreamInf', 'HasVideoStream', 'VideoDurationTimeCode' oder 'VideoSize' an")]
		public event EventHandler VideoStreamChanged;
		[Description("Zeigte eine Veränderung der Eigenschaft 'CutInTimeCode' bzw. 'CutOutTimeCode' an")]
		public event EventHandler TimeRangeChanged;
		[Description ("Zeigte eine Veränderung der Eigenschaft 'MarkInTimeCode' bzw. 'MarkOutTimeCode' an")]
		public event EventHandler MarkRangeChanged;
		[Description("Zeigte eine Veränderung der Eigenschaft 'Selected' an")]
		public event EventHandler SelectedChanged;
		[Description("Zeigte eine Veränderung der Eigenschaft 'Status' an")]
		public event EventHandler StatusChanged;
		[Description("Veränderungszähler 'TouchCount' wurde erhöht")]
		public event EventHandler TouchCountChanged;
		[Description ("Zeigte eine Veränderung der Eigenschaft 'OffsetTimeCode' an")]
		public event EventHandler OffsetTimeCodeChanged;
		[Description ("Zeigte eine Veränderung der Eigenschaften 'CryptType' oder 'CryptKey' an")]
		public event EventHandler CryptChanged;

		/// <summary>
		/// These raisers are public, so outside code can fire the events without changing any
		/// value.
		/// </summary>
		public void OnStatusChanged(EventArgs e)
		{
			if (StatusChanged != null)
				StatusChanged(this, e);
		}

		public void OnSelectedChanged(EventArgs e)
		{
			if (SelectedChanged != null)
				SelectedChanged(this, e);
		}

		public void OnTimeRangeChanged(EventArgs e)
		{
			if (TimeRangeChanged != null)
				TimeRangeChanged(this, e);
		}

		public void OnMarkRangeChanged (EventArgs e) {
			if (MarkRangeChanged != null)
				MarkRangeChanged (this, e);
		}

		public void OnVideoStreamChanged(EventArgs e)
		{
			if (VideoStreamChanged != null)
				VideoStreamChanged(this, e);
		}

		public void OnFileNameChanged(EventArgs e)
		{
			if (FileNameChanged != null)
				FileNameChanged(this, e);
		}

		public void OnOffsetTimeCodeChanged (EventArgs e) {
			if (OffsetTimeCodeChanged != null)
				OffsetTimeCodeChanged (this, e);
		}

		public void OnTouchCountChanged (EventArgs e) {
			if (TouchCountChanged != null)
				TouchCountChanged (this, e);
		}

		public void OnCryptChanged (EventArgs e) {
			if (CryptChanged != null)
				CryptChanged (this, e);
		}

		public string FileName
		{
			[DebuggerStepThrough]
			get { return mFileName; }
			set
			{
				if (mFileName != value)
				{
					mFileName = value;
					OnFileNameChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		public string OutputFileName
		{
			[DebuggerStepThrough]
			get
			{
				// A null or empty output name reads back as FileName. For example, FileName
				// "a.mp4" with no output name returns "a.mp4", while the setter still stores the
				// raw value.
				if (string.IsNullOrEmpty (mOutputFileName))
					return mFileName;
				return mOutputFileName;
			}
			set
			{
				if (mOutputFileName != value)
				{
					mOutputFileName = value;
					OnFileNameChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		/// <summary>
		/// Apart from the constructors, only XmlGID, DeserializeValue and other code in this
		/// assembly can assign it.
		/// </summary>
		public Guid GID { get; internal set; }

		public bool Selected
		{
			[DebuggerStepThrough]
			get { return mSelected; }
			set
			{
				if (mSelected != value)
				{
					mSelected = value;
					OnSelectedChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		[XmlIgnore]
		public StatusType Status
		{
			[DebuggerStepThrough]
			get { return mStatus; }
			set
			{
				if (mStatus != value)
				{
					mStatus = value;
					OnStatusChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		public TimeCode CutInTimeCode {
			[DebuggerStepThrough]
			get { return mCutInTimeCode; }
			set {
				if (mCutInTimeCode != value) {
					mCutInTimeCode = value;
					OnTimeRangeChanged (EventArgs.Empty);
					Touch ();
				}
			}
		}

		public TimeCode CutOutTimeCode {
			[DebuggerStepThrough]
			get { return mCutOutTimeCode; }
			set {
				if (mCutOutTimeCode != value) {
					mCutOutTimeCode = value;
					OnTimeRangeChanged (EventArgs.Empty);
					Touch ();
				}
			}
		}

		public TimeCode MarkInTimeCode {
			[DebuggerStepThrough]
			get { return mMarkInTimeCode; }
			set {
				if (mMarkInTimeCode != value) {
					mMarkInTimeCode = value;
					OnMarkRangeChanged (EventArgs.Empty);
					Touch ();
				}
			}
		}

		public TimeCode MarkOutTimeCode {
			[DebuggerStepThrough]
			get { return mMarkOutTimeCode; }
			set {
				if (mMarkOutTimeCode != value) {
					mMarkOutTimeCode = value;
					OnMarkRangeChanged (EventArgs.Empty);
					Touch ();
				}
			}
		}

		public TimeCode OffsetTimeCode {
			[DebuggerStepThrough]
			get { return mOffsetTimeCode; }
			set {
				if (mOffsetTimeCode != value) {
					mOffsetTimeCode = value;
					OnOffsetTimeCodeChanged (EventArgs.Empty);
					Touch ();
				}
			}
		}

		public VideoStreamInfo VideoStreamInf
		{
			[DebuggerStepThrough]
			get { return mVideoStreamInf; }
			set
			{
				// Unlike the other setters, a change here does not call Touch, so TouchCount
				// ignores stream updates.
				if (mVideoStreamInf != value)
				{
					mVideoStreamInf = value;
					OnVideoStreamChanged(EventArgs.Empty);
				}
			}
		}

		[XmlIgnore]
		public bool HasVideoStream
		{
			[DebuggerStepThrough]
			get { return VideoStreamInf != null; }
		}

		[XmlIgnore]
		public TimeCode VideoDurationTimeCode
		{
			get
			{
				// Without stream info, the duration reads as TimeCode.Zero and VideoSize reads as
				// Size.Empty instead of throwing.
				if (VideoStreamInf == null)
					return TimeCode.Zero;

				return VideoStreamInf.Duration;
			}
		}

		[XmlIgnore]
		public Size VideoSize
		{
			get
			{
				if (VideoStreamInf == null)
					return Size.Empty;

				return VideoStreamInf.Size;
			}
		}

		/// <summary>
		/// Exposes GID to XmlSerializer under the element name GID, because GID's own setter is not
		/// public; it is hidden from designers and the editor.
		/// </summary>
		[XmlElement("GID")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid XmlGID {
			get {
				return GID;
			}
			set {
				GID = value;
			}
		}

		public int TouchCount
		{
			[DebuggerStepThrough]
			get { return mTouchCount; }
			// Raises TouchCountChanged only when the count actually differs; Touch is the only
			// caller.
			private set {
				if (mTouchCount != value) {
					mTouchCount = value;
					OnTouchCountChanged (EventArgs.Empty);
				}
			}
		}

		[XmlIgnore]
		public object Tag { get; set; }

		[XmlIgnore]
		public Dictionary<Guid, object> Properties {
			[DebuggerStepThrough]
			get {
				if (mProperties == null)
					mProperties = new Dictionary<Guid, object> ();
				return mProperties;
			}
		}

		public Guid CryptType {
			[DebuggerStepThrough]
			get {
				// Reading through Properties creates the dictionary if needed. A missing entry
				// reads as Guid.Empty, and an entry of another type makes the cast throw.
				var props = Properties;
				if (!props.ContainsKey (MediaParam.MediaCryptType))
					return Guid.Empty;
				return (Guid)props[MediaParam.MediaCryptType];
			}
			set {
				// Compares through the getter, so setting Guid.Empty on a clip without the entry
				// stores nothing and raises no event.
				if (CryptType != value) {
					Properties[MediaParam.MediaCryptType] = value;
					OnCryptChanged (EventArgs.Empty);
					Touch ();
				}
			}
		}

		public string CryptKey {
			[DebuggerStepThrough]
			get {
				var props = Properties;
				// A missing entry reads as an empty string, so assigning an empty key to a fresh
				// clip stores nothing and raises no event.
				if (!props.ContainsKey (MediaParam.MediaCryptKey))
					return "";
				return (string)props[MediaParam.MediaCryptKey];
			}
			set {
				if (CryptKey != value) {
					Properties[MediaParam.MediaCryptKey] = value;
					OnCryptChanged (EventArgs.Empty);
					Touch ();
				}
			}
		}

		/// <summary>
		/// Uses Add, so a key already present in the target throws ArgumentException; values are
		/// copied by reference.
		/// </summary>
		private static void CopyProperties (Dictionary<Guid, object> from, Dictionary<Guid, object> to) {
			foreach (var key in from.Keys)
				to.Add (key, from[key]);
		}

		public void Touch () {
			TouchCount += 1;
		}

		public string GetFullFileName () {
			// Resolves the source FileName, not OutputFileName.
			return MediaSingletonComponent.SolveMediaPath (FileName);
		}

		/* Properties */
		public void CopyPropertiesTo (Dictionary<Guid, object> target) {
			if (mProperties != null && target != null)
				CopyProperties (mProperties, target);
		}

		public void CopyPropertiesTo (MediaClip target) {
			// Copying onto itself is skipped, since every Add would hit a key that already exists.
			if (target != null && mProperties != null && this != target) {
				if (target.mProperties == null)
					target.mProperties = new Dictionary<Guid, object> ();
				CopyProperties (mProperties, target.mProperties);
			}
		}

		/// <summary>
		/// Writes fields directly, so the target raises no time or mark events and its TouchCount
		/// is unchanged.
		/// </summary>
		public void CopyTimeValuesTo (MediaClip target) {
			if (target != null && this != target) {
				target.mMarkInTimeCode = mMarkInTimeCode;
				target.mMarkOutTimeCode = mMarkOutTimeCode;
				target.mCutInTimeCode = mCutInTimeCode;
				target.mCutOutTimeCode = mCutOutTimeCode;
				target.mOffsetTimeCode = mOffsetTimeCode;
			}
		}

		/// <summary>
		/// Assigns both values together and raises TimeRangeChanged and Touch once, whereas setting
		/// CutInTimeCode and CutOutTimeCode one after the other can fire each twice.
		/// </summary>
		public void SetCutInOut (TimeCode cutIn, TimeCode cutOut) {
			bool changed = false;
			if (mCutInTimeCode != cutIn || mCutOutTimeCode != cutOut) {
				changed = true;
				mCutInTimeCode = cutIn;
				mCutOutTimeCode = cutOut;
			}

			if (changed) {
				OnTimeRangeChanged (EventArgs.Empty);
				Touch ();
			}
		}

		/// <summary>
		/// Same single-notification pattern as SetCutInOut, for the mark range.
		/// </summary>
		public void SetMarkInOut (TimeCode markIn, TimeCode markOut) {
			bool changed = false;
			if (mMarkInTimeCode != markIn || mMarkOutTimeCode != markOut) {
				changed = true;
				mMarkInTimeCode = markIn;
				mMarkOutTimeCode = markOut;
			}

			if (changed) {
				OnMarkRangeChanged (EventArgs.Empty);
				Touch ();
			}
		}

		public void SerializeValue (ValueSet elements, ExportMediaClipCollectionInfo info) {
			ExportMediaClipInfo ci = null;
			// An override entry applies only when info, its ClipOverwrite map and an entry for
			// this GID all exist.
			if (info != null && info.ClipOverwrite != null) {
				ci = info.ClipOverwrite.ContainsKey (GID) ? info.ClipOverwrite[GID] : null;
			}

			// The raw fields are written, so an unset output name is stored as null or empty
			// rather than as the source name; override names replace them only when non-empty.
			string fileName = mFileName;
			string outFileName = mOutputFileName;
			if (ci != null) {
				if (!String.IsNullOrEmpty (ci.FileName))
					fileName = ci.FileName;
				if (!String.IsNullOrEmpty (ci.OutFileName))
					outFileName = ci.OutFileName;
			}

			elements.SetBool(MediaParam.ID_Selected, Selected);
			elements.SetGuid(MediaParam.ID_ClipID, GID);
			elements.SetGuid(Medulla.ValueKey_DataType, MediaParam.MediaObjectValue_Clip);

			elements.SetString(MediaParam.ID_FileName, fileName);
			elements.SetString(MediaParam.ID_OutFileName, outFileName);
			// The display name comes from the OutputFileName getter, not from the override. For
			// example, no output name and FileName "clips\a.mp4" give "a.mp4".
			elements.SetString (Medulla.ValueKey_Name, Path.GetFileName (OutputFileName));
			MedullaMedia.SetTimeCode(elements, MediaParam.ID_CutInTime, mCutInTimeCode);
			MedullaMedia.SetTimeCode(elements, MediaParam.ID_CutOutTime, mCutOutTimeCode);
			MedullaMedia.SetTimeCode(elements, MediaParam.ID_MarkInTime, mMarkInTimeCode);
			MedullaMedia.SetTimeCode(elements, MediaParam.ID_MarkOutTime, mMarkOutTimeCode);

			// The offset is written only when valid; DeserializeValue treats its absence as
			// Disabled.
			if (!TimeCode.IsDisabledOrInvalid (mOffsetTimeCode)) {
				MedullaMedia.SetTimeCode (elements, MediaParam.ID_OffsetTimeCode, mOffsetTimeCode);
			}

			if (mProperties != null) {
				if (mProperties.ContainsKey (MediaParam.ID_Title)) {
					elements.SetString (MediaParam.ID_Title, (string)mProperties[MediaParam.ID_Title]);
				}
				if (mProperties.ContainsKey (MediaParam.ID_Description)) {
					elements.SetString (MediaParam.ID_Description, (string)mProperties[MediaParam.ID_Description]);
				}
				if (mProperties.ContainsKey (MediaParam.ID_Privacy)) {
					// These casts assume the stored types are string, int and Guid; a value of
					// another type throws InvalidCastException.
					elements.SetSINT32 (MediaParam.ID_Privacy, (int)mProperties[MediaParam.ID_Privacy]);
				}
				if (mProperties.ContainsKey(MediaParam.MediaCryptType)) {
					elements.SetGuid(MediaParam.MediaCryptType, (Guid)mProperties[MediaParam.MediaCryptType]);
				}
				if(mProperties.ContainsKey(MediaParam.MediaCryptKey)) {
					elements.SetString(MediaParam.MediaCryptKey, (string)mProperties[MediaParam.MediaCryptKey]);
				}
			}

			// Written after the property values, so non-empty override crypt values replace the
			// clip's own in the set.
			if (ci != null) {
				if (!String.IsNullOrEmpty (ci.CryptKey)) {
					elements.SetString (MediaParam.MediaCryptKey, ci.CryptKey);
				}
				if (ci.CryptType != Guid.Empty) {
					elements.SetGuid (MediaParam.MediaCryptType, ci.CryptType);
				}
			}

		}


		public void DeserializeValue(ValueSet elements)
		{
			// Selected goes through its setter and may raise SelectedChanged and call Touch. Every
			// other value goes straight to fields or Properties without events.
			Selected = elements.GetBool(MediaParam.ID_Selected);
			mFileName = elements.GetString(MediaParam.ID_FileName);
			mOutputFileName = elements.GetString(MediaParam.ID_OutFileName);

			// Without a stored clip ID, the current GID is kept.
			if (elements.ContainsGuid(MediaParam.ID_ClipID))
			{
				GID = elements.GetGuid(MediaParam.ID_ClipID);
			}

			mCutInTimeCode = MedullaMedia.GetTimeCode(elements, MediaParam.ID_CutInTime);
			mCutOutTimeCode = MedullaMedia.GetTimeCode(elements, MediaParam.ID_CutOutTime);
			mMarkInTimeCode = MedullaMedia.GetTimeCode(elements, MediaParam.ID_MarkInTime);
			mMarkOutTimeCode = MedullaMedia.GetTimeCode(elements, MediaParam.ID_MarkOutTime);

			// Mirrors SerializeValue, where an absent offset means Disabled.
			if (MedullaMedia.ContainsTimeCode (elements, MediaParam.ID_OffsetTimeCode)) {
				mOffsetTimeCode = MedullaMedia.GetTimeCode (elements, MediaParam.ID_OffsetTimeCode);
			}
			else {
				mOffsetTimeCode = TimeCode.Disabled;
			}

			// Properties that are missing from elements are left as they are, not removed.
			if (elements.ContainsString (MediaParam.ID_Title)) {
				Properties[MediaParam.ID_Title] = elements.GetString(MediaParam.ID_Title);
			}
			if (elements.ContainsString (MediaParam.ID_Description)) {
				Properties[MediaParam.ID_Description] = elements.GetString (MediaParam.ID_Description);
			}
			if (elements.ContainsSINT32 (MediaParam.ID_Privacy)) {
				Properties[MediaParam.ID_Privacy] = elements.GetSINT32 (MediaParam.ID_Privacy);
			}
			if (elements.ContainsGuid (MediaParam.MediaCryptType)) {
				Properties[MediaParam.MediaCryptType] = elements.GetGuid (MediaParam.MediaCryptType);
			}
			if (elements.ContainsString(MediaParam.MediaCryptKey)) {
				Properties[MediaParam.MediaCryptKey] = elements.GetString(MediaParam.MediaCryptKey);
			}
		}

		/// <summary>
		/// Returns a new set holding only this clip's values, for use outside a serialization
		/// stream.
		/// </summary>
		public ValueSet CreateAsValueSet (ExportMediaClipCollectionInfo info) {
			ValueSetObject set = new ValueSetObject ();
			set.Create ();
			SerializeValue (set, info);
			return set;
		}


		/// <summary>
		/// Fills the element set that the writer hands out, using the ValueSet overload.
		/// </summary>
		public void SerializeValue (MedullaSerialization writer, ExportMediaClipCollectionInfo info) {
			ValueSetObject obj = writer.ObtainElements ();
			SerializeValue(obj, info);
		}

		public void DeserializeValue (MedullaSerialization reader) {
			ValueSetObject obj = reader.ObtainElements ();
			DeserializeValue(obj);
		}

		public enum StatusType
		{
			Unknown,
			Pending,
			Ready,
			Offline,
			Error
		}

		public override string ToString () {
			return string.Format ("MediaClip[{0} <- {1}] ", OutputFileName, FileName);
		}
	}
}
