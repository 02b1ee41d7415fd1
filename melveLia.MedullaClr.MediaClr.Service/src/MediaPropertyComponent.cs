/*
 * Mirrors the media behind a linked MediaServiceComponent and the clip selection of a
 * MediaBinComponent into bindable properties: duration, frame rate, cursor time, cut range, mark
 * range, offset and display texts. Service and bin events call UpdateProperties, which snapshots
 * the old values, pulls the new ones from Media.VideoStreamInf, then compares and raises each
 * change event at most once per pass. DisableNotifyCount is the shared guard that keeps setters
 * silent during such passes. Many changes set the TextModified flag, and a 150 ms timer started in
 * EndInit rebuilds the text properties from it. Stored time codes count from media start zero; the
 * Relative* properties add the caret clip's offset, and Trimming chooses whether In/Out operations
 * act on the cut range or the mark range.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Service
{
  [DefaultProperty("MediaService")]
  [DefaultEvent("MediaChanged")]
  [ToolboxItem(true)]
  [Description("Media-Properties")]
  public class MediaPropertyComponent : Component, ISupportInitialize
  {
    #region [-]  private / members
    /// <summary>
    /// Owns the text timer, so disposing this container in Dispose also disposes the timer.
    /// </summary>
    System.ComponentModel.IContainer components;

    /// <summary>
    /// Polls TextModified every 150 ms and rebuilds the texts only when it is set, so bursts of
    /// range or media changes cost one text update.
    /// </summary>
    private System.Windows.Forms.Timer textUpdateTimer;
    /// <summary>
    /// True except between BeginInit and EndInit; while false, the service and bin handlers do
    /// nothing and the property setters raise no events.
    /// </summary>
    private bool Initialized = true;

    /// <summary>
    /// Nesting counter, not a flag: while above zero, setters stay silent and UpdateProperties and
    /// UpdateTextProperties return early. PrvDispose raises it without lowering it again, so a
    /// disposed instance stays silent.
    /// </summary>
    private int DisableNotifyCount = 0;

    /// <summary>
    /// Incremented for every media-level change, including by the MediaService setter and the
    /// service MediaChanged handler just before they call UpdateProperties(true).
    /// </summary>
    private int MediaCount;
    /// <summary>
    /// Value of MediaCount when MediaChanged was last raised; UpdateProperties raises MediaChanged
    /// only when the two differ, so several changes in one pass give a single event.
    /// </summary>
    private int LastMediaCount;

    /// <summary>
    /// Dirty flag for the text properties, read by the timer and by the MediaRangeText getter; set
    /// by range, media, frame rate, online, duration and trimming changes.
    /// </summary>
    private bool TextModified = false;
    /// <summary>
    /// Count of video text setters that actually changed their value in the current
    /// UpdateTextProperties pass; zero at the end means VideoTextChanged is not raised.
    /// </summary>
    private int VideoTextModifiedCount = 0;
    /// <summary>
    /// Same counter for the audio texts, deciding whether AudioTextChanged is raised.
    /// </summary>
    private int AudioTextModifiedCount = 0;

    /// <summary>
    /// Backing fields in media-local time, where zero is the first frame; Disabled marks an unset
    /// offset, cut or mark point, and the public getters substitute media start or end for it.
    /// </summary>
    TimeCode mMediaDurationTimeCode = TimeCode.Ntsc2997Frame0;
		TimeCode mMediaOffsetTimeCode = TimeCode.Disabled;
		TimeCode mMediaTimeCode = TimeCode.Ntsc2997Frame0;
		TimeCode mMediaCutInTimeCode = TimeCode.Disabled;
		TimeCode mMediaCutOutTimeCode = TimeCode.Disabled;
		TimeCode mMarkInTimeCode = TimeCode.Disabled;
		TimeCode mMarkOutTimeCode = TimeCode.Disabled;


    /// <summary>
    /// Starts in trimming mode, so In/Out operations edit the cut range and ClipTimeCode bounds the
    /// cursor by the whole media.
    /// </summary>
    bool mTrimming = true;

    #region [-]  events
    /// <summary>
    /// The raising methods below are public so outside code can fire the events directly; they do
    /// not check Initialized or DisableNotifyCount, so a direct call always notifies.
    /// </summary>
    [Description("Property 'MediaDuration' modified")]
    public event EventHandler MediaDurationChanged;

    [Description("Property 'MediaTime', 'MediaTimeCode', 'VideoFrameNumber' modified")]
    public event EventHandler MediaTimeChanged;

    [Description("Property 'Media' modified or any other media-property was changed.")]
    public event EventHandler OnlineChanged;

    [Description("Property 'FrameRate' modified")]
    public event EventHandler FrameRateChanged;

    [Description("Property 'MediaDuration', 'MediaTime', 'MediaTimeCode', 'VideoFrameNumber', 'Media', 'FrameRate' modified")]
    public event EventHandler MediaChanged;

    [Description("Property 'MediaCutInTime', 'MediaCutOutTime', 'MediaCutInTimeCode', 'MediaCutOutTimeCode' modified")]
    public event EventHandler MediaRangeChanged;

    [Description("Property 'MarkInTime', 'MarkOutTime', 'MarkInTimeCode', 'MarkOutTimeCode' modified")]
    public event EventHandler MarkRangeChanged;

    [Description("Property 'Playing' modified")]
    public event EventHandler PlayingChanged;

    [Category("Text")]
    [Description("Property 'VideoFormatText' modified")]
    public event EventHandler VideoFormatTextChanged;

    [Category("Text")]
    [Description("Property 'VideoRateText' modified")]
    public event EventHandler VideoRateTextChanged;

    [Category("Text")]
    [Description("Property 'MediaDurationText' modified")]
    public event EventHandler MediaDurationTextChanged;

    [Category("Text")]
    [Description("Property 'VideoFieldOrderText' modified")]
    public event EventHandler VideoFieldOrderTextChanged;

    [Category("Text")]
    [Description("Property 'MediaRangeText' modified")]
    public event EventHandler MediaRangeTextChanged;

    [Description("Property 'MultiSelected' modified")]
    public event EventHandler MultiSelectedChanged;

    [Description("Property 'OffsetTimeCode' modified")]
    public event EventHandler OffsetTimeCodeChanged;

    [Description("Property 'Trimming' modified")]
    public event EventHandler TrimmingChanged;

    public event EventHandler VideoTextChanged;

    public event EventHandler AudioTextChanged;

    /// <summary>
    /// Raises MediaRangeTextChanged from the MediaRangeText setter only; like the other text events
    /// it does not mark the texts dirty, since it is raised while they are being rebuilt.
    /// </summary>
    public void OnMediaRangeTextChanged(EventArgs e)
    {
      if (MediaRangeTextChanged != null)
        MediaRangeTextChanged(this, e);
    }
    public void OnVideoFieldOrderTextChanged(EventArgs e)
    {
      if (VideoFieldOrderTextChanged != null)
        VideoFieldOrderTextChanged(this, e);
    }
    public void OnMediaDurationTextChanged(EventArgs e)
    {
      if (MediaDurationTextChanged != null)
        MediaDurationTextChanged(this, e);
    }
    public void OnVideoRateTextChanged(EventArgs e)
    {
      if (VideoRateTextChanged != null)
        VideoRateTextChanged(this, e);
    }
    public void OnVideoFormatTextChanged(EventArgs e)
    {
      if (VideoFormatTextChanged != null)
        VideoFormatTextChanged(this, e);
    }
    public void OnPlayingChanged(EventArgs e)
    {
      if (PlayingChanged != null)
        PlayingChanged(this, e);
    }
    /// <summary>
    /// Marks the texts dirty first because MediaRangeText is built from the clipped cut range, so
    /// the next timer tick picks up the new range.
    /// </summary>
    public void OnMediaRangeChanged(EventArgs e)
    {
      TextModified = true;
      if (MediaRangeChanged != null)
        MediaRangeChanged(this, e);
    }
    /// <summary>
    /// Also dirties the texts: when Trimming is off the mark range narrows ClippedIn/ClippedOut,
    /// which MediaRangeText shows.
    /// </summary>
    public void OnMarkRangeChanged(EventArgs e)
    {
      TextModified = true;
      if (MarkRangeChanged != null)
        MarkRangeChanged(this, e);
    }
    /// <summary>
    /// Raised by UpdateProperties once per pass when MediaCount moved, and dirties the texts
    /// because the media info they show may differ.
    /// </summary>
    public void OnMediaChanged(EventArgs e)
    {
      TextModified = true;
      if (MediaChanged != null)
        MediaChanged(this, e);
    }
    /// <summary>
    /// Dirties the texts because the rate text and the frame-rounded range text depend on the frame
    /// rate.
    /// </summary>
    public void OnFrameRateChanged(EventArgs e)
    {
      TextModified = true;
      if (FrameRateChanged != null)
        FrameRateChanged(this, e);
    }
    /// <summary>
    /// Dirties the texts so an online or offline switch blanks or fills them on the next tick.
    /// </summary>
    public void OnOnlineChanged(EventArgs e)
    {
      TextModified = true;
      if (OnlineChanged != null)
        OnlineChanged(this, e);
    }
    /// <summary>
    /// Does not touch TextModified: no text property depends on the cursor position, so cursor
    /// moves do not trigger text rebuilds.
    /// </summary>
    public void OnMediaTimeChanged(EventArgs e)
    {
      if (MediaTimeChanged != null)
        MediaTimeChanged(this, e);
    }
    /// <summary>
    /// Dirties the texts since MediaDurationText and the default cut-out end follow the duration.
    /// </summary>
    public void OnMediaDurationChanged(EventArgs e)
    {
      TextModified = true;
      if (MediaDurationChanged != null)
        MediaDurationChanged(this, e);
    }
    public void OnMultiSelectedChanged(EventArgs e)
    {
      if (MultiSelectedChanged != null)
        MultiSelectedChanged(this, e);
    }
    public void OnOffsetTimeCodeChanged(EventArgs e)
    {
      if (OffsetTimeCodeChanged != null)
        OffsetTimeCodeChanged(this, e);
    }
    /// <summary>
    /// Leaves TextModified alone; the Trimming setter sets it before calling here.
    /// </summary>
    public void OnTrimmingChanged(EventArgs e)
    {
      if (TrimmingChanged != null)
        TrimmingChanged(this, e);
    }
    public void OnAudioTextChanged(EventArgs e)
    {
      if (AudioTextChanged != null)
        AudioTextChanged(this, e);
    }
    public void OnVideoTextChanged(EventArgs e)
    {
      if (VideoTextChanged != null)
        VideoTextChanged(this, e);
    }
    #endregion
    #endregion

		#region [-] Ctor & init & dispose
		/// <summary>
		/// InitializeComponent must run before Init so the timer exists; Init then sets the default
		/// frame rate that every rounding call relies on.
		/// </summary>
		public MediaPropertyComponent()
    {
			InitializeComponent();
      Init();
    }

    /// <summary>
    /// Registers with the given container so it is disposed with it; the container must not be
    /// null.
    /// </summary>
    public MediaPropertyComponent(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
      Init();
    }

    /// <summary>
    /// Sets the NTSC 29.97 rate so FrameDuration is a valid reciprocal before any media is linked;
    /// UpdateProperties falls back to the same rate when media or video info is missing.
    /// </summary>
    void Init()
    {
      FrameRate = Rational.RateNtsc2997;
    }

    /// <summary>
    /// Creates the timer but leaves it stopped; only EndInit starts it, outside the designer.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      textUpdateTimer = new System.Windows.Forms.Timer(components);
      textUpdateTimer.Interval = 150;
      textUpdateTimer.Tick += textUpdateTimer_Tick;
    }

		/// <summary>
		/// Runs PrvDispose before disposing the container, while the timer and links still exist.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				PrvDispose();
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Raises DisableNotifyCount permanently so that unlinking the service, whose setter would
		/// call UpdateProperties(true), returns early. Playing is reset before the handlers are
		/// detached, so PlayingChanged subscribers still see the stop. Setting MediaService and
		/// MediaBin to null removes this component's handlers from those objects. The event fields
		/// listed after that are cleared so this component keeps no references to subscribers.
		/// </summary>
		private void PrvDispose()
		{
			DisableNotifyCount++;

			Playing = false;

			MediaService = null;
			MediaBin = null;

			MediaDurationChanged = null;
			MediaTimeChanged = null;
			OnlineChanged = null;
			FrameRateChanged = null;
			MediaChanged = null;
			MarkRangeChanged = null;
			PlayingChanged = null;

			VideoFormatTextChanged = null;
			VideoRateTextChanged = null;
			MediaDurationTextChanged = null;
			VideoFieldOrderTextChanged = null;
			MediaRangeTextChanged = null;

			MultiSelectedChanged = null;
			OffsetTimeCodeChanged = null;
			TrimmingChanged = null;

			AudioTextChanged = null;
			VideoTextChanged = null;
		}

		/// <summary>
		/// Public way to run the same teardown without disposing the component or its timer; each
		/// call raises DisableNotifyCount once more.
		/// </summary>
		public void ObjectDispose()
		{
			PrvDispose();
		} 
    #endregion

    #region [-]  ISupportInitialize Members

    /// <summary>
    /// Puts the component into its initializing state so linking the service or bin during designer
    /// setup does not trigger updates.
    /// </summary>
    public void BeginInit()
    {
      Initialized = false;
    }

    /// <summary>
    /// Leaves initialization and starts the text timer only at run time; it does not pull values
    /// itself, so they arrive with the next service or bin event or an explicit UpdateProperties
    /// call.
    /// </summary>
    public void EndInit()
    {
      Initialized = true;
      if (DesignMode == false)
        if (Medulla.IsInDesigner == false)
          textUpdateTimer.Start();
    }

    #endregion

    /// <summary>
    /// Linked media service; null means no media, and Media then returns null.
    /// </summary>
    MediaServiceComponent mMediaService = null;

    [Category("Linking")]
    public MediaServiceComponent MediaService
    {
      get
      {
        return mMediaService;
      }
      // Reads the old media before swapping so that switching from a loaded media to none still
      // refreshes; handlers move from the old service to the new one. When both old and new media
      // are null, nothing is updated. Otherwise MediaCount is raised before
      // UpdateProperties(true), so MediaChanged fires even when no single property differs.
      set
      {
        if (mMediaService != value)
        {          
          ISuperMedia oldMedia = mMediaService == null ? null : mMediaService.Media;
          
          if (mMediaService != null)
          {
            mMediaService.MediaChanged -= mMediaService_MediaChanged;
            mMediaService.PropertyTick -= mMediaService_PropertyTick;
          }

          mMediaService = value;

          if (mMediaService != null)
          {
            mMediaService.MediaChanged += mMediaService_MediaChanged;
            mMediaService.PropertyTick += mMediaService_PropertyTick;
          }

          if (Initialized)
            if ((mMediaService != null && mMediaService.Media != null) || oldMedia != null)
            {
              MediaCount++;
              UpdateProperties(true);
            }
        }
      }
    }

    /// <summary>
    /// Periodic refresh from the service: re-reads duration, frame rate, offset, online and
    /// selection state but leaves the cut range and cursor untouched because afterNewMedia is
    /// false.
    /// </summary>
    void mMediaService_PropertyTick(object sender, EventArgs e)
    {
      if (Initialized)
        UpdateProperties();
    }

    /// <summary>
    /// New media from the service: counted as a media change and refreshed with afterNewMedia,
    /// which clamps the cut range and cursor into the new media.
    /// </summary>
    void mMediaService_MediaChanged(object sender, EventArgs e)
    {
      if (Initialized)
      {
        MediaCount++;
        UpdateProperties(true);
      }
    }

    /// <summary>
    /// Linked media bin supplying the clip selection, the caret clip whose offset is used, and clip
    /// property changes.
    /// </summary>
    MediaBinComponent mMediaBin = null;

    [Category("Linking")]
    public MediaBinComponent MediaBin
    {
      get
      {
        return mMediaBin;
      }
      // Moves the two handlers from the old bin to the new one; unlike the MediaService setter it
      // triggers no immediate refresh, so the first selection change or UpdateProperties call
      // picks up the new bin.
      set
      {
        if (mMediaBin != value && mMediaBin != value)
        {
          if (mMediaBin != null)
          {
            mMediaBin.SelectedClipsChanged -= mMediaBin_SelectedClipsChanged;
            mMediaBin.ClipPropertyChanged -= mMediaBin_ClipPropertyChanged;
          }

          mMediaBin = value;

          if (mMediaBin != null)
          {
            mMediaBin.SelectedClipsChanged += mMediaBin_SelectedClipsChanged;
            mMediaBin.ClipPropertyChanged += mMediaBin_ClipPropertyChanged;
          }
        }
      }
    }

		/// <summary>
		/// An OffsetTimeCode change on any clip triggers a refresh, since UpdateProperties reads
		/// the offset from the caret clip. A TimeRange change is copied into the cut range only for
		/// the caret clip, without clamping, and only when no guarded update is in progress.
		/// </summary>
		void mMediaBin_ClipPropertyChanged(object sender, MediaClipEventArgs e)
		{
			if (Initialized)
			{
				if (e.PropertyName == "OffsetTimeCode")
					UpdateProperties();
			  else if (e.PropertyName == "TimeRange")
				  if (DisableNotifyCount == 0 && MediaBin != null && e.Clip == MediaBin.CaretClip)
					  SetCutInOut(e.Clip.CutInTimeCode, e.Clip.CutOutTimeCode, false);
			}
		}

    /// <summary>
    /// Selection changes can switch the caret clip and its offset and change MultiSelected, so the
    /// properties are refreshed.
    /// </summary>
    void mMediaBin_SelectedClipsChanged(object sender, EventArgs e)
    {
      if (Initialized)
        UpdateProperties();
    }

    /// <summary>
    /// Null whenever no service is linked or the service has no media; UpdateProperties treats that
    /// as offline.
    /// </summary>
    [Category("Media")]
    public ISuperMedia Media
    {
      get
      {
        if (MediaService != null)
          return MediaService.Media;
        else
          return null;
      }
    }

    /// <summary>
    /// Selection of the linked bin, or null without a bin.
    /// </summary>
    [Browsable(false)]
    public IMediaClipCollection SelectedClips
    {
      get
      {
        if (MediaBin != null)
          return MediaBin.SelectedClips;
        else
          return null;
      }
    }

    /// <summary>
    /// Clip whose offset and time range this component follows; null without a bin.
    /// </summary>
    [Browsable(false)]
    public MediaClip CaretClip
    {
      get
      {
        if (MediaBin != null)
          return MediaBin.CaretClip;
        else
          return null;
      }
    }

    /// <summary>
    /// Duration in seconds, read from the same field as MediaDurationTimeCode.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double MediaDuration
    {
      get
      {
        return mMediaDurationTimeCode.Time;
      }
    }

    /// <summary>
    /// Written only by UpdateProperties and SetVideoStreamInfo; the private setter raises nothing,
    /// and UpdateProperties compares old and new values itself.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MediaDurationTimeCode
    {
      get
      {
        return mMediaDurationTimeCode;
      }
      private set
      {
        mMediaDurationTimeCode = value;
      }
    }

    /// <summary>
    /// Offset of the media's first frame, taken from the caret clip; Disabled means no offset. An
    /// unchanged value, as judged by TimeCode.ValueEquals, raises no event.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
		public TimeCode MediaOffsetTimeCode
		{
      get
      {
        return mMediaOffsetTimeCode;
      }
      set
      {
        if (TimeCode.ValueEquals(mMediaOffsetTimeCode, value) == false)
        {
          mMediaOffsetTimeCode = value;
            
          if (Initialized && DisableNotifyCount == 0)
            OnOffsetTimeCodeChanged(EventArgs.Empty);
        }
      }
    }
    
    /// <summary>
    /// Disabled or invalid offsets give zero in the frame timebase; otherwise the offset is
    /// converted to FrameDuration and rounded to a frame. Every other Relative* property is this
    /// value plus a media-local time.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeMediaStartTimeCode
    {
      get
      {
        Rational frameRate = FrameDuration;

        if (TimeCode.IsDisabledOrInvalid(mMediaOffsetTimeCode))
          return TimeCode.From(0, frameRate);
        else
          return TimeCode.ChangeTimebase(mMediaOffsetTimeCode, frameRate, TimeCode.TimeCodeRound.Frame);
      }
    }

    /// <summary>
    /// One step before the relative end, for the last frame shown in relative time; unlike
    /// MediaLastTimeCode it is not held at zero.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeMediaLastTimeCode
    {
      get
      {
        TimeCode tc = RelativeMediaEndTimeCode;
        tc.Value = tc.Value - tc.Step;

        return tc;
      }
    }

    /// <summary>
    /// Exclusive relative end: relative start plus the media duration.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeMediaEndTimeCode
    {
      get
      {
        return RelativeMediaStartTimeCode + MediaDurationTimeCode;
      }
    }
    
    /// <summary>
    /// Relative cut-in; a disabled cut-in maps to the relative start.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeMediaCutInTimeCode
    {
      get
      {
        TimeCode cutIn = mMediaCutInTimeCode;
        
        if (TimeCode.IsDisabledOrInvalid(cutIn))
          return RelativeMediaStartTimeCode;
        else
          return RelativeMediaStartTimeCode + cutIn;
      }
    }
    
    /// <summary>
    /// Relative cut-out; a disabled cut-out maps to the relative end, so an open range covers the
    /// whole media.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeMediaCutOutTimeCode
    {
      get
      {
        TimeCode cutOut = mMediaCutOutTimeCode;
        
        if (TimeCode.IsDisabledOrInvalid(cutOut))
          return RelativeMediaEndTimeCode;
        else
          return RelativeMediaStartTimeCode + cutOut;
      }
    }
    
    /// <summary>
    /// Relative mark-in; a disabled mark maps to the relative start.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeMarkInTimeCode
    {
      get
      {
        TimeCode markIn = mMarkInTimeCode;
        
        if (TimeCode.IsDisabledOrInvalid(markIn))
          return RelativeMediaStartTimeCode;
        else
          return RelativeMediaStartTimeCode + markIn;
      }
    }
    
    /// <summary>
    /// Relative mark-out; a disabled mark maps to the relative end.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeMarkOutTimeCode
    {
      get
      {
        TimeCode markOut = mMarkOutTimeCode;
        
        if (TimeCode.IsDisabledOrInvalid(markOut))
          return RelativeMediaEndTimeCode;
        else
          return RelativeMediaStartTimeCode + markOut;
      }
    }
    
    /// <summary>
    /// Getter adds the relative start to the cursor, falling back to the start for a disabled
    /// cursor.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeMediaTimeCode
    {
      get
      {
        TimeCode time = mMediaTimeCode;
        
        if (TimeCode.IsDisabledOrInvalid(time))
          return RelativeMediaStartTimeCode;
        else
          return RelativeMediaStartTimeCode + time;
      }
      // Disabled or invalid input is ignored; otherwise the relative start is subtracted and the
      // result goes through MediaTimeCode, so MediaTimeChanged follows the usual rules.
      set
      {
        if (TimeCode.IsDisabledOrInvalid(value) == false)
        {
          TimeCode time = value - RelativeMediaStartTimeCode;
          
          MediaTimeCode = time;
        }
      }
    }
    
    /// <summary>
    /// Rounds the relative cut-in down to the frame grid, then removes any remainder of Value
    /// modulo Step. For example, with a step of 1001 a value of 5305 leaves remainder 300 and
    /// becomes 5005, the start of that frame.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeMediaCutInTimeCodeAtFrame
    {
      get
      {        
        TimeCode tcEx = TimeCode.FromRoundFloor(RelativeMediaCutInTimeCode, FrameDuration);
        
        long frame = tcEx.Value % tcEx.Step;
        tcEx.Value -= Math.Abs(frame);
          
        return tcEx;
      }
    }
    
    /// <summary>
    /// Same frame-start alignment as the cut-in variant, applied to the relative cut-out, for
    /// display in SmpteCutOutTimeCodeText.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeMediaCutOutTimeCodeAtFrame
    {
      get
      {
        TimeCode tcEx = TimeCode.FromRoundFloor(RelativeMediaCutOutTimeCode, FrameDuration);
        
        long frame = tcEx.Value % tcEx.Step;
        tcEx.Value -= Math.Abs(frame);
        
        return tcEx;
      }
    }
    
    /// <summary>
    /// Relative start plus ClippedInTimeCode, the start of the range actually shown in
    /// MediaRangeText.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeClippedInTimeCode
    {
      get
      {
        return RelativeMediaStartTimeCode + ClippedInTimeCode;
      }
    }
    
    /// <summary>
    /// Relative start plus ClippedOutTimeCode, the exclusive end of the displayed range.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode RelativeClippedOutTimeCode
    {
      get
      {
        return RelativeMediaStartTimeCode + ClippedOutTimeCode;
      }
    }

    /// <summary>
    /// Media start is always zero, expressed in the current frame timebase so comparisons with cut
    /// and mark points share a scale.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MediaStartTimeCode
    {
      get
      {
        return TimeCode.From(0, FrameDuration);
      }
    }

    /// <summary>
    /// Last frame of the media: end minus one step, held at zero. For a duration of 2700 frames
    /// this is frame 2699; for zero duration it stays at 0 instead of going negative.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MediaLastTimeCode
    {
      get
      {
        TimeCode tc = MediaEndTimeCode;
        tc.Value = Math.Max(0, tc.Value - tc.Step);

        return tc;
      }
    }

    /// <summary>
    /// Exclusive end, equal to the duration; UpdateProperties and SetCutInOut clamp into [start,
    /// end].
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MediaEndTimeCode
    {
      get
      {
        return MediaDurationTimeCode;
      }
    }

    /// <summary>
    /// Cursor in seconds; the setter rounds the seconds to a frame of FrameDuration and skips the
    /// write when the value is unchanged.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double MediaTime
    {
      get
      {
				return MediaTimeCode.Time;
      }
      set
      {
        if (MediaTimeCode.Time != value)
          MediaTimeCode = TimeCode.FromRoundSeconds(value, FrameDuration);          
      }
    }



		/// <summary>
		/// Cursor in media-local time. The setter stores the value as given without clamping, so
		/// callers such as the Goto and Frame methods bound it first.
		/// </summary>
		[Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public TimeCode MediaTimeCode
		{
      get
      {
        return mMediaTimeCode;
      }
      set
      {
        if (TimeCode.ValueEquals(mMediaTimeCode, value) == false)
        {
          mMediaTimeCode = value;
        
          if (Initialized && DisableNotifyCount == 0)
            OnMediaTimeChanged(EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// Frame number of the cursor.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public long VideoFrameNumber
    {
      get
      {
        return (MediaTimeCode.FrameNumber);
      }
      // Converts the frame number to time by multiplying with FrameRate.Den, which for 30000/1001
      // is the step 1001, so frame 10 becomes 10010 units at FrameDuration 1001/30000.
      set
      {
        MediaTimeCode = TimeCode.From(value * FrameRate.Den, FrameDuration);
      }
    }

    /// <summary>
    /// Cut-in in seconds, falling back to media start when disabled.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double MediaCutInTime
    {
      get
      {
        if (mMediaCutInTimeCode == TimeCode.Disabled)
        {
          return MediaStartTimeCode.Time;
        }
        else
          return MediaCutInTimeCode.Time;
      }
      // Assigning double.MinValue disables the cut-in; any other value is rounded to a frame. The
      // compare uses the getter, so setting the media start time on a disabled cut-in does not
      // enable it.
      set
      {
        if (MediaCutInTimeCode.Time != value)
        {
          if (value == double.MinValue)            
            MediaCutInTimeCode = TimeCode.Disabled;
          else
            MediaCutInTimeCode = TimeCode.FromRoundSeconds(value, FrameDuration);
        }
      }
    }

    /// <summary>
    /// The getter never returns Disabled; it substitutes media start, so use MediaCutInEnabled to
    /// tell an unset cut-in apart.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public TimeCode MediaCutInTimeCode
		{
      get
      {
        if (mMediaCutInTimeCode == TimeCode.Disabled)
          return MediaStartTimeCode;
        else
          return mMediaCutInTimeCode;
      }
      // Writes the field and raises MediaRangeChanged when the value differs by
      // TimeCode.ValueEquals, unless initializing or guarded.
      set
      {
        if (TimeCode.ValueEquals(mMediaCutInTimeCode, value) == false)
        {
          mMediaCutInTimeCode = value;
          
          if (Initialized && DisableNotifyCount == 0)
            OnMediaRangeChanged(EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// Enabled means the field is not Disabled; enabling places the cut-in at media start,
    /// disabling clears it.
    /// </summary>
    public bool MediaCutInEnabled
    {
      get
			{
        return mMediaCutInTimeCode != TimeCode.Disabled;
      }
      set
      {
        if (MediaCutInEnabled != value)
          if (value)
            MediaCutInTimeCode = MediaStartTimeCode;
          else
            MediaCutInTimeCode = TimeCode.Disabled;
      }
    }

    /// <summary>
    /// Disabled cut-in gives media start; otherwise the cut-in is rounded down to the frame grid,
    /// so the range start never moves later.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MediaCutInTimeCodeAtRate
    {
      get
      {
        if (mMediaCutInTimeCode == TimeCode.Disabled)
          return MediaStartTimeCode;
        else
          return TimeCode.FromRoundFloor(mMediaCutInTimeCode, FrameDuration);
      }
    }

    /// <summary>
    /// Takes the frame-rounded cut-in and subtracts any leftover of Value modulo Step, yielding the
    /// start of its frame.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MediaCutInTimeCodeAtFrame
    {
      get
      {
        TimeCode tcEx = MediaCutInTimeCodeAtRate;

        long frame = tcEx.Value % tcEx.Step;
        tcEx.Value -= Math.Abs(frame);

        return tcEx;
      }
    }

    /// <summary>
    /// SMPTE text of the relative, frame-aligned cut-in in the format chosen by the shared
    /// singleton.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string SmpteCutInTimeCodeText
    {
      get
      {
        return MedullaMedia.SmpteTimeCodeTextFrom(RelativeMediaCutInTimeCodeAtFrame, TimeCodeFormat);
      }
    }

    /// <summary>
    /// Returns 0 when the frame rate is not positive, avoiding a conversion to a zero or negative
    /// timebase; otherwise rounds up so a cut-in inside a frame counts the next whole frame.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public long MediaCutInVideoFrameNumber
    {
      get
      {
        Rational rate = FrameDuration;
        if (rate.Num <= +0 || rate.Den <= +0)
          return 0;

        return (TimeCode.ChangeTimebase(MediaCutInTimeCode, rate, TimeCode.TimeCodeRound.CeilFrame).FrameNumber);
      }
    }

    /// <summary>
    /// SMPTE text for the start of the displayed clipped range in relative time; used in
    /// MediaRangeText.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string SmpteRelativeClippedInTimeCodeText
    {
      get
      {
        return MedullaMedia.SmpteTimeCodeTextFrom(RelativeClippedInTimeCode, TimeCodeFormat);
      }
    }

    /// <summary>
    /// SMPTE text for the exclusive end of the displayed clipped range in relative time.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string SmpteRelativeClippedOutTimeCodeText
    {
      get
      {
        return MedullaMedia.SmpteTimeCodeTextFrom(RelativeClippedOutTimeCode, TimeCodeFormat);
      }
    }

    /// <summary>
    /// Cut-out in seconds, falling back to media end when disabled.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double MediaCutOutTime
    {
      get
      {
        if (MediaCutOutTimeCode == TimeCode.Disabled)
        {
          return MediaEndTimeCode.Time;
        }
        else
          return MediaCutOutTimeCode.Time;
      }
      // double.MinValue disables the cut-out; other values are rounded to a frame. As with cut-in,
      // the compare uses the substituted getter value.
      set
      {
        if (MediaCutOutTimeCode.Time != value)
        {
          if (value == double.MinValue)            
            MediaCutOutTimeCode = TimeCode.Disabled;
          else
            MediaCutOutTimeCode = TimeCode.FromRoundSeconds(value, FrameDuration);
        }
      }
    }

    /// <summary>
    /// The getter never returns Disabled; it substitutes the media end, the exclusive end of the
    /// whole media.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public TimeCode MediaCutOutTimeCode
		{
      get
      {
        if (mMediaCutOutTimeCode == TimeCode.Disabled)
          return MediaEndTimeCode;
        else
          return mMediaCutOutTimeCode;
      }
      // Writes the field and raises MediaRangeChanged on a real change, unless initializing or
      // guarded.
      set
      {
        if (TimeCode.ValueEquals(mMediaCutOutTimeCode, value) == false)
        {
          mMediaCutOutTimeCode = value;
          
          if (Initialized && DisableNotifyCount == 0)
            OnMediaRangeChanged(EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// Enabling places the cut-out at media end, disabling clears it.
    /// </summary>
    public bool MediaCutOutEnabled
    {
      get
			{
        return mMediaCutOutTimeCode != TimeCode.Disabled;
      }
      set
      {
        if (MediaCutOutEnabled != value)
          if (value)
            MediaCutOutTimeCode = MediaEndTimeCode;
          else
            MediaCutOutTimeCode = TimeCode.Disabled;
      }
    }

    /// <summary>
    /// Rounds the cut-out up to the frame grid, so together with the floored cut-in the range
    /// widens to whole frames.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MediaCutOutTimeCodeAtRate
    {
      get
      {
        if (mMediaCutOutTimeCode == TimeCode.Disabled)
          return MediaEndTimeCode;
        else
          return TimeCode.FromRoundCeil(mMediaCutOutTimeCode, FrameDuration);
      }
    }

    /// <summary>
    /// Rounds up to the next frame boundary when a remainder is left: with step 1001, a value of
    /// 5305 has remainder 300 and gains 701 to become 6006.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MediaCutOutTimeCodeAtFrame
    {
      get
      {
        TimeCode tc = MediaCutOutTimeCodeAtRate;

        long frame = tc.Value % tc.Step;
        if (frame != 0)
          tc.Value += tc.Step - Math.Abs(frame);

        return tc;
      }
    }

    /// <summary>
    /// SMPTE text of the relative cut-out, aligned to a frame start.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string SmpteCutOutTimeCodeText
    {
      get
      {
        return MedullaMedia.SmpteTimeCodeTextFrom(RelativeMediaCutOutTimeCodeAtFrame, TimeCodeFormat);
      }
    }

    /// <summary>
    /// Returns 0 for a non-positive rate; otherwise rounds down, so the exclusive cut-out counts
    /// only whole frames before it.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public long MediaCutOutVideoFrameNumber
    {
      get
      {
        Rational rate = FrameDuration;
        if (rate.Num <= +0 || rate.Den <= +0)
          return 0;

        return (TimeCode.ChangeTimebase(MediaCutOutTimeCode, rate, TimeCode.TimeCodeRound.FloorFrame).FrameNumber);
      }
    }

    /// <summary>
    /// Mark-in in seconds, falling back to media start when disabled.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double MarkInTime
    {
      get
      {
        if (mMarkInTimeCode == TimeCode.Disabled)
        {
          return MediaStartTimeCode.Time;
        }
        else
          return MarkInTimeCode.Time;
      }
      // double.MinValue disables the mark-in, other values are rounded to a frame.
      set
      {
        if (MarkInTimeCode.Time != value)
        {
          if (value == double.MinValue)            
            MarkInTimeCode = TimeCode.Disabled;
          else
            MarkInTimeCode = TimeCode.FromRoundSeconds(value, FrameDuration);
        }
      }
    }

    /// <summary>
    /// The getter substitutes media start for a disabled mark-in.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public TimeCode MarkInTimeCode
		{
      get
      {
        if (mMarkInTimeCode == TimeCode.Disabled)
          return MediaStartTimeCode;
        else
          return mMarkInTimeCode;
      }
      // Raises MarkRangeChanged on a real change, unless initializing or guarded.
      set
      {
        if (TimeCode.ValueEquals(mMarkInTimeCode, value) == false)
        {
          mMarkInTimeCode = value;
          
          if (Initialized && DisableNotifyCount == 0)
            OnMarkRangeChanged(EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// Disabled mark-in gives media start, otherwise the mark is floored to the frame grid.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MarkInTimeCodeAtRate
    {
      get
      {
        if (mMarkInTimeCode == TimeCode.Disabled)
          return MediaStartTimeCode;
        else
          return TimeCode.FromRoundFloor(mMarkInTimeCode, FrameDuration);
      }
    }

    /// <summary>
    /// Frame-start alignment of the floored mark-in, same arithmetic as MediaCutInTimeCodeAtFrame.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MarkInTimeCodeAtFrame
    {
      get
      {
        TimeCode tcEx = MarkInTimeCodeAtRate;

        long frame = tcEx.Value % tcEx.Step;
        tcEx.Value -= Math.Abs(frame);

        return tcEx;
      }
    }

    /// <summary>
    /// SMPTE text of the mark-in in media-local time, not shifted by the offset as the cut texts
    /// are.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string SmpteMarkInTimeCodeText
    {
      get
      {
        return MedullaMedia.SmpteTimeCodeTextFrom(MarkInTimeCodeAtFrame, TimeCodeFormat);
      }
    }

    /// <summary>
    /// Mark-out in seconds, falling back to media end when disabled.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double MarkOutTime
    {
      get
      {
        if (MarkOutTimeCode == TimeCode.Disabled)
        {
          return MediaEndTimeCode.Time;
        }
        else
          return MarkOutTimeCode.Time;
      }
      // double.MinValue disables the mark-out, other values are rounded to a frame.
      set
      {
        if (MarkOutTimeCode.Time != value)
        {
          if (value == double.MinValue)
            MarkOutTimeCode = TimeCode.Disabled;
          else
            MarkOutTimeCode = TimeCode.FromRoundSeconds(value, FrameDuration);
        }
      }
    }

    /// <summary>
    /// The getter substitutes the media end for a disabled mark-out.
    /// </summary>
    [Category("Media")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MarkOutTimeCode
		{
      get
      {
        if (mMarkOutTimeCode == TimeCode.Disabled)
          return MediaEndTimeCode;
        else
          return mMarkOutTimeCode;
      }
      // Raises MarkRangeChanged on a real change, unless initializing or guarded.
      set
      {
        if (TimeCode.ValueEquals(mMarkOutTimeCode, value) == false)
        {
          mMarkOutTimeCode = value;
          
          if (Initialized && DisableNotifyCount == 0)
            OnMarkRangeChanged(EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// Disabled mark-out gives media end, otherwise the mark is rounded up to the frame grid.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MarkOutTimeCodeAtRate
    {
      get
      {
        if (mMarkOutTimeCode == TimeCode.Disabled)
          return MediaEndTimeCode;
        else
          return TimeCode.FromRoundCeil(mMarkOutTimeCode, FrameDuration);
      }
    }

    /// <summary>
    /// Rounds up to the next frame boundary when a remainder is left, same arithmetic as
    /// MediaCutOutTimeCodeAtFrame.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MarkOutTimeCodeAtFrame
    {
      get
      {
        TimeCode tc = MarkOutTimeCodeAtRate;

        long frame = tc.Value % tc.Step;
        if (frame != 0)
          tc.Value += tc.Step - Math.Abs(frame);

        return tc;
      }
    }

    /// <summary>
    /// SMPTE text of the mark-out in media-local time.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string SmpteMarkOutTimeCodeText
    {
      get
      {
        return MedullaMedia.SmpteTimeCodeTextFrom(MarkOutTimeCodeAtFrame, TimeCodeFormat);
      }
    }

    /// <summary>
    /// In trimming mode only the cut-in counts; otherwise the later of cut-in and mark-in bounds
    /// the range. For example, cut-in 10 s and mark-in 12 s give 12 s.
    /// </summary>
    public TimeCode ClippedInTimeCode
    {
      get
      {
				TimeCode tc = MediaCutInTimeCode;
        if (this.Trimming == false)
        {
					TimeCode tc2 = MarkInTimeCode;
          if (tc2 > tc)
            tc = tc2;
        }
        return tc;
      }
    }

    /// <summary>
    /// In trimming mode only the cut-out counts; otherwise the earlier of cut-out and mark-out, so
    /// the result is the overlap of both ranges.
    /// </summary>
    public TimeCode ClippedOutTimeCode
    {
      get
      {
				TimeCode tc = MediaCutOutTimeCode;
        if (this.Trimming == false)
        {
					TimeCode tc2 = MarkOutTimeCode;
          if (tc2 < tc)
            tc = tc2;
        }
        return tc;
      }
    }

    /// <summary>
    /// Turns the exclusive clipped end into the last frame inside the range by flooring to the
    /// frame grid and stepping back once; disabled or invalid values pass through.
    /// </summary>
    public TimeCode ClippedOutLastTimeCode
    {
      get
			{
				TimeCode tc = ClippedOutTimeCode;
        if (TimeCode.IsDisabledOrInvalid(tc) == false)
        {
          tc = TimeCode.FromRoundFloor(tc, FrameDuration);
          tc.Value -= tc.Step;
        }

        return tc;
      }
    }

    /// <summary>
    /// Cut range length in seconds; disabled ends use media start and end, so an open range gives
    /// the full duration.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double MediaCutInOutDuration
    {
      get
      {
        return MediaCutOutTime - MediaCutInTime;
      }
    }
    
    /// <summary>
    /// Mark range length in seconds, with the same start and end fallbacks.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double MarkInOutDuration
    {
      get
      {
        return MarkOutTime - MarkInTime;
      }
    }    

    /// <summary>
    /// Video info of the current media, set by UpdateProperties, CompactSetup and
    /// SetVideoStreamInfo; null without media or video info.
    /// </summary>
    [Category("Media")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public VideoStreamInfo VideoStreamInf
    {
      get;
      private set;
    }

    /// <summary>
    /// True while a media is available; changed by UpdateProperties and SetVideoStreamInfo.
    /// </summary>
    [Category("Media")]
    [Description("Ermittelt, ob ein Media verfügbar ist.")]
    public bool Online
    {
      get;
      private set;
    }

    /// <summary>
    /// True only when the bin allows multi-select and more than one clip is selected; false without
    /// a bin or media.
    /// </summary>
    [Category("Media")]
    [Description("Ermittelt, ob mehrere Clip selektiert sind.")]
    public bool MultiSelected
    {
      get;
      private set;
    }

    /// <summary>
    /// Play state set from outside; the setter raises PlayingChanged on every real change, ignoring
    /// Initialized and DisableNotifyCount.
    /// </summary>
    bool mPlaying = false;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Playing
    {
      get
      {
        return mPlaying;
      }
      set
      {
        if (mPlaying != value)
        {
          mPlaying = value;
		      OnPlayingChanged(EventArgs.Empty);
		    }
      }
    }

    /// <summary>
    /// Switches In/Out operations between cut range and mark range. The texts are marked dirty
    /// because the clipped range in MediaRangeText depends on this mode.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Trimming
    {
      get
      {
        return mTrimming;
      }
      set
      {
        if (mTrimming != value)
        {
          mTrimming = value;
          TextModified = true;
		      OnTrimmingChanged(EventArgs.Empty);
		    }
      }
    }

    /// <summary>
    /// Written by Init, UpdateProperties and SetVideoStreamInfo; all time rounding uses its
    /// reciprocal.
    /// </summary>
    [Category("Media")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Rational FrameRate
    {
      get;
      private set;
    }

    /// <summary>
    /// Seconds per frame: a rate of 30000/1001 gives 1001/30000. A zero rate would make every
    /// rounding call depend on a zero reciprocal, so the setters always provide a rate.
    /// </summary>
    [Category("Media")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Rational FrameDuration
    {
      get
      {
        return FrameRate.Reciprocal;
      }
    }

    /// <summary>
    /// Video texts are written only by UpdateTextProperties; each setter counts real changes toward
    /// VideoTextChanged.
    /// </summary>
    String mVideoFormatText;

    [Category("Text")]
    public string VideoFormatText
    {
      get
      {
        return mVideoFormatText;
      }
      // Counts the change and also raises its own event; the pixel, codec and S3D texts below only
      // count toward the combined VideoTextChanged.
      private set
      {
        if (mVideoFormatText != value)
        {
          mVideoFormatText = value;
          VideoTextModifiedCount++;
          OnVideoFormatTextChanged(EventArgs.Empty); 
        }
      }
    }

    String mVideoPixelText;

    [Category("Text")]
    public string VideoPixelText
    {
      get
      {
        return mVideoPixelText;
      }
      // No dedicated event; changes surface only through VideoTextChanged.
      private set
      {
        if (mVideoPixelText != value)
        {
          mVideoPixelText = value;
          VideoTextModifiedCount++;
        }
      }
    }

    String mVideoCodecText;

    [Category("Text")]
    public string VideoCodecText
    {
      get
      {
        return mVideoCodecText;
      }
      // No dedicated event; changes surface only through VideoTextChanged.
      private set
      {
        if (mVideoCodecText != value)
        {
          mVideoCodecText = value;
          VideoTextModifiedCount++;
        }
      }
    }


    String mVideoRateText;

    [Category("Text")]
    public string VideoRateText
    {
      get
      {
        return mVideoRateText;
      }
      // Counts toward VideoTextChanged and raises VideoRateTextChanged.
      private set
      {
        if (mVideoRateText != value)
        {
          mVideoRateText = value;
          VideoTextModifiedCount++;
          OnVideoRateTextChanged(EventArgs.Empty);
        }
      }
    }


    String mVideoS3DText;

    [Category("Text")]
    public string VideoS3DText
    {
      get
      {
        return mVideoS3DText;
      }
      // No dedicated event; "L/R" or empty, see UpdateTextProperties.
      private set
      {
        if (mVideoS3DText != value)
        {
          mVideoS3DText = value;
          VideoTextModifiedCount++;
        }
      }
    }

    String mMediaDurationText;

    [Category("Text")]
    public string MediaDurationText
    {
      get
      {
        return mMediaDurationText;
      }
      // Counts toward VideoTextChanged and raises MediaDurationTextChanged.
      private set
      {
        if (mMediaDurationText != value)
        {
          mMediaDurationText = value;
          VideoTextModifiedCount++;
          OnMediaDurationTextChanged(EventArgs.Empty);
        }
      }
    }

    String mVideoFieldOrderText;

    [Category("Text")]
    public string VideoFieldOrderText
    {
      get
      {
        return mVideoFieldOrderText;
      }
      // Counts toward VideoTextChanged and raises VideoFieldOrderTextChanged.
      private set
      {
        if (mVideoFieldOrderText != value)
        {
          mVideoFieldOrderText = value;
          VideoTextModifiedCount++;
          OnVideoFieldOrderTextChanged(EventArgs.Empty); 
        }
      }
    }

    string mMediaRangeText;

    [Category("Text")]
    public string MediaRangeText
    {
      // Reading while the texts are dirty rebuilds them first, so a read can raise text change
      // events; the rebuild is skipped while initializing or guarded.
      get
      {
        if (TextModified)
          UpdateTextProperties();

        return mMediaRangeText;
      }
      // Does not count toward VideoTextChanged; only MediaRangeTextChanged reports it.
      private set
      {
        if (mMediaRangeText != value)
        {
          mMediaRangeText = value;
          OnMediaRangeTextChanged(EventArgs.Empty); 
        }
      }
    }

    /// <summary>
    /// Formats the raw offset field, which may be Disabled; how that renders is up to
    /// SmpteTimeCodeTextFrom.
    /// </summary>
    [Browsable(false)]
    public string TimeOffsetText
    {
      get
      {
				return MedullaMedia.SmpteTimeCodeTextFrom(mMediaOffsetTimeCode, TimeCodeFormat);
      }
    }

    /// <summary>
    /// Audio texts are written only by UpdateTextProperties; each real change counts toward
    /// AudioTextChanged and raises no event of its own.
    /// </summary>
    string mAudioCodecText;

		[Category("Text")]
    public string AudioCodecText
    {
      get
      {
        return mAudioCodecText;
      }
      private set
      {
        if (mAudioCodecText != value)
        {
          mAudioCodecText = value;
          AudioTextModifiedCount++;
        }
      }
    }

    string mAudioFormatText;

    [Category("Text")]
    public string AudioFormatText
    {
      get
      {
        return mAudioFormatText;
      }
      private set
      {
        if (mAudioFormatText != value)
        {
          mAudioFormatText = value;
          AudioTextModifiedCount++;
        }
      }
    }

    string mAudioSampleRateText;

    [Category("Text")]
    public string AudioSampleRateText
    {
      get
      {
        return mAudioSampleRateText;
      }
      private set
      {
        if (mAudioSampleRateText != value)
        {
          mAudioSampleRateText = value;
          AudioTextModifiedCount++;
        }
      }
    }

    /// <summary>
    /// Read from the shared singleton on every use, so all components format time codes the same
    /// way and follow changes without a refresh.
    /// </summary>
    TimeCodeFormatType TimeCodeFormat
    {
      get
      {
        return MediaSingletonComponent.Singleton.TimeCodeFormat;
      }
    }

    #region [-]  methods

    /// <summary>
    /// Rounds to the frame grid and limits the value to the allowed range. In trimming mode the
    /// range is the whole media and the upper bound is the last frame; otherwise it is the cut
    /// range including the cut-out point. Min is applied before Max, so if the bounds cross, the
    /// lower bound wins. Example: trimming, 2700 frames, input frame 3000 gives 2699.
    /// </summary>
    public TimeCode ClipTimeCode(TimeCode tc)
    {
      TimeCode tcInEx = TimeCode.FromRound(Trimming ? MediaStartTimeCode : MediaCutInTimeCode, FrameDuration);
      TimeCode tcOutEx = TimeCode.FromRound(Trimming ? MediaEndTimeCode : MediaCutOutTimeCode, FrameDuration);
			TimeCode tc2 = TimeCode.FromRound(tc, FrameDuration);

      tc2.Value = Math.Min(Trimming ? tcOutEx.Value - tcOutEx.Step : tcOutEx.Value, tc2.Value);
      tc2.Value = Math.Max(tcInEx.Value, tc2.Value);

      return tc2;
    }

    /// <summary>
    /// Like ClipTimeCode but bounded by the clipped range (cut range, narrowed by marks when not
    /// trimming), with the upper bound one frame before the exclusive clipped end.
    /// </summary>
    public TimeCode WorkareaClipTimeCode(TimeCode tc)
    {
			TimeCode tcInEx = TimeCode.FromRound(ClippedInTimeCode, FrameDuration);
			TimeCode tcOutEx = TimeCode.FromRound(ClippedOutTimeCode, FrameDuration);
			TimeCode tc2 = TimeCode.FromRound(tc, FrameDuration);

      tc2.Value = Math.Min(tcOutEx.Value - tcOutEx.Step, tc2.Value);
      tc2.Value = Math.Max(tcInEx.Value, tc2.Value);

      return tc2;
    }


		/// <summary>
		/// Converts to the frame grid with FromRoundCeil, moves by the given number of frames and
		/// then bounds the result with ClipTimeCode; a negative step count moves backwards.
		/// </summary>
		public TimeCode SuccTimeCodeClipped(TimeCode tc, int steps)
    {
			TimeCode tc2 = TimeCode.FromRoundCeil(tc, FrameDuration);
      tc2.Value += (tc2.Step * steps);
      tc2 = ClipTimeCode(tc2);
      return tc2;
    }

		/// <summary>
		/// One frame forward, bounded; used by FrameForward and the *OutAtCurrent setters.
		/// </summary>
		public TimeCode SuccTimeCodeClipped(TimeCode tc)
    {
      return SuccTimeCodeClipped(tc, 1);
    }

    /// <summary>
    /// Same stepping as SuccTimeCodeClipped without any bounds, so the result can leave the media.
    /// </summary>
    public TimeCode SuccTimeCode(TimeCode tc, int steps)
    {
			TimeCode tc2 = TimeCode.FromRoundCeil(tc, FrameDuration);
      tc2.Value += (tc2.Step * steps);
      return tc2;
    }

		public TimeCode SuccTimeCode(TimeCode tc)
    {
      return SuccTimeCode(tc, 1);
    }

		/// <summary>
		/// One frame forward in relative time, held at the relative last frame; there is no lower
		/// bound.
		/// </summary>
		public TimeCode SuccRelativeTimeCodeClipped(TimeCode tc)
    {
			TimeCode tcRelativeEnd = TimeCode.FromRound(RelativeMediaEndTimeCode, FrameDuration);
			TimeCode tc2 = TimeCode.FromRoundCeil(tc, FrameDuration);
      tc2.Value = Math.Min(tcRelativeEnd.Value - tcRelativeEnd.Step, tc2.Value + tc2.Step);
      return tc2;
    }

    /// <summary>
    /// Rounds down to the frame grid, steps back one frame and bounds the result with ClipTimeCode.
    /// </summary>
    public TimeCode PredTimeCodeClipped(TimeCode tc)
    {
			TimeCode tc2 = TimeCode.FromRoundFloor(tc, FrameDuration);
      tc2.Value -= tc2.Step;
      tc2 = ClipTimeCode(tc2);
      return tc2;
    }

    /// <summary>
    /// One frame back in relative time, held at the relative start; there is no upper bound.
    /// </summary>
    public TimeCode PredRelativeTimeCodeClipped(TimeCode tc)
    {
			TimeCode tcRelativeStart = TimeCode.FromRound(RelativeMediaStartTimeCode, FrameDuration);
			TimeCode tc2 = TimeCode.FromRoundFloor(tc, FrameDuration);
      tc2.Value = Math.Max(tcRelativeStart.Value, tc2.Value - tc2.Step);
      return tc2;
    }

    /// <summary>
    /// One frame back after rounding down, without bounds.
    /// </summary>
    public TimeCode	PredTimeCode(TimeCode	tc)
		{
			TimeCode	tc2 = TimeCode.FromRoundFloor(tc, FrameDuration);
			tc2.Value -= tc2.Step;
			return	tc2;
		}

    /// <summary>
    /// Splits seconds into hours and minutes by integer division and keeps the fraction in the
    /// seconds part. For example, 3725.5 gives 1 hour, then 125.5 gives 2 minutes, leaving 5.5, so
    /// the text is "1h 2m 5.50s". Under a minute it shows three decimals with the localized seconds
    /// unit.
    /// </summary>
    public static string TimeText(double timeValue)
    {
      long hh = ((long)timeValue) / 3600;
      timeValue -= hh * 3600;

      long mm = ((long)timeValue) / 60;
      timeValue -= mm * 60;

      if (hh > 0)
        return String.Format("{0}h {1}m {2:0.00}s", hh, mm, timeValue);

      if (mm > 0)
        return String.Format("{0}m {1:0.00}s", mm, timeValue);

      return String.Format("{0:0.000} {1}", timeValue, Localize.Unit_ShortSeconds_48A297126460429D8765CEE88DBDDA13/*Sekunden*/);
    }

    /// <summary>
    /// Rebuilds all texts from the current media; skipped in the designer, while initializing or
    /// during a guarded update, in which case TextModified stays set and the next tick retries.
    /// </summary>
    private void UpdateTextProperties()
    {
      if (DesignMode || Initialized == false || DisableNotifyCount > 0)
        return;      
      
      // Cleared before the work so that a change raised by a text event handler can set it again
      // for the next tick.
      TextModified = false;

      VideoStreamInfo viInf = null;
      AudioStreamInfo auInf = null;
      if (Media != null)
      {
        viInf = this.Media.VideoStreamInf;
        auInf = this.Media.AudioStreamInf;

        // Media exists but its video info is not ready yet, so the flag is set again to retry on
        // the next timer tick.
        if (viInf == null)
          TextModified = true;
      }

			// Reset before the setters run, so the count covers only this pass.
			VideoTextModifiedCount = 0;
      // No video info: every video text, including the range text, is blanked, and each setter
      // counts and raises events only if its old text was not already empty.
      if (viInf == null)
      {
        VideoPixelText = "";
        VideoCodecText = "";
        VideoS3DText = "";
        VideoFormatText = "";
        VideoRateText = "";
        MediaDurationText = "";
        VideoFieldOrderText = "";
        MediaRangeText = "";
      }
      else
      {
        VideoPixelText = MedullaMedia.VideoFormatStaticText(viInf.MediaFormat);
        VideoCodecText = viInf.CodecName;
        VideoFormatText = String.Format("{0}x{1} : {2:0.000}", viInf.Size.Width, viInf.Size.Height, viInf.PixelAspectRatio.Rate);
        VideoRateText = String.Format("{0}{1:0.000} {2}", viInf.VariableRate ? "~" : "", viInf.FrameRate.Rate, Localize.Unit_ShortFps_230AB11961204AB98A3C794A47E61755 /*f/s*/);

        // Frame packing other than empty or the standard value is shown as the stereo marker,
        // anything else as no marker.
        if (viInf.FramePacking != Guid.Empty && viInf.FramePacking != MediaParam.FramePacking_Standard)
          VideoS3DText = "L/R";
        else
          VideoS3DText = "";

        // Duration text uses the stream's own duration, not MediaDurationTimeCode.
        MediaDurationText = TimeText(viInf.Duration.Time);

        if (viInf.Interlaced == false)
          VideoFieldOrderText = Localize.Status_ProgressiveVideo_CB5664A6E21A41CAAED27442F5E5CB3A /*PROGRESSIVE*/;
        else
          VideoFieldOrderText = viInf.TopFieldFirst ? Localize.Status_TopFieldFirst_06D3FEA5D7F24C57928B2C8F0CEA3B85 /*TOP-FIRST*/ : Localize.Status_BottomFieldFirst_2C24933BDAE1448BB684DC1000253C0C /*BOTTOM-FIRST*/;

        // Range text combines the relative clipped in and out points with the clipped length in
        // seconds, so it follows Trimming, marks and offset.
        MediaRangeText = String.Format("{0}: {1} {2} {3} : {4}", Localize.Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E/*Bereich*/,
                                                                 this.SmpteRelativeClippedInTimeCodeText,
                                                                 Localize.Status_RangeTo_4428D15E872441BD98C6464393C761F9/*Bis*/,
                                                                 SmpteRelativeClippedOutTimeCodeText,
                                                                 TimeText(ClippedOutTimeCode.Time - ClippedInTimeCode.Time));
      }

			// The audio group has its own counter, so audio and video changes are reported
			// separately.
			AudioTextModifiedCount = 0;
      if (auInf == null)
      {
        AudioCodecText = "";
        AudioFormatText = "";
        AudioSampleRateText = "";
      }
      else
      {
        AudioCodecText = auInf.CodecName;
        AudioFormatText = MedullaMedia.AudioFormatStaticText(auInf.MediaFormat);
        // Sample rate shown as a plain number followed by "Hz".
        AudioSampleRateText = String.Format("{0} {1}", auInf.SampleRate.ToDouble(), "Hz");
      }

      // The combined events fire at most once each, after all texts of the pass are set.
      if (VideoTextModifiedCount > 0)
        OnVideoTextChanged(EventArgs.Empty);
			if (AudioTextModifiedCount > 0)
				OnAudioTextChanged(EventArgs.Empty);
    }
        
		/// <summary>
		/// Pulls the media state into the component. With afterNewMedia the cut range and cursor
		/// are also fitted into the new media. Change events are raised explicitly at the end by
		/// comparing snapshots, so each fires at most once per pass.
		/// </summary>
		public void UpdateProperties(bool afterNewMedia)
    {
      if (DesignMode || Initialized == false || DisableNotifyCount > 0)
        return;

			try
			{
				bool mediaRangeChanged = false;

				// Raised so the property writes below raise no events of their own; the explicit
				// OnX calls later still fire because they ignore the counter, and any handler that
				// calls UpdateProperties during them returns early.
				DisableNotifyCount++;

				// Snapshot of the values that decide which events to raise after the update.
				TimeCode oldMediaDuration = this.MediaDurationTimeCode;
				TimeCode oldMediaTime = MediaTimeCode;
				TimeCode oldMediaOffset = this.MediaOffsetTimeCode;
				Rational oldFrameRate = this.FrameRate;
				bool oldOnline = this.Online;
				bool oldMultiSelect = this.MultiSelected;

				Online = this.Media != null;
        // Multi-selection needs a bin that allows it and more than one selected clip.
        MultiSelected = (MediaBin != null && MediaBin.MultiSelectEnabled && MediaBin.SelectedClips.Count > 1);

				// No media: reset to the default zero duration, zero cursor, NTSC rate and no
				// offset, and go offline.
				if (this.Media == null)
				{
					this.MediaDurationTimeCode = TimeCode.Ntsc2997Frame0;
					this.MediaTimeCode = TimeCode.Ntsc2997Frame0;
					this.FrameRate = Rational.RateNtsc2997;

					MediaOffsetTimeCode = TimeCode.Disabled;
					VideoStreamInf = null;
					this.Online = false;
          this.MultiSelected = false;
				}
				else
				{
					VideoStreamInfo fileInfo = this.Media.VideoStreamInf;
					// Media without video info yet: same defaults as no media, but Online stays
					// true.
					if (fileInfo == null)
					{
						this.MediaDurationTimeCode = TimeCode.Ntsc2997Frame0;
						this.MediaTimeCode = TimeCode.Ntsc2997Frame0;
						this.FrameRate = Rational.RateNtsc2997;

						MediaOffsetTimeCode = TimeCode.Disabled;
						VideoStreamInf = null;
					}
					else
					{
						VideoStreamInf = fileInfo;

						this.MediaDurationTimeCode = fileInfo.Duration;
						this.FrameRate = fileInfo.FrameRate;
            // Offset comes from the caret clip; without one it is Disabled, so relative times
            // start at zero.
            this.MediaOffsetTimeCode = (this.CaretClip != null) ? this.CaretClip.OffsetTimeCode : TimeCode.Disabled;

						// Fits the cut points into [start, end] of the new media. A disabled cut
						// point still counts as a range change, so listeners redraw the range
						// against the new length.
						if (afterNewMedia)
						{
							if (MediaCutInEnabled == false)
								mediaRangeChanged = true;
							else if (MediaCutInTimeCode < this.MediaStartTimeCode)
							{
								MediaCutInTimeCode = this.MediaStartTimeCode;
								mediaRangeChanged = true;
							}
							else if (MediaCutInTimeCode > this.MediaEndTimeCode)
							{
								MediaCutInTimeCode = this.MediaEndTimeCode;
								mediaRangeChanged = true;
							}

							if (MediaCutOutEnabled == false)
								mediaRangeChanged = true;
							else if (MediaCutOutTimeCode < this.MediaStartTimeCode)
							{
								MediaCutOutTimeCode = this.MediaStartTimeCode;
								mediaRangeChanged = true;
							}
							else if (MediaCutOutTimeCode > this.MediaEndTimeCode)
							{
								MediaCutOutTimeCode = this.MediaEndTimeCode;
								mediaRangeChanged = true;
							}

							// Re-rounds the cursor to the new frame rate, then limits it to the
							// media's last frame and start, and finally into the enabled cut
							// points. Example: 100 frames, cursor at 250, cut 20..80 gives 99 and
							// then 80.
							TimeCode tc = TimeCode.FromRoundSeconds(this.MediaTimeCode.Time, FrameDuration);

							if (tc > this.MediaLastTimeCode)
								tc = this.MediaLastTimeCode;
							if (tc < this.MediaStartTimeCode)
								tc = this.MediaStartTimeCode;

							if (MediaCutInEnabled && tc < MediaCutInTimeCode)
								tc = MediaCutInTimeCode;
							else if (MediaCutOutEnabled && tc > MediaCutOutTimeCode)
								tc = MediaCutOutTimeCode;

							MediaTimeCode = tc;
						}
					}
				}

				// Each comparison adds to MediaCount so one MediaChanged covers time, duration,
				// rate, offset and range changes together.
				if (oldMediaTime != this.MediaTimeCode)
				{
					MediaCount++;
					OnMediaTimeChanged(EventArgs.Empty);
				}

				if (TimeCode.ValueEquals(oldMediaDuration, this.MediaDurationTimeCode) == false)
				{
					MediaCount++;
					OnMediaDurationChanged(EventArgs.Empty);
				}

				if (oldFrameRate != FrameRate)
				{
					MediaCount++;
					OnFrameRateChanged(EventArgs.Empty);
				}

				if (oldMediaOffset != this.MediaOffsetTimeCode)
				{
					MediaCount++;
					OnOffsetTimeCodeChanged(EventArgs.Empty);
				}

				if (mediaRangeChanged)
				{
					MediaCount++;
					OnMediaRangeChanged(EventArgs.Empty);
				}

				// Also catches increments made before the call by the MediaService setter and the
				// service MediaChanged handler.
				if (MediaCount != LastMediaCount)
				{
					LastMediaCount = MediaCount;
					OnMediaChanged(EventArgs.Empty);
				}

				// Online and selection changes get their own events but do not count as media
				// changes.
				if (oldOnline != this.Online)
					OnOnlineChanged(EventArgs.Empty);

        if (oldMultiSelect != MultiSelected)
          OnMultiSelectedChanged(EventArgs.Empty);

				// Marks the texts dirty for new media or an online switch; the timer rebuilds them
				// on its next tick.
				if (afterNewMedia || MediaCount != LastMediaCount || oldOnline != this.Online)
					TextModified = true;
			}
			finally
			{
				// Restores the guard even if reading the media throws, so later updates are not
				// blocked.
				DisableNotifyCount--;
			}
    }

		public void UpdateProperties()
		{
			UpdateProperties(false);
		}

		/// <summary>
		/// Sets the cut range in one step. Enabled points are clamped to [start, end] when trim is
		/// set, and a reversed pair is swapped. If only one point is given and it crosses the
		/// stored opposite point, that point is moved onto it: a cut-in of 60 with a stored cut-out
		/// of 50 sets both to 60. Without useDisabledTC, disabled inputs keep the stored value;
		/// with it, they clear the point. The fields are written directly, and one
		/// MediaRangeChanged follows when no guarded update is running.
		/// </summary>
		public void SetCutInOut(TimeCode cutIn, TimeCode cutOut, bool trim, bool useDisabledTC)
		{
			bool changed = false;

			bool disableCutIn = TimeCode.IsDisabledOrInvalid(cutIn);
			bool disableCutOut = TimeCode.IsDisabledOrInvalid(cutOut);

			if (disableCutIn == false)
			{
				if (trim)
					cutIn = TimeCode.Clamp(cutIn, MediaStartTimeCode, MediaEndTimeCode);
			}

			if (disableCutOut == false)
			{
				if (trim)
					cutOut = TimeCode.Clamp(cutOut, MediaStartTimeCode, MediaEndTimeCode);
			}


			if (disableCutIn == false && disableCutOut == false)
			{
				if (cutIn > cutOut)
					TimeCode.Swap(ref cutIn, ref cutOut);
			}
			else if (disableCutIn == false && TimeCode.IsDisabledOrInvalid(mMediaCutOutTimeCode) == false && cutIn > mMediaCutOutTimeCode)
			{
        cutOut = cutIn;
        disableCutOut = false;
      }
			else if (disableCutOut == false && TimeCode.IsDisabledOrInvalid(mMediaCutInTimeCode) == false && mMediaCutInTimeCode > cutOut)
			{
        cutIn = cutOut;
        disableCutIn = false;
      }

			if (mMediaCutInTimeCode != cutIn || mMediaCutOutTimeCode != cutOut)
			{
				changed = true;

        DisableNotifyCount++;
				if (useDisabledTC || disableCutIn == false)
					mMediaCutInTimeCode = cutIn;
				if (useDisabledTC || disableCutOut == false)
					mMediaCutOutTimeCode = cutOut;
        DisableNotifyCount--;
			}

			// Inside CompactSetup the guard is raised, so the event is left to CompactSetup, which
			// raises it afterwards.
			if (changed && DisableNotifyCount == 0)
				OnMediaRangeChanged(EventArgs.Empty);
		}

    /// <summary>
    /// Converts relative time points to media-local time by subtracting the relative start;
    /// disabled points pass through unchanged so they keep their meaning.
    /// </summary>
    public void SetRelativeCutInOut(TimeCode cutIn, TimeCode cutOut, bool trim)
    {
      if (TimeCode.IsDisabledOrInvalid(cutIn) == false)
        cutIn -= RelativeMediaStartTimeCode;
      if (TimeCode.IsDisabledOrInvalid(cutOut) == false)
        cutOut -= RelativeMediaStartTimeCode;
                
      SetCutInOut(cutIn, cutOut, trim);
    }

    /// <summary>
    /// Disabled inputs keep the stored point.
    /// </summary>
    public void SetCutInOut(TimeCode cutIn, TimeCode cutOut, bool trim)
    {
      SetCutInOut(cutIn, cutOut, trim, false);
    }

    /// <summary>
    /// Clamps to the media by default.
    /// </summary>
    public void SetCutInOut(TimeCode cutIn, TimeCode cutOut)
		{
			SetCutInOut(cutIn, cutOut, true);
		}

    /// <summary>
    /// Relative cut points, clamped to the media by default.
    /// </summary>
    public void SetRelativeCutInOut(TimeCode cutIn, TimeCode cutOut)
    {
      SetRelativeCutInOut(cutIn, cutOut, true);
    }


    /// <summary>
    /// Same algorithm as SetCutInOut applied to the mark range, raising MarkRangeChanged instead.
    /// </summary>
    public void SetMarkInOut(TimeCode markIn, TimeCode markOut, bool trim, bool useDisabledTC)
		{
			bool changed = false;

			bool disableMarkIn = TimeCode.IsDisabledOrInvalid(markIn);
			bool disableMarkOut = TimeCode.IsDisabledOrInvalid(markOut);

			if (disableMarkIn == false)
			{
				if (trim)
					markIn = TimeCode.Clamp(markIn, MediaStartTimeCode, MediaEndTimeCode);
			}
			
			if (disableMarkOut == false)
			{
				if (trim)
					markOut = TimeCode.Clamp(markOut, MediaStartTimeCode, MediaEndTimeCode);
			}


			if (disableMarkIn == false && disableMarkOut == false)
			{
				if (markIn > markOut)
					TimeCode.Swap(ref markIn, ref markOut);
			}
			else if (disableMarkIn == false && TimeCode.IsDisabledOrInvalid(mMarkOutTimeCode) == false && markIn > mMarkOutTimeCode)
			{
        markOut = markIn;
        disableMarkOut = false;
      }
			else if (disableMarkOut == false && TimeCode.IsDisabledOrInvalid(mMarkInTimeCode) == false && mMarkInTimeCode > markOut)
			{
				markIn = markOut;
        disableMarkIn = false;
      }


			if (mMarkInTimeCode != markIn || mMarkOutTimeCode != markOut)
			{
				changed = true;

        DisableNotifyCount++;
				if (useDisabledTC || disableMarkIn == false)
					mMarkInTimeCode = markIn;
				if (useDisabledTC || disableMarkOut == false)
					mMarkOutTimeCode = markOut;
        DisableNotifyCount--;
			}

			if (changed && DisableNotifyCount == 0)
				OnMarkRangeChanged(EventArgs.Empty);
		}

    /// <summary>
    /// Disabled inputs keep the stored mark.
    /// </summary>
    public void SetMarkInOut(TimeCode markIn, TimeCode markOut, bool trim)
    {
      SetMarkInOut(markIn, markOut, trim, false);
    }

    /// <summary>
    /// Relative mark points converted to media-local time before being passed on; disabled points
    /// pass through.
    /// </summary>
    public void SetRelativeMarkInOut(TimeCode cutIn, TimeCode cutOut, bool trim)
    {
      if (TimeCode.IsDisabledOrInvalid(cutIn) == false)
        cutIn -= RelativeMediaStartTimeCode;
      if (TimeCode.IsDisabledOrInvalid(cutOut) == false)
        cutOut -= RelativeMediaStartTimeCode;

      SetMarkInOut(cutIn, cutOut, trim);
    }

    /// <summary>
    /// Clamps the marks to the media by default.
    /// </summary>
    public void SetMarkInOut(TimeCode markIn, TimeCode markOut)
		{
			SetMarkInOut(markIn, markOut, true);
		}

    /// <summary>
    /// Relative marks, clamped to the media by default.
    /// </summary>
    public void SetRelativeMarkInOut(TimeCode markIn, TimeCode markOut)
    {
      SetRelativeMarkInOut(markIn, markOut, true);
    }

    /// <summary>
    /// Sets the cut range in trimming mode, otherwise the mark range, both clamped to the media.
    /// </summary>
    public void SetInOut(TimeCode cutIn, TimeCode cutOut)
    {
      if (Trimming)
        SetCutInOut(cutIn, cutOut);
      else
        SetMarkInOut(cutIn, cutOut);
    }

    /// <summary>
    /// Restores a full state in one guarded pass: video info, offset, cut range and mark range,
    /// with the cursor held in [start, end]. useDisabledTC lets Disabled inputs clear stored
    /// points. After the guard is released, the four events are raised unconditionally, so
    /// listeners refresh once even if nothing differed.
    /// </summary>
    public void CompactSetup(VideoStreamInfo inf, TimeCode offsetTimeCode, TimeCode cutInTimeCode, TimeCode cutOutTimeCode, TimeCode markInTimeCode, TimeCode markOutTimeCode)
    {
      try
      {
        DisableNotifyCount++;

        VideoStreamInf = inf;
        MediaOffsetTimeCode = offsetTimeCode;

        if (MediaTimeCode > MediaEndTimeCode)
					MediaTimeCode = MediaEndTimeCode;
        if (MediaTimeCode < MediaStartTimeCode)
					MediaTimeCode = MediaStartTimeCode;

        SetCutInOut(cutInTimeCode, cutOutTimeCode, false, true);
        SetMarkInOut(markInTimeCode, markOutTimeCode, false, true);
      }
      finally
      {
        DisableNotifyCount--;
      }

      OnOffsetTimeCodeChanged(EventArgs.Empty);
      OnMediaRangeChanged(EventArgs.Empty);
      OnMarkRangeChanged(EventArgs.Empty);
      OnMediaTimeChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Passes the getter values, which replace disabled marks with media start and end, so the
    /// marks are clamped and reordered, and disabled marks become concrete values.
    /// </summary>
    public void CorrectMarkInOut()
		{
			SetMarkInOut(MarkInTimeCode, MarkOutTimeCode);
		}

    /// <summary>
    /// Only the cut-in is given; the cut-out stays unless the cursor lies past it, in which case
    /// both meet at the cursor.
    /// </summary>
    public void SetCutInAtCurrent()
    {
      SetCutInOut(MediaTimeCode, TimeCode.Disabled);
    }

    /// <summary>
    /// The cut-out is exclusive, so it is set one frame after the cursor to keep the cursor frame
    /// inside: a cursor at frame 40 gives a cut-out of 41.
    /// </summary>
    public void SetCutOutAtCurrent()
    {
      SetCutInOut(TimeCode.Disabled, SuccTimeCodeClipped(MediaTimeCode));
    }

    /// <summary>
    /// Mark-in at the cursor; the mark-out moves only if the cursor lies past it.
    /// </summary>
    public void SetMarkInAtCurrent()
    {
      SetMarkInOut(MediaTimeCode, TimeCode.Disabled);
    }

    /// <summary>
    /// Exclusive mark-out one frame after the cursor, bounded by ClipTimeCode.
    /// </summary>
    public void SetMarkOutAtCurrent()
    {
      SetMarkInOut(TimeCode.Disabled, SuccTimeCodeClipped(MediaTimeCode));
    }


    /// <summary>
    /// Sets the in point of the range chosen by Trimming at the cursor.
    /// </summary>
    public void SetInAtCurrent()
    {
      if (Trimming)
        SetCutInAtCurrent();
      else
        SetMarkInAtCurrent();
    }

    /// <summary>
    /// Sets the exclusive out point of the range chosen by Trimming after the cursor.
    /// </summary>
    public void SetOutAtCurrent()
    {
      if (Trimming)
        SetCutOutAtCurrent();
      else
        SetMarkOutAtCurrent();
    }

    /// <summary>
    /// Steps the cursor one frame, bounded by ClipTimeCode, so it stops at the last allowed frame.
    /// </summary>
    public void FrameForward()
    {
      MediaTimeCode = SuccTimeCodeClipped(MediaTimeCode);
    }

    /// <summary>
    /// Steps the cursor back one frame, bounded by ClipTimeCode.
    /// </summary>
    public void FrameBackward()
    {
      MediaTimeCode = PredTimeCodeClipped(MediaTimeCode);
    }

    /// <summary>
    /// Moves the cursor to the cut-in, rounded and bounded by ClipTimeCode.
    /// </summary>
    public void GotoCutIn()
    {
      if (MediaCutInTimeCode != TimeCode.Disabled)
        MediaTimeCode = ClipTimeCode(MediaCutInTimeCode);
    }

    /// <summary>
    /// Moves the cursor to the last frame before the exclusive cut-out.
    /// </summary>
    public void GotoCutOut()
    {
      if (MediaCutOutTimeCode != TimeCode.Disabled)
        MediaTimeCode = PredTimeCodeClipped(MediaCutOutTimeCode);
    }

    /// <summary>
    /// Moves the cursor to the mark-in, bounded by ClipTimeCode.
    /// </summary>
    public void GotoMarkIn()
    {
      if (MarkInTimeCode != TimeCode.Disabled)
        MediaTimeCode = ClipTimeCode(MarkInTimeCode);
    }

    /// <summary>
    /// Moves the cursor to the last frame before the exclusive mark-out.
    /// </summary>
    public void GotoMarkOut()
    {
      if (MarkOutTimeCode != TimeCode.Disabled)
        MediaTimeCode = PredTimeCodeClipped(MarkOutTimeCode);
    }

    /// <summary>
    /// Uses the raw fields so disabled ends impose no limit; the cursor moves only when it lies
    /// outside the cut range, to the cut-in or to the frame before the cut-out.
    /// </summary>
    public void GotoInnerCutRange()
    {
    	if (mMediaCutInTimeCode != TimeCode.Disabled && this.MediaTimeCode < mMediaCutInTimeCode)
    		MediaTimeCode = mMediaCutInTimeCode;
    	
    	if (mMediaCutOutTimeCode != TimeCode.Disabled)
    	{
    		TimeCode tc = PredTimeCodeClipped(mMediaCutOutTimeCode);
    		
    		if (this.MediaTimeCode > tc)
    			MediaTimeCode = tc;
    	}      
    }

    /// <summary>
    /// Jumps to the in point of the range chosen by Trimming.
    /// </summary>
    public void GotoIn()
    {
      if (Trimming)
        GotoCutIn();
      else
        GotoMarkIn();
    }

    /// <summary>
    /// Jumps to the last frame of the range chosen by Trimming.
    /// </summary>
    public void GotoOut()
    {
      if (Trimming)
        GotoCutOut();
      else
        GotoMarkOut();
    }   

    /// <summary>
    /// Loads stream info directly, without a media service; vi must not be null. Rate, range and
    /// online events are raised regardless of whether values changed or a guard is active, and the
    /// cursor reset raises MediaTimeChanged through its setter.
    /// </summary>
    public void SetVideoStreamInfo(VideoStreamInfo vi)
    {
      VideoStreamInf = vi;
      Online = true;
      MediaDurationTimeCode = vi.Duration;
      MediaTimeCode = TimeCode.Ntsc2997Frame0;
      FrameRate = vi.FrameRate;

      OnFrameRateChanged(EventArgs.Empty);
      OnMediaRangeChanged(EventArgs.Empty);
      OnOnlineChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Builds stream info for a composed video with square pixels. The frame rate is the duration's
    /// Scale over Step, so a step of 1001 at scale 30000 gives about 29.97 fps.
    /// </summary>
    public void SetComposeVideoStreamInfo(Size vidSize, TimeCode duration)
    {
      VideoStreamInfo inf = new VideoStreamInfo();
      inf.Duration = duration;
      inf.FrameRate = Rational.From(duration.Scale, duration.Step);
      inf.PixelAspectRatio = Rational.From(1, 1);
      inf.Size = vidSize;

      SetVideoStreamInfo(inf);
    }

    /// <summary>
    /// 1280x720 test stream whose duration, 2702700, is 2700 steps of 1001, that is 2700 frames at
    /// the rate the composed setup derives.
    /// </summary>
    public void SetTestVideoStreamInfo()
    {
      SetComposeVideoStreamInfo(new Size(1280, 720), TimeCode.From(2702700, 1001, 30000));
    }

    /// <summary>
    /// Saves only trimming mode and cursor time in seconds; cut and mark ranges are not part of
    /// these settings.
    /// </summary>
    public void SerializeSettings(MedullaSerialization writer)
    {
      using (ValueSetObject metasObject = writer.ObtainMetas())
      {
        ValueSet metas = metasObject;
        metas.SetBool(MediaParam.ID_Trimming, Trimming);
        metas.SetFLOAT64(MediaParam.ID_CursorTime, MediaTime);
      }
    }

    /// <summary>
    /// Each key is optional, and missing keys leave the current value. The cursor time is rounded
    /// with the current FrameDuration, so restoring before media is loaded rounds to the default
    /// NTSC rate.
    /// </summary>
    public void DeserializeSettings(MedullaSerialization reader)
    {
      using (ValueSetObject metasObject = reader.ObtainMetas())
      {
        ValueSet metas = metasObject;
        if (metas.ContainsBool(MediaParam.ID_Trimming))
          Trimming = metas.GetBool(MediaParam.ID_Trimming);
        if (metas.ContainsFLOAT64(MediaParam.ID_CursorTime))
          MediaTime = metas.GetFLOAT64(MediaParam.ID_CursorTime);
      }
    }

    /// <summary>
    /// Clears the flag before rebuilding; UpdateTextProperties sets it again when it has to skip or
    /// when video info is still missing, so the next tick retries.
    /// </summary>
    void textUpdateTimer_Tick(object sender, EventArgs e)
    {
      if (TextModified)
      {
        TextModified = false;
        UpdateTextProperties();
      }
    }
    #endregion
  }
}
