/*
 * Keeps at most one open media for a clip. It raises MediaChanged when that media is replaced,
 * ErrorTextChanged when the error text or extension changes, and PropertyTick every 250 ms while a
 * media is open outside the designer. OpenFromFileName opens the clip's full file name through
 * SuperMedia.FromPath and records the clip GID and file name; on failure it stores a localized
 * error instead, and IsClipLoaded compares against that recorded state. Only media the component
 * opened itself is closed when it is replaced, cleared or disposed. Static helpers test file names
 * by suffix and find or build printf-style image sequence names such as img_%04d.png.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Opens the media of a clip (the caret clip of a bin) through the engine and holds it as 'Media'.
	/// An image sequence is one file name with a printf-style frame number pattern (img_%04d.png).
	/// </summary>
	[ToolboxItem(true)]
	[DefaultEvent("MediaChanged")]
	[Description("Media-Service")]
	public class MediaServiceComponent : Component
	{
		/// <summary>
		/// Owns the timer, so Dispose(true) disposing this container also disposes the timer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Started and stopped only by UpdatePropertyTimer, so it runs exactly while a media is
		/// held outside design mode.
		/// </summary>
		private System.Windows.Forms.Timer propertyTimer;

		private ISuperMedia mMedia;
		/// <summary>
		/// Full file name the current media was opened from; stays null for media set through the
		/// Media property, so IsClipLoaded is false for such media.
		/// </summary>
		private string mMediaFileName;
		/// <summary>
		/// True only when OpenFromFileName opened the media; ReleaseMedia reads it to decide
		/// whether to call Close.
		/// </summary>
		private bool mMediaOwned;
		private Guid mMediaID = Guid.Empty;
		/// <summary>
		/// Error text and extension change together through SetError, which raises ErrorTextChanged
		/// once per actual change.
		/// </summary>
		private string mErrorText;
		private ErrorExtensionType mErrorExtension = ErrorExtensionType.None;
		private bool mWaiting;

		public enum ErrorExtensionType
		{
			None,
			/// <summary>
			/// Set when the engine returned no media at all rather than throwing, so the UI can
			/// offer a codec install.
			/// </summary>
			InstallRecommendedCodecs
		}

		#region events
		[Description("Property 'Media' modified")]
		public event EventHandler MediaChanged;

		[Description("Periodic tick while a media is open: media properties may have changed")]
		public event EventHandler PropertyTick;

		[Description("Property 'ErrorText' or 'ErrorExtension' modified")]
		public event EventHandler ErrorTextChanged;

		public void OnMediaChanged(EventArgs e)
		{
			if (MediaChanged != null)
				MediaChanged(this, e);
		}

		public void OnPropertyTick(EventArgs e)
		{
			if (PropertyTick != null)
				PropertyTick(this, e);
		}

		public void OnErrorTextChanged(EventArgs e)
		{
			if (ErrorTextChanged != null)
				ErrorTextChanged(this, e);
		}
		#endregion

		#region ctor & dispose
		public MediaServiceComponent()
		{
			InitializeComponent();
		}

		public MediaServiceComponent(IContainer container)
		{
			// Adding the component to the container lets the container's disposal dispose this
			// component too.
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// The timer is created stopped, with a 250 ms interval, so PropertyTick fires about four
		/// times a second once a media is set.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			propertyTimer = new System.Windows.Forms.Timer(components);
			propertyTimer.Interval = 250;
			propertyTimer.Tick += propertyTimer_Tick;
		}

		protected override void Dispose(bool disposing)
		{
			// Only explicit disposal releases the media and clears the events; the finalizer path
			// touches no managed objects.
			if (disposing)
				PrvDispose();
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void PrvDispose()
		{
			// The timer stops first so no PropertyTick arrives during release. Clearing the events
			// drops the subscribers, and resetting Waiting keeps the application's wait cursor
			// from staying on.
			propertyTimer.Stop();
			MediaChanged = null;
			PropertyTick = null;
			ErrorTextChanged = null;
			ReleaseMedia();
			Waiting = false;
		}
		#endregion

		#region properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ISuperMedia Media
		{
			get { return mMedia; }
			// Media assigned here is not owned, so this component never closes it, and its file
			// name stays null.
			set { SetMedia(value, null, false); }
		}

		/// <summary>
		/// GID of the clip whose media is open (Guid.Empty: none or unknown).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Guid MediaID
		{
			get { return mMediaID; }
			// Not checked against Media; OpenFromFileName and Close keep the two in step.
			set { mMediaID = value; }
		}

		[Browsable(false)]
		public string ErrorText
		{
			get { return mErrorText; }
		}

		[Browsable(false)]
		public ErrorExtensionType ErrorExtension
		{
			get { return mErrorExtension; }
		}

		/// <summary>
		/// Long operations (e.g. reading stream infos of many clips) show the wait cursor.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Waiting
		{
			get { return mWaiting; }
			set
			{
				// Application.UseWaitCursor is written only when the value actually changes.
				if (mWaiting != value)
				{
					mWaiting = value;
					Application.UseWaitCursor = value;
				}
			}
		}
		#endregion

		#region methods
		private void SetError(string text, ErrorExtensionType extension)
		{
			// Setting the same text and extension again raises nothing.
			if (mErrorText != text || mErrorExtension != extension)
			{
				mErrorText = text;
				mErrorExtension = extension;
				OnErrorTextChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// A media the service opened itself (owned) is closed when it is replaced; a media set from outside is not.
		/// </summary>
		private void SetMedia(ISuperMedia media, string fileName, bool owned)
		{
			// Assigning the current media again does nothing, so it is not closed under its
			// holder.
			if (mMedia != media)
			{
				// ReleaseMedia must run before mMediaOwned is overwritten, because it uses the old
				// flag to decide whether to close the old media.
				ReleaseMedia();
				mMedia = media;
				mMediaFileName = fileName;
				mMediaOwned = owned;
				// The timer and the MediaChanged handlers run after all three fields hold the new
				// state.
				UpdatePropertyTimer();
				OnMediaChanged(EventArgs.Empty);
			}
		}

		private void ReleaseMedia()
		{
			// The field is cleared before Close, so Media already reads null while Close runs.
			ISuperMedia media = mMedia;
			mMedia = null;
			mMediaFileName = null;
			if (media != null && mMediaOwned)
				media.Close();
		}

		private void UpdatePropertyTimer()
		{
			// Design time never starts the timer, so no PropertyTick fires in the designer.
			if (mMedia != null && !DesignMode && !Medulla.IsInDesigner)
				propertyTimer.Start();
			else
				propertyTimer.Stop();
		}

		private void propertyTimer_Tick(object sender, EventArgs e)
		{
			// Skips a tick that was already queued when the media was released.
			if (mMedia != null)
				OnPropertyTick(EventArgs.Empty);
		}

		/// <summary>
		/// The clip's media file (or the first file of its image sequence) exists.
		/// </summary>
		public bool CanOpenPathExistsCheck(MediaClip clip)
		{
			// A null clip throws NullReferenceException rather than ArgumentNullException.
			if (clip == null)
				throw new NullReferenceException("clip");
			// A sequence path counts as existing when at least one numbered frame file matches it.
			return PathExists(clip.GetFullFileName());
		}

		public bool IsClipLoaded(MediaClip clip)
		{
			// Both GID and file name must match. Because the comparison is ordinal, a clip pointed
			// to another path, or to the same path in different letter case, counts as not loaded.
			return clip != null && mMedia != null && mMediaID == clip.GID
				&& string.Equals(mMediaFileName, clip.GetFullFileName(), StringComparison.Ordinal);
		}

		/// <summary>
		/// Opens the clip's media. On success it becomes 'Media' (MediaID = clip.GID), else the error is set.
		/// </summary>
		public MediaClip.StatusType OpenFromFileName(MediaClip clip)
		{
			if (clip == null)
				throw new NullReferenceException("clip");

			string fileName = clip.GetFullFileName();
			ISuperMedia media = null;
			string error = null;
			ErrorExtensionType extension = ErrorExtensionType.None;
			try
			{
				// A null return and an exception both end in the error path; only the null case
				// suggests installing codecs.
				media = SuperMedia.FromPath(fileName, clip.CryptType, clip.CryptKey);
				if (media == null)
				{
					error = Localize.Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC;
					extension = ErrorExtensionType.InstallRecommendedCodecs;
				}
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
				// The exception message follows the localized text after a blank line.
				error = Localize.Dialog_CouldNotDecodeMedia_123B0C02EB124D489121E83E17B1F9FA + "\n\n" + ex.Message;
			}

			// MediaID is set before SetMedia so MediaChanged handlers already see the new GID. On
			// failure it becomes Guid.Empty, and SetMedia(null, ...) closes any media opened
			// earlier.
			MediaID = (media != null) ? clip.GID : Guid.Empty;
			SetMedia(media, fileName, true);
			// On success error and extension are null and None, so any previous error is cleared.
			SetError(error, extension);

			return (media != null) ? MediaClip.StatusType.Ready : MediaClip.StatusType.Error;
		}

		public void Close()
		{
			// Releases through the Media setter; an owned media is still closed, because
			// ReleaseMedia reads the owner flag of the old media before anything is reassigned.
			MediaID = Guid.Empty;
			Media = null;
			SetError(null, ErrorExtensionType.None);
		}

		public void SetError_MediaOffline(string fileName)
		{
			// MediaID is left as it was; only the media is released and the error set, with the
			// file name after a blank line.
			Media = null;
			SetError(Localize.Dialog_FileNotFound_54003310CBF14D0CB0D70064DB1E3FA8 + "\n\n" + fileName, ErrorExtensionType.None);
		}

		/// <summary>
		/// Opens a media of its own (the caller closes it); null if the engine can't open it.
		/// </summary>
		public ISuperMedia CreateMedia(string fileName)
		{
			// The returned media is neither stored in Media nor owned by this component.
			return SuperMedia.FromPath(MediaSingletonComponent.SolveMediaPath(fileName));
		}
		#endregion

		#region static
		/// <summary>
		/// Matches only a zero-padded width of one digit, such as %04d; %4d or %010d are not
		/// sequence names here.
		/// </summary>
		private static readonly Regex SequencePattern = new Regex(@"%0(\d)d", RegexOptions.Compiled);
		/// <summary>
		/// A lazy prefix with greedy trailing digits: img_0001 gives img_ and 0001, a12 gives a and
		/// 12, and a name that does not end in a digit fails.
		/// </summary>
		private static readonly Regex NumberedFileName = new Regex(@"^(.*?)(\d+)$", RegexOptions.Compiled);

		private static bool HasSuffix(string suffixPattern, string fileName)
		{
			// A name without an extension gives false. Otherwise each ;-separated pattern is
			// compared with * plus the extension, ignoring case, so *.png;*.jpg accepts Photo.PNG.
			string ext = Path.GetExtension(fileName);
			if (string.IsNullOrEmpty(ext))
				return false;
			foreach (string pattern in suffixPattern.Split(';'))
			{
				if (string.Equals(pattern, "*" + ext, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		/// <summary>
		/// The files of an image sequence path (img_%04d.png) in frame order; other paths give null.
		/// </summary>
		public static string[] ImageSequenceFileNames(string path)
		{
			if (string.IsNullOrEmpty(path))
				return null;
			// For C:\clips\img_%04d.png the match is %04d at index 4, and the regex built below
			// becomes ^img_\d{4}\.png$, ignoring case.
			Match m = SequencePattern.Match(Path.GetFileName(path));
			if (!m.Success)
				return null;
			string dir = Path.GetDirectoryName(path);
			// A bare file name is searched in the current directory.
			if (string.IsNullOrEmpty(dir))
				dir = ".";
			// A sequence path in a missing folder gives an empty array, not null, so PathExists
			// reports false instead of falling back to File.Exists.
			if (!Directory.Exists(dir))
				return new string[0];
			string name = Path.GetFileName(path);
			Regex files = new Regex("^" + Regex.Escape(name.Substring(0, m.Index)) + @"\d{" + m.Groups[1].Value + "}"
				+ Regex.Escape(name.Substring(m.Index + m.Length)) + "$", RegexOptions.IgnoreCase);
			List<string> list = new List<string>();
			foreach (string f in Directory.GetFiles(dir))
			{
				if (files.IsMatch(Path.GetFileName(f)))
					list.Add(f);
			}
			// The digit count is fixed, so sorting the names while ignoring case also sorts them
			// by frame number.
			list.Sort(StringComparer.OrdinalIgnoreCase);
			return list.ToArray();
		}

		private static bool PathExists(string path)
		{
			string[] sequence = ImageSequenceFileNames(path);
			if (sequence != null)
				return sequence.Length > 0;
			return File.Exists(path);
		}

		/// <summary>
		/// Quick test by name only: a media or image file, or an image sequence.
		/// </summary>
		public static bool QuickCanLoadCheck(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
				return false;
			// Only the extension is checked; the file need not exist.
			return HasSuffix(MedullaMedia.MediaSuffixPattern, fileName);
		}

		/// <summary>
		/// Replaces numbered images of one folder and name (img_0001.png, img_0002.png, ...) by their sequence (img_%04d.png).
		/// With 'ask' the user confirms it first.
		/// </summary>
		public static string[] ConvertImageSequenceFileNames(string[] fileNames, bool ask)
		{
			List<string> result = new List<string>();
			// Counts how many input files map to each sequence name, ignoring case.
			Dictionary<string, int> sequenceCount = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			// Runs parallel to fileNames: holds the sequence name of each file, or null for files
			// that are not numbered images.
			string[] sequenceOf = new string[fileNames.Length];

			for (int i = 0; i < fileNames.Length; i++)
			{
				string fn = fileNames[i];
				if (!HasSuffix(MedullaMedia.ImageSuffixPattern, fn))
					continue;
				Match m = NumberedFileName.Match(Path.GetFileNameWithoutExtension(fn));
				// More than nine digits would need a two-digit width, which SequencePattern cannot
				// read back.
				if (!m.Success || m.Groups[2].Value.Length > 9)
					continue;
				// C:\a\img_0012.png gives C:\a\img_%04d.png; img_1.png and img_01.png land in
				// different sequences because their widths differ.
				string seq = Path.Combine(Path.GetDirectoryName(fn),
					m.Groups[1].Value + "%0" + m.Groups[2].Value.Length + "d" + Path.GetExtension(fn));
				sequenceOf[i] = seq;
				int n;
				sequenceCount.TryGetValue(seq, out n);
				sequenceCount[seq] = n + 1;
			}

			bool anySequence = false;
			// A sequence needs at least two files; a lone numbered image stays a plain file.
			foreach (int n in sequenceCount.Values)
			{
				if (n > 1)
					anySequence = true;
			}
			if (!anySequence)
				return fileNames;

			// If the user declines, the input array is returned unchanged.
			if (ask && MessageBox.Show(Localize.Dialog_LoadSingleImagesAsSequence_56A126170CA24A809AE02F17EB095263,
					Localize.Title_Information_58C9BE9A8F304891AFA16494DC05C8D8, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return fileNames;

			// Order is kept, and each sequence appears once, at the place of its first file:
			// img_0001.png, logo.png, img_0002.png become img_%04d.png, logo.png.
			for (int i = 0; i < fileNames.Length; i++)
			{
				string seq = sequenceOf[i];
				if (seq == null || sequenceCount[seq] < 2)
					result.Add(fileNames[i]);
				else if (!result.Contains(seq))
					result.Add(seq);
			}
			return result.ToArray();
		}
		#endregion
	}
}
