using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.pSystemClr;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>
	/// The FastForward project gear: builds the speed-changed target of the caret clip of the source bin (its speed ranges are
	/// the clip's unit) and hands it to the target media service; parses and converts speeds; keeps the quality settings per
	/// purpose and the status-overlay settings (with defaults kept between runs); creates the clip transcoders of the exports.
	/// </summary>
	[ToolboxItem(true)]
	public class FastForwardProjectGearComponentClr : Component, ISupportInitialize
	{
		public enum SpeedSystemType
		{
			Default,
			Percent,
			FrameRate
		}

		/// <summary>Quality settings of one purpose (preview, playback, export). Empty/indeterminate values take the defaults.</summary>
		public struct PruposeQualitySettings
		{
			public Guid RenderProfile { get; set; }
			public Guid OpticalFlowProfile { get; set; }
			public TripleBoolean DisableOpticalFlow { get; set; }
			public TripleBoolean DisableGPU { get; set; }

			/// <summary>
			/// The registry text: four fields joined by ';', with the enums written as integers.
			/// TryParse reads exactly this form back.
			/// </summary>
			internal string ToText()
			{
				return RenderProfile + ";" + OpticalFlowProfile + ";" + (int)DisableOpticalFlow + ";" + (int)DisableGPU;
			}

			internal static bool TryParse(string text, out PruposeQualitySettings value)
			{
				value = new PruposeQualitySettings();
				// A null value splits into a single part and fails, so the caller falls back to
				// the built-in settings.
				string[] parts = (text ?? "").Split(';');
				Guid render, flow;
				int dof, dgpu;
				if (parts.Length != 4 || !Guid.TryParse(parts[0], out render) || !Guid.TryParse(parts[1], out flow)
					|| !int.TryParse(parts[2], out dof) || !int.TryParse(parts[3], out dgpu))
				{
					return false;
				}
				value.RenderProfile = render;
				value.OpticalFlowProfile = flow;
				value.DisableOpticalFlow = (TripleBoolean)dof;
				value.DisableGPU = (TripleBoolean)dgpu;
				return true;
			}
		}

		/// <summary>The status overlay drawn on rendered frames: product logo, speed values (only where the speed differs).</summary>
		public struct WatermarkSettings
		{
			public TripleBoolean ShowAppLogo { get; set; }
			public TripleBoolean ShowSpeed { get; set; }
			public TripleBoolean OnlyDifferSpeed { get; set; }

			/// <summary>
			/// Three enum integers joined by ';', read back by TryParse.
			/// </summary>
			internal string ToText()
			{
				return (int)ShowAppLogo + ";" + (int)ShowSpeed + ";" + (int)OnlyDifferSpeed;
			}

			internal static bool TryParse(string text, out WatermarkSettings value)
			{
				value = new WatermarkSettings();
				string[] parts = (text ?? "").Split(';');
				int a, b, c;
				if (parts.Length != 3 || !int.TryParse(parts[0], out a) || !int.TryParse(parts[1], out b) || !int.TryParse(parts[2], out c))
				{
					return false;
				}
				value.ShowAppLogo = (TripleBoolean)a;
				value.ShowSpeed = (TripleBoolean)b;
				value.OnlyDifferSpeed = (TripleBoolean)c;
				return true;
			}
		}

		/// <summary>Where the defaults are kept between runs (below the application's registry path).</summary>
		internal const string DefaultsRegistryPath = "Software\\Examplesoft\\ReSpeedr\\1.0\\FastForward";

		/// <summary>
		/// The order matters: the star count is the count minus the index, so A gives 5 stars and E
		/// gives 1.
		/// </summary>
		private static readonly Guid[] QualityProfiles = new Guid[] {
			FastForwardParam.QualityProfile_A, FastForwardParam.QualityProfile_B, FastForwardParam.QualityProfile_C,
			FastForwardParam.QualityProfile_D, FastForwardParam.QualityProfile_E };

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Starts true, so changes outside BeginInit/EndInit rebuild at once. Between the two
		/// calls, UpdateCaretEngine does nothing.
		/// </summary>
		private bool Initialized = true;
		/// <summary>
		/// Set at the start of Dispose so the unlinking there skips the rebuild.
		/// </summary>
		private bool Disposing = false;

		private MediaPropertyComponent mSourceMediaProperty;
		private MediaPropertyComponent mTargetMediaProperty;
		private MediaServiceComponent mTargetMediaService;
		private MediaProjectGearComponent mProjectGear;
		private SpeedSystemType mPreferredSpeedSystem = SpeedSystemType.Percent;
		private FastForwardTargetMedia mTargetMedia;
		private readonly Dictionary<Guid, PruposeQualitySettings> mQuality = new Dictionary<Guid, PruposeQualitySettings>();
		private WatermarkSettings mWatermark;

		public event EventHandler PreferredSpeedSystemChanged;
		public event EventHandler QualityProfilesModified;
		public event EventHandler CaretEngineModified;

		public FastForwardProjectGearComponentClr()
		{
			InitializeComponent();
			PrvInit();
		}

		public FastForwardProjectGearComponentClr(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			PrvInit();
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		private void PrvInit()
		{
			// Each purpose takes its saved default if it parses, otherwise the built-in settings.
			// All three purposes are therefore always present in mQuality.
			foreach (Guid purpose in new Guid[] { MediaParam.MediaPurpose_Preview, MediaParam.MediaPurpose_Playback, MediaParam.MediaPurpose_Export })
			{
				PruposeQualitySettings value;
				if (!PruposeQualitySettings.TryParse(ReadDefault("Quality." + purpose), out value))
				{
					value = BuiltInQualitySettings(purpose);
				}
				mQuality[purpose] = value;
			}
			if (!WatermarkSettings.TryParse(ReadDefault("Watermark"), out mWatermark))
			{
				mWatermark = BuiltInWatermarkSettings();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Set before unlinking, so the setters below do not rebuild the target.
				Disposing = true;
				SourceMediaProperty = null;
				ProjectGear = null;
				// The target media is emptied and closed while the service is still linked, so its
				// Media is cleared first.
				SetTargetMedia(null);
				TargetMediaService = null;
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
			// The rebuild skipped since BeginInit runs here, once.
			UpdateCaretEngine();
		}

		#region Linking

		[Category("Linking")]
		public MediaPropertyComponent SourceMediaProperty
		{
			get { return mSourceMediaProperty; }
			set
			{
				if (mSourceMediaProperty != value)
				{
					if (mSourceMediaProperty != null)
					{
						mSourceMediaProperty.MediaChanged -= mSourceMediaProperty_MediaChanged;
						mSourceMediaProperty.MarkRangeChanged -= mSourceMediaProperty_MarkRangeChanged;
					}
					mSourceMediaProperty = value;
					if (mSourceMediaProperty != null)
					{
						// A media change rebuilds the target. A mark change only moves the target
						// marks.
						mSourceMediaProperty.MediaChanged += mSourceMediaProperty_MediaChanged;
						mSourceMediaProperty.MarkRangeChanged += mSourceMediaProperty_MarkRangeChanged;
					}
					UpdateCaretEngine();
				}
			}
		}

		[Category("Linking")]
		public MediaPropertyComponent TargetMediaProperty
		{
			get { return mTargetMediaProperty; }
			set
			{
				// Unhooking before hooking leaves one handler, even when the same property is
				// assigned again.
				if (mTargetMediaProperty != null) mTargetMediaProperty.MediaTimeChanged -= mTargetMediaProperty_MediaTimeChanged;
				mTargetMediaProperty = value;
				if (mTargetMediaProperty != null) mTargetMediaProperty.MediaTimeChanged += mTargetMediaProperty_MediaTimeChanged;
			}
		}

		/// <summary>The source follows the viewer (the target): its time is the source time of the target's time, for the range buttons and the analysis.</summary>
		private void mTargetMediaProperty_MediaTimeChanged(object sender, EventArgs e)
		{
			// There is nothing to follow until a target exists and the source is online.
			if (mTargetMedia == null || mSourceMediaProperty == null || !mSourceMediaProperty.Online)
			{
				return;
			}
			FastForwardClipUnit unit = CaretClipUnit ?? new FastForwardClipUnit();
			// Rounded to the source's frame grid. With a unit at speed 1, target 1.5 s gives
			// source 1.5 s.
			mSourceMediaProperty.MediaTimeCode = TimeCode.FromRoundSeconds(unit.SourceTimeFromTarget(mTargetMediaProperty.MediaTimeCode.Time), mSourceMediaProperty.FrameDuration);
		}

		[Category("Linking")]
		public MediaServiceComponent TargetMediaService
		{
			get { return mTargetMediaService; }
			set
			{
				if (mTargetMediaService != value)
				{
					// The service is closed only when it shows this gear's target. Any other media
					// it holds is left open.
					if (mTargetMediaService != null && mTargetMediaService.Media == mTargetMedia && mTargetMedia != null)
					{
						mTargetMediaService.Close();
					}
					mTargetMediaService = value;
					UpdateCaretEngine();
				}
			}
		}

		[Category("Linking")]
		public MediaProjectGearComponent ProjectGear
		{
			get { return mProjectGear; }
			set
			{
				if (mProjectGear != value)
				{
					if (mProjectGear != null)
					{
						mProjectGear.ProjectChanged -= mProjectGear_ProjectChanged;
						mProjectGear.TargetClipPropertyChanged -= mProjectGear_TargetClipPropertyChanged;
					}
					mProjectGear = value;
					// Linking the project gear does not rebuild anything by itself. ProjectChanged
					// and TargetClipPropertyChanged do.
					if (mProjectGear != null)
					{
						mProjectGear.ProjectChanged += mProjectGear_ProjectChanged;
						mProjectGear.TargetClipPropertyChanged += mProjectGear_TargetClipPropertyChanged;
					}
				}
			}
		}

		[Category("Linking")]
		public MediaExportBinServiceComponent ExportBinService { get; set; }

		[Category("Linking")]
		public MediaPlaybackComponent MediaPlayback { get; set; }

		[Category("Linking")]
		public MercalliProjectServiceComponent MercalliProjectService { get; set; }

		[Category("Appearance")]
		public Image AppImage { get; set; }

		[Category("Appearance")]
		public Image QualityStarImage { get; set; }

		[Category("Appearance")]
		public Image QualityStarGrayImage { get; set; }

		/// <summary>The product logo of the status overlay.</summary>
		[Category("Appearance")]
		public Image WatermarkImage { get; set; }

		/// <summary>Message for a system where the engine needs the 64-bit application.</summary>
		[Category("Appearance")]
		public string Require64BitAppText { get; set; }

		#endregion

		#region Caret clip and its engine

		/// <summary>The clip whose target the gear builds: the caret clip of the source bin.</summary>
		[Browsable(false)]
		public MediaClip CaretClip
		{
			get
			{
				if (mProjectGear == null || mProjectGear.SourceMediaBin == null)
				{
					return null;
				}
				return mProjectGear.SourceMediaBin.CaretClip;
			}
		}

		/// <summary>The speed ranges of a clip (its clip unit in the project), or null.</summary>
		public FastForwardClipUnit ClipUnitFor(MediaClip clip)
		{
			if (clip == null || mProjectGear == null)
			{
				return null;
			}
			return (FastForwardClipUnit)mProjectGear.ObtainProjectClipObject(clip, typeof(FastForwardClipUnit));
		}

		[Browsable(false)]
		public FastForwardClipUnit CaretClipUnit
		{
			// Null when there is no project gear, no source bin or no caret clip.
			get { return ClipUnitFor(CaretClip); }
		}

		/// <summary>The speed ranges of the caret clip were changed: the target is built again.</summary>
		public void CaretClipUnitModified()
		{
			if (mProjectGear != null && mProjectGear.Project != null)
			{
				mProjectGear.Project.Touch();
			}
			UpdateCaretEngine();
			UpdateExportClipIdentity(CaretClip);
		}

		private void SetTargetMedia(FastForwardTargetMedia media)
		{
			FastForwardTargetMedia old = mTargetMedia;
			mTargetMedia = media;
			if (mTargetMediaService != null)
			{
				MediaClip clip = CaretClip;
				// Guid.Empty is the ID when there is no media or no caret clip.
				mTargetMediaService.MediaID = (media != null && clip != null) ? clip.GID : Guid.Empty;
				mTargetMediaService.Media = media;
			}
			// The old media is closed only after the service has been switched away from it.
			if (old != null)
			{
				old.Close();
			}
		}

		private void UpdateCaretEngine()
		{
			// Skipped during initialization and disposal. EndInit runs it once initialization
			// ends.
			if (!Initialized || Disposing)
			{
				return;
			}
			FastForwardTargetMedia media = null;
			ISuperMedia source = mSourceMediaProperty != null ? mSourceMediaProperty.Media : null;
			FastForwardClipUnit unit = CaretClipUnit;
			// Only a source with video and a path gets a target. Otherwise media stays null and
			// the target is cleared.
			if (source != null && source.VideoStreamInf != null && !string.IsNullOrEmpty(source.Path))
			{
				try
				{
					// CreateOverlay and ViewerQualitySettings are passed as methods, not values. A
					// failure is reported and leaves media null, so the old target is not kept.
					media = new FastForwardTargetMedia(source, unit ?? new FastForwardClipUnit(), mProjectGear.GetTargetClipProperties(CaretClip), CreateOverlay, ViewerQualitySettings);
				}
				catch (Exception ex)
				{
					Medulla.VerboseException(ex);
				}
			}
			// Playback stops before the target it plays is replaced and closed.
			if (MediaPlayback != null && mTargetMedia != null)
			{
				MediaPlayback.Stop();
			}
			SetTargetMedia(media);
			// The marks and the follow of the source's time need the new target, so they come
			// after SetTargetMedia.
			UpdateTargetMarks();
			if (mTargetMediaProperty != null) mTargetMediaProperty_MediaTimeChanged(this, EventArgs.Empty);
			// Raised last, once the target is in place. The caret clip services pass it on as
			// Modified.
			OnCaretEngineModified(EventArgs.Empty);
		}

		/// <summary>The marked range of the source, carried into the target's time: the target marks what will play of it.</summary>
		private void UpdateTargetMarks()
		{
			if (mTargetMedia == null || mTargetMediaProperty == null || !mTargetMediaProperty.Online || mSourceMediaProperty == null)
			{
				return;
			}
			FastForwardClipUnit unit = CaretClipUnit ?? new FastForwardClipUnit();
			Rational step = mTargetMediaProperty.FrameDuration;
			// Example: source marks 1 s and 3 s, with [0, 2) at speed 2 and then speed 1, give
			// target marks 0.5 s and 2 s on the target's frame grid.
			mTargetMediaProperty.MarkInTimeCode = TimeCode.FromRoundSeconds(unit.TargetTimeFromSource(mSourceMediaProperty.MarkInTimeCode.Time), step);
			mTargetMediaProperty.MarkOutTimeCode = TimeCode.FromRoundSeconds(unit.TargetTimeFromSource(mSourceMediaProperty.MarkOutTimeCode.Time), step);
		}

		private void mSourceMediaProperty_MediaChanged(object sender, EventArgs e)
		{
			UpdateCaretEngine();
		}

		private void mSourceMediaProperty_MarkRangeChanged(object sender, EventArgs e)
		{
			UpdateTargetMarks();
		}

		private void mProjectGear_ProjectChanged(object sender, EventArgs e)
		{
			UpdateCaretEngine();
		}

		/// <summary>The target clip properties (time base, frame rate) of the editing clips changed: the target is built again.</summary>
		private void mProjectGear_TargetClipPropertyChanged(object sender, EventArgs e)
		{
			UpdateCaretEngine();
			// The export identity includes the target clip properties, so every editing clip's
			// identity is renewed, not only the caret clip's.
			foreach (MediaClip clip in mProjectGear.EditingClips)
			{
				UpdateExportClipIdentity(clip);
			}
		}

		public void OnCaretEngineModified(EventArgs e)
		{
			if (CaretEngineModified != null)
			{
				CaretEngineModified(this, e);
			}
		}

		/// <summary>Tells the export bin the settings an export of the clip is made with, so it sees when they changed.</summary>
		public void UpdateExportClipIdentity(MediaClip clip)
		{
			if (ExportBinService == null || clip == null)
			{
				return;
			}
			FastForwardClipUnit unit = ClipUnitFor(clip) ?? new FastForwardClipUnit();
			// A change to the ranges, the export quality, the overlay or the target clip
			// properties changes this text, so the export bin sees the export as changed.
			string id = unit.IdentityText + "|" + ExportQualitySettings.ToText() + "|" + Watermark.ToText() + "|" + mProjectGear.GetTargetClipProperties(clip);
			ExportBinService.SetTargetFileIdentity(clip, typeof(FastForwardProjectGearComponentClr).GUID, id, "FastForward");
		}

		#endregion

		#region Speed

		/// <summary>The unit of frame rates ("f/s").</summary>
		public static string FpsUnitText
		{
			get { return FastForwardApplication.Localize.Unit_ShortFps_230AB11961204AB98A3C794A47E61755; }
		}

		[Category("Behavior")]
		[DefaultValue(SpeedSystemType.Percent)]
		public SpeedSystemType PreferredSpeedSystem
		{
			get { return mPreferredSpeedSystem; }
			set
			{
				if (mPreferredSpeedSystem != value)
				{
					mPreferredSpeedSystem = value;
					if (PreferredSpeedSystemChanged != null)
					{
						PreferredSpeedSystemChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>The frame rate of the target (the source's when no target is open).</summary>
		private double TargetFrameRate
		{
			get
			{
				if (mTargetMediaProperty != null && mTargetMediaProperty.Online)
				{
					return mTargetMediaProperty.FrameRate.Rate;
				}
				if (mSourceMediaProperty != null && mSourceMediaProperty.Online)
				{
					return mSourceMediaProperty.FrameRate.Rate;
				}
				// With no online media, the NTSC 29.97 rate is assumed.
				return Rational.RateNtsc2997.Rate;
			}
		}

		/// <summary>
		/// Reads a speed: a percentage ("50 %", "50") or the frame rate the source is taken as recorded at ("240 f/s", "240 fps").
		/// The system is Percent or FrameRate when the text names it and Default when it names none. False for no speed.
		/// </summary>
		public bool TryParseSpeed(string text, ref double speed, ref SpeedSystemType sys)
		{
			if (text == null)
			{
				return false;
			}
			string t = text.Trim();
			SpeedSystemType found = SpeedSystemType.Default;
			// "%" is tested first. Unit names are compared without case, and the first one that
			// matches is cut off.
			if (t.EndsWith("%"))
			{
				found = SpeedSystemType.Percent;
				t = t.Substring(0, t.Length - 1);
			}
			else
			{
				// FpsUnitText is the localized unit and may be empty, hence the check.
				foreach (string unit in new string[] { FpsUnitText, "fps", "f/s" })
				{
					if (!string.IsNullOrEmpty(unit) && t.EndsWith(unit, StringComparison.OrdinalIgnoreCase))
					{
						found = SpeedSystemType.FrameRate;
						t = t.Substring(0, t.Length - unit.Length);
						break;
					}
				}
			}
			t = t.Trim();
			double value;
			// The current culture is tried first, so "1,5" reads as 1.5 where the comma is the
			// decimal sign. The invariant culture then accepts "1.5".
			if (!double.TryParse(t, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
				&& !double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				return false;
			}
			// Zero, negative, NaN and infinite values are rejected, so a returned speed can be
			// divided by.
			if (!(value > 0.0) || double.IsInfinity(value))
			{
				return false;
			}
			// speed and sys are written only on success.
			speed = value;
			sys = found;
			return true;
		}

		/// <summary>The speed factor (1 = original) of a value in a system: percent / 100, or target frame rate / recorded rate.</summary>
		public double ConvertToSpeedFactor(double value, SpeedSystemType sys)
		{
			if (sys == SpeedSystemType.Default)
			{
				sys = mPreferredSpeedSystem;
			}
			if (sys == SpeedSystemType.FrameRate)
			{
				// Example: a 29.97 f/s target and a source recorded at 59.94 f/s give 0.5, half
				// speed. As a percentage, 50 also gives 0.5.
				return TargetFrameRate / value;
			}
			return value / 100.0;
		}

		/// <summary>The recorded frame rate that plays at a speed factor in the target's frame rate.</summary>
		public double ConvertSpeedToFPS(double speed)
		{
			// Example: at 29.97 f/s, speed 0.5 gives 59.94 f/s.
			return TargetFrameRate / speed;
		}

		/// <summary>The speed as the preferred system writes it (overlay text).</summary>
		internal string SpeedText(double speed)
		{
			if (mPreferredSpeedSystem == SpeedSystemType.FrameRate)
			{
				// Examples: at 30 f/s, speed 0.25 gives "120 f/s". In Percent, speed 0.5 gives "50
				// %". Both use the current culture.
				return string.Format("{0} {1}", Math.Round(ConvertSpeedToFPS(speed), 3), FpsUnitText);
			}
			return string.Format("{0:0.#} %", speed * 100.0);
		}

		#endregion

		#region Quality

		public static int QualityProfileIndexOf(Guid profile)
		{
			// -1 for a profile that is not listed, Guid.Empty included.
			return Array.IndexOf(QualityProfiles, profile);
		}

		public static int QualityProfileCount()
		{
			return QualityProfiles.Length;
		}

		/// <summary>No GPU is used here: optical flow runs on the CPU (the window warns once).</summary>
		public static bool GPUAvalable
		{
			get { return false; }
		}

		private static PruposeQualitySettings BuiltInQualitySettings(Guid purpose)
		{
			PruposeQualitySettings s = new PruposeQualitySettings();
			s.RenderProfile = FastForwardParam.QualityProfile_A;
			// Playback gets the fastest optical flow (E), export the best (A) and preview B.
			s.OpticalFlowProfile = purpose == MediaParam.MediaPurpose_Playback ? FastForwardParam.QualityProfile_E
				: (purpose == MediaParam.MediaPurpose_Export ? FastForwardParam.QualityProfile_A : FastForwardParam.QualityProfile_B);
			s.DisableOpticalFlow = TripleBoolean.TriFalse;
			s.DisableGPU = TripleBoolean.TriTrue;
			return s;
		}

		private PruposeQualitySettings QualitySettingsOf(Guid purpose)
		{
			// Throws KeyNotFoundException for any purpose other than the three filled by PrvInit.
			return mQuality[purpose];
		}

		/// <summary>The settings with the empty and indeterminate values taken from the built-in defaults.</summary>
		private PruposeQualitySettings CaretQualitySettingsOf(Guid purpose)
		{
			PruposeQualitySettings s = QualitySettingsOf(purpose);
			PruposeQualitySettings d = BuiltInQualitySettings(purpose);
			// An unknown or empty profile (index < 0) takes the built-in one, so the index is
			// never negative afterwards.
			if (QualityProfileIndexOf(s.RenderProfile) < 0) s.RenderProfile = d.RenderProfile;
			if (QualityProfileIndexOf(s.OpticalFlowProfile) < 0) s.OpticalFlowProfile = d.OpticalFlowProfile;
			if (s.DisableOpticalFlow == TripleBoolean.Indeterminate) s.DisableOpticalFlow = d.DisableOpticalFlow;
			// With no GPU available, the GPU stays disabled whatever the setting says.
			if (s.DisableGPU == TripleBoolean.Indeterminate || !GPUAvalable) s.DisableGPU = TripleBoolean.TriTrue;
			return s;
		}

		/// <summary>The settings the viewer renders with: the playback ones while playing, else those of the still frame.</summary>
		private PruposeQualitySettings ViewerQualitySettings()
		{
			return (MediaPlayback != null && MediaPlayback.Playing) ? PlaybackCaretQualitySettings : PreviewCaretQualitySettings;
		}

		[Browsable(false)]
		public PruposeQualitySettings PreviewQualitySettings
		{
			get { return QualitySettingsOf(MediaParam.MediaPurpose_Preview); }
		}

		[Browsable(false)]
		public PruposeQualitySettings PlaybackQualitySettings
		{
			get { return QualitySettingsOf(MediaParam.MediaPurpose_Playback); }
		}

		[Browsable(false)]
		public PruposeQualitySettings ExportQualitySettings
		{
			get { return QualitySettingsOf(MediaParam.MediaPurpose_Export); }
		}

		[Browsable(false)]
		public PruposeQualitySettings PreviewCaretQualitySettings
		{
			get { return CaretQualitySettingsOf(MediaParam.MediaPurpose_Preview); }
		}

		[Browsable(false)]
		public PruposeQualitySettings PlaybackCaretQualitySettings
		{
			get { return CaretQualitySettingsOf(MediaParam.MediaPurpose_Playback); }
		}

		[Browsable(false)]
		public PruposeQualitySettings ExportCaretQualitySettings
		{
			get { return CaretQualitySettingsOf(MediaParam.MediaPurpose_Export); }
		}

		public void SetQualitySettings(Guid purpose, PruposeQualitySettings settings)
		{
			// Not saved to the registry; SaveDefaultsQualitySettings does that. The change is
			// announced through both events.
			mQuality[purpose] = settings;
			OnQualityProfilesModified(EventArgs.Empty);
			OnCaretEngineModified(EventArgs.Empty);
		}

		public void SaveDefaultsQualitySettings(Guid purpose)
		{
			WriteDefault("Quality." + purpose, QualitySettingsOf(purpose).ToText());
		}

		/// <summary>Forgets the saved defaults of the purpose; its settings go back to the built-in ones.</summary>
		public void ClearDefaultsQualitySettings(Guid purpose)
		{
			// A null value deletes the saved default.
			WriteDefault("Quality." + purpose, null);
			SetQualitySettings(purpose, BuiltInQualitySettings(purpose));
		}

		public void OnQualityProfilesModified(EventArgs e)
		{
			if (QualityProfilesModified != null)
			{
				QualityProfilesModified(this, e);
			}
		}

		#endregion

		#region Status overlay

		private static WatermarkSettings BuiltInWatermarkSettings()
		{
			WatermarkSettings w = new WatermarkSettings();
			w.ShowAppLogo = TripleBoolean.TriFalse;
			w.ShowSpeed = TripleBoolean.TriFalse;
			w.OnlyDifferSpeed = TripleBoolean.TriTrue;
			return w;
		}

		[Browsable(false)]
		public WatermarkSettings Watermark
		{
			get { return mWatermark; }
		}

		public void SetWatermark(WatermarkSettings settings)
		{
			mWatermark = settings;
			OnQualityProfilesModified(EventArgs.Empty);
			OnCaretEngineModified(EventArgs.Empty);
		}

		public void SaveDefaultsWatermarkSettings()
		{
			WriteDefault("Watermark", mWatermark.ToText());
		}

		public void ClearDefaultsWatermarkSettings()
		{
			WriteDefault("Watermark", null);
			SetWatermark(BuiltInWatermarkSettings());
		}

		/// <summary>The overlay the current settings draw on rendered frames, or null when it is off.</summary>
		private FastForwardOverlay CreateOverlay()
		{
			FastForwardOverlay overlay = new FastForwardOverlay();
			overlay.Logo = mWatermark.ShowAppLogo == TripleBoolean.TriTrue ? WatermarkImage : null;
			overlay.ShowSpeed = mWatermark.ShowSpeed == TripleBoolean.TriTrue;
			// Indeterminate counts as on, like the built-in TriTrue. The logo and the speed need
			// TriTrue.
			overlay.OnlyDifferSpeed = mWatermark.OnlyDifferSpeed != TripleBoolean.TriFalse;
			overlay.SpeedText = SpeedText;
			// An empty overlay is returned as null.
			return overlay.IsEmpty ? null : overlay;
		}

		#endregion

		#region Defaults kept between runs

		private static string ReadDefault(string name)
		{
			// OpenSubKey gives null for a missing key, so a read before any save yields null and
			// the built-in settings.
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DefaultsRegistryPath))
			{
				// A value that is not a string reads as null.
				return key != null ? key.GetValue(name) as string : null;
			}
		}

		private static void WriteDefault(string name, string value)
		{
			// CreateSubKey creates the key when needed, even when only deleting.
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DefaultsRegistryPath))
			{
				if (value == null)
				{
					// false: deleting a missing value does not throw.
					key.DeleteValue(name, false);
				}
				else
				{
					key.SetValue(name, value);
				}
			}
		}

		#endregion

		#region Export

		/// <summary>
		/// Seconds of video a tryout may export: the number the demo dialog names ("Only 10 seconds of video may be exported
		/// in Demo Version"), read from its text in the current language (10, as the English text says, when it names no number
		/// of units: the placeholder table of an unknown language writes "?84?").
		/// </summary>
		internal static double TryoutExportSeconds
		{
			get
			{
				// Takes the first run of digits followed by whitespace and a word character.
				Match m = Regex.Match(FastForwardApplication.Localize.Dialog_ExportRestrict2Sec_122804FB4FC14355935B420C9E9613BC, "(\\d+)\\s+\\w");
				return m.Success ? double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 10.0;
			}
		}

		/// <summary>x264 rate factor of a compression profile (lower is better).</summary>
		private static int QualityOf(MediaTranscodeProfile profile)
		{
			switch (profile)
			{
				case MediaTranscodeProfile.HighQuality:
					// A lower rate factor gives higher quality: 18 for HighQuality, 28 for the
					// proxy profile, 23 otherwise.
					return 18;
				case MediaTranscodeProfile.FullQualityWithMPEG2Proxy:
					return 28;
				default:
					return 23;
			}
		}

		/// <summary>
		/// A transcoder that renders the speed-changed source clip (its speed ranges and methods, the overlay) into the
		/// target clip's file. In tryout mode it stops at the length the demo allows. The options are shown by the
		/// progress form (GetExtraObject); the optical-flow quality of the export is added to them.
		/// </summary>
		public MediaClipTranscoder CreateMediaClipTranscoder(MediaClip source, MediaClip target, MediaTranscodeProfile profile,
			bool tryoutMode, bool previewMode, object mercalliProject, Dictionary<Guid, object> options)
		{
			FastForwardClipUnit unit = ClipUnitFor(source) ?? new FastForwardClipUnit();
			// A copy, so adding the key below leaves the caller's options unchanged.
			Dictionary<Guid, object> display = new Dictionary<Guid, object>(options ?? new Dictionary<Guid, object>());
			// A value the caller already set for this key is kept.
			if (!display.ContainsKey(FastForwardParam.TranscodeDisplay_OpticalFlowQuality))
			{
				PruposeQualitySettings q = ExportCaretQualitySettings;
				// The caret settings keep the index valid, so stars run from 0 to 5. Example:
				// profile B (index 1) gives 4 filled stars and 1 empty one.
				int stars = q.DisableOpticalFlow == TripleBoolean.TriTrue ? 0 : QualityProfileCount() - QualityProfileIndexOf(q.OpticalFlowProfile);
				display[FastForwardParam.TranscodeDisplay_OpticalFlowQuality] = new string('\u2605', stars) + new string('\u2606', QualityProfileCount() - stars);
			}
			return new FastForwardClipTranscoder(source, target, unit, mProjectGear.GetTargetClipProperties(source), CreateOverlay(), QualityOf(profile),
				ExportCaretQualitySettings.DisableOpticalFlow != TripleBoolean.TriTrue, tryoutMode ? TryoutExportSeconds : 0.0, display);
		}

		#endregion
	}
}
