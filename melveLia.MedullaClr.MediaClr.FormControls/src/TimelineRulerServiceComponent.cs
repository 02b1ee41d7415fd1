/*
 * Keeps one or two time rulers and a scroll-and-zoom bar in step with a linked
 * MediaPropertyComponent and with the global time measure held by MediaSingletonComponent. Media,
 * scrollbar and source-ruler events feed into UpdateMetric, UpdateScroll and SyncDisplayMetric.
 * These derive a timeline scale, a scroll range in pixels and a visible start time, and push them
 * to Ruler and Slave1. DisableNotifyCount is raised around each update so that events caused by
 * these writes are ignored. Keyboard shortcuts arrive through AppKeysComponent and change the
 * zoom, the measure or the media position.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  public class TimelineRulerServiceComponent : Component, ISupportInitialize, IAppKeyCodeHandler
  {
    private IContainer components = null;
    /// <summary>
    /// Nesting depth of this component's own updates; the handlers do their work only while it is
    /// zero.
    /// </summary>
    private int DisableNotifyCount = 0;
    /// <summary>
    /// Set by MediaChanged so that the next MediaRangeChanged reapplies the zoom and centers once;
    /// it is then cleared.
    /// </summary>
    private bool MediaChangedWorkaround = false;
    /// <summary>
    /// True by default, so an instance built without BeginInit responds to events at once; it is
    /// false only between BeginInit and EndInit.
    /// </summary>
    private bool Initialized = true;
    private Keys mSuperAppKey = Keys.T;
    /// <summary>
    /// Raw zoom factor. In Auto measure, 1 shows the whole media duration across the ruler width.
    /// </summary>
    private double mTimelineScale = 1;

    public TimelineRulerServiceComponent()
    {
      InitializeComponent();
    }

    public TimelineRulerServiceComponent(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
    }

    #region Dispose

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        // Runs only when components is set, which InitializeComponent does in both constructors.
        PrvDispose();
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void PrvDispose()
    {
      // Assigning null through the setters detaches handlers from the media component, the
      // scrollbar and the source ruler, and unregisters from AppKeys; clearing the event fields
      // drops all subscribers.
      MediaSingletonComponent.Singleton.PropertyChanged -= new EventHandler(Singleton_PropertyChanged);
      MetricModeChanged = null;
      SnappingChanged = null;
      MediaProperty = null;
      RulerControl = null;
      TimeScrollbar = null;
      Ruler = null;
      Slave1 = null;
      SyncDisplayMetricsFrom = null;
      AppKeys = null;
    }
    #endregion

    #region ISupportInitialize

    public void BeginInit()
    {
      Initialized = false;
    }

    public void EndInit()
    {
      Initialized = true;
      // Only at run time is the shared singleton subscribed and the initial scale and pixel rate
      // pushed; in the designer neither happens.
      if (!DesignMode && !Medulla.IsInDesigner)
      {
        MediaSingletonComponent.Singleton.PropertyChanged += new EventHandler(Singleton_PropertyChanged);
        UpdateMetric();
        SyncDisplayMetric();
      }
    }
    #endregion

    private void Singleton_PropertyChanged(object sender, EventArgs e)
    {
      try
      {
        ++DisableNotifyCount;
        // Subscribers hear of every measure change, even one raised during this component's own
        // update.
        OnMetricModeChanged(EventArgs.Empty);
        // If the event arrives while this component is already inside an update, for example one
        // started by CoreSetMeasure, the count is above 1 and the measure is not applied again.
        if (DisableNotifyCount == 1)
        {
          CoreSetMeasure(MediaSingletonComponent.Singleton.TimeMeasure);
        }
      }
      finally
      {
        --DisableNotifyCount;
      }
    }

    #region Events

    public event EventHandler MetricModeChanged;
    public event EventHandler SnappingChanged;

    public void OnSnappingChanged(EventArgs e)
    {
      if (SnappingChanged != null)
        SnappingChanged(this, e);
    }

    public void OnMetricModeChanged(EventArgs e)
    {
      if (MetricModeChanged != null)
        MetricModeChanged(this, e);
    }
    #endregion

    #region Linking

    private ITimeRulerMetrics mRuler = null;

    [Category("Linking")]
    [Description("Ruler Control")]
    public ITimeRulerMetrics Ruler
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mRuler; }
      set
      {
        if (mRuler != value)
          mRuler = value;
      }
    }

    private ITimeRulerMetrics mSlave1 = null;

    [Category("Linking")]
    [Description("Optional")]
    public ITimeRulerMetrics Slave1
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mSlave1; }
      set
      {
        if (mSlave1 != value)
          mSlave1 = value;
      }
    }

    private ITimeRulerMetrics mSyncDisplayMetricsFrom = null;

    [Category("Linking")]
    [Description("Notify any metric change of this control")]
    public ITimeRulerMetrics SyncDisplayMetricsFrom
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mSyncDisplayMetricsFrom; }
      set
      {
        if (mSyncDisplayMetricsFrom != value)
        {
          if (mSyncDisplayMetricsFrom != null)
            mSyncDisplayMetricsFrom.DisplayMetricChanged -= new EventHandler(mSyncDisplayMetricsFrom_DisplayMetricChanged);

          mSyncDisplayMetricsFrom = value;

          if (mSyncDisplayMetricsFrom != null)
            mSyncDisplayMetricsFrom.DisplayMetricChanged += new EventHandler(mSyncDisplayMetricsFrom_DisplayMetricChanged);
        }
      }
    }

    private void mSyncDisplayMetricsFrom_DisplayMetricChanged(object sender, EventArgs e)
    {
      // The source ruler changed its display metric, so the scale is recomputed and its pixel rate
      // shared, unless init is in progress, this is the designer or an own update is running.
      if (Initialized && DisableNotifyCount == 0 && !DesignMode)
      {
        UpdateMetric();
        SyncDisplayMetric();
      }
    }

    private Control mRulerControl = null;

    [Category("Linking")]
    public Control RulerControl
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mRulerControl; }
      set
      {
        if (mRulerControl != value)
          mRulerControl = value;
      }
    }

    private IScrollAndZoomBar mTimeScrollbar = null;

    [Category("Linking")]
    public IScrollAndZoomBar TimeScrollbar
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mTimeScrollbar; }
      set
      {
        if (mTimeScrollbar != value)
        {
          if (mTimeScrollbar != null)
          {
            mTimeScrollbar.PositionChanged -= new EventHandler(mTimeScrollbar_PositionChanged);
            mTimeScrollbar.ZoomChanged -= new EventHandler<ZoomBarEventArgs>(mTimeScrollbar_ZoomChanged);
          }

          mTimeScrollbar = value;

          if (mTimeScrollbar != null)
          {
            mTimeScrollbar.PositionChanged += new EventHandler(mTimeScrollbar_PositionChanged);
            mTimeScrollbar.ZoomChanged += new EventHandler<ZoomBarEventArgs>(mTimeScrollbar_ZoomChanged);
          }
        }
      }
    }

    private void mTimeScrollbar_ZoomChanged(object sender, ZoomBarEventArgs e)
    {
      // The zoom bar reports a relative factor that PerformDeltaZoom multiplies into the current
      // zoom.
      if (Initialized && DisableNotifyCount == 0 && !DesignMode)
        PerformDeltaZoom(e.Zoom);
    }

    private void mTimeScrollbar_PositionChanged(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0 && !DesignMode)
        UpdateDisplayStartTimeFromScrollbar();
    }

    private MediaPropertyComponent mMediaProperty = null;

    [Category("Linking")]
    public MediaPropertyComponent MediaProperty
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mMediaProperty; }
      set
      {
        if (mMediaProperty != value)
        {
          if (mMediaProperty != null)
          {
            mMediaProperty.MediaTimeChanged -= new EventHandler(mMediaProperty_MediaTimeChanged);
            mMediaProperty.MediaRangeChanged -= new EventHandler(mMediaProperty_MediaRangeChanged);
            mMediaProperty.MarkRangeChanged -= new EventHandler(mMediaProperty_MediaRangeChanged);
            mMediaProperty.TrimmingChanged -= new EventHandler(mMediaProperty_TrimmingChanged);
            mMediaProperty.MediaChanged -= new EventHandler(mMediaProperty_MediaChanged);
          }

          mMediaProperty = value;

          if (mMediaProperty != null)
          {
            mMediaProperty.MediaTimeChanged += new EventHandler(mMediaProperty_MediaTimeChanged);
            mMediaProperty.MediaRangeChanged += new EventHandler(mMediaProperty_MediaRangeChanged);
            // MarkRangeChanged shares the MediaRangeChanged handler, so both kinds of change are
            // treated alike.
            mMediaProperty.MarkRangeChanged += new EventHandler(mMediaProperty_MediaRangeChanged);
            mMediaProperty.TrimmingChanged += new EventHandler(mMediaProperty_TrimmingChanged);
            mMediaProperty.MediaChanged += new EventHandler(mMediaProperty_MediaChanged);
          }
        }
      }
    }

    private void mMediaProperty_MediaChanged(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0)
        MediaChangedWorkaround = true;
    }

    private void mMediaProperty_TrimmingChanged(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0)
      {
        // PerformDeltaZoom(1) keeps the zoom but reapplies it to the range chosen by the new
        // trimming state and centers the view; UpdateScroll(true) then centers again.
        SyncDisplayMetric();
        PerformDeltaZoom(1);
        UpdateScroll(true);
      }
    }

    private void mMediaProperty_MediaRangeChanged(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0)
      {
        SyncDisplayMetric();
        if (MediaChangedWorkaround)
        {
          PerformDeltaZoom(1);
          MediaChangedWorkaround = false;
        }
        // Without centering, the view moves only when the current time has left it.
        UpdateScroll(false);
      }
    }

    private void mMediaProperty_MediaTimeChanged(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0)
        UpdateScroll(false);
    }

    private AppKeysComponent mAppKeys = null;

    [Category("Linking")]
    [DefaultValue(typeof(AppKeysComponent), "null")]
    public AppKeysComponent AppKeys
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mAppKeys; }
      set
      {
        if (mAppKeys != value)
        {
          if (mAppKeys != null)
            mAppKeys.UnregisterCtrlKeyHandler(this);

          mAppKeys = value;

          if (mAppKeys != null)
            mAppKeys.RegisterCtrlKeyHandler(this);
        }
      }
    }
    #endregion

    #region Params

    [Category("Config")]
    [DefaultValue(typeof(Keys), "T")]
    public Keys SuperAppKey
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mSuperAppKey; }
      set { mSuperAppKey = value; }
    }

    [Category("Param")]
    [DefaultValue(typeof(TimeMeasureType), "Auto")]
    public TimeMeasureType Measure
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return MediaSingletonComponent.Singleton.TimeMeasure; }
      // Measure is global: reads and writes go to MediaSingletonComponent, and a write also resets
      // this component's zoom to 1.
      set { CoreSetMeasure(value); }
    }

    private bool mSnapping = false;

    [Category("Param")]
    [DefaultValue(false)]
    public bool Snapping
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mSnapping; }
      set
      {
        if (mSnapping != value)
        {
          mSnapping = value;
          if (Initialized && DisableNotifyCount == 0)
            OnSnappingChanged(EventArgs.Empty);
        }
      }
    }
    #endregion

    #region Metrics

    /// <summary>
    /// The getter turns the stored zoom into the scale used by the rulers and the scrollbar, while
    /// the setter stores the raw zoom; a get after a set returns the same value only in Auto
    /// measure.
    /// </summary>
    private double TimelineScale
    {
      get
      {
        if (Measure == TimeMeasureType.Auto)
          return mTimelineScale;

        // Outside Auto, the scale depends on the source ruler's pixel rate and falls back to 1
        // without a source; Ruler must be set whenever a source is.
        ITimeRulerMetrics source = SyncDisplayMetricsFrom;
        if (source == null)
          return 1;

        double textWidth = Ruler.TimeCodeTextDisplayWidth;
        double pixelPerSecond = source.DisplayPixelPerSecound / source.NoniusScale;
        double scale = mTimelineScale / pixelPerSecond;
        // Example: textWidth 60 and a source rate of 200 px/s with NoniusScale 2 give 100 px/s. At
        // zoom 1, Seconds yields 0.6 and Minutes 0.01, and the default branch at 25 fps yields
        // 7.5.
        switch (Measure)
        {
          case TimeMeasureType.Seconds:
            scale *= textWidth;
            break;
          case TimeMeasureType.Minutes:
            scale *= textWidth / 60;
            break;
          case TimeMeasureType.Hours:
            scale *= textWidth / 3600;
            break;
          default:
            scale *= textWidth / 2 * MediaFrameRate;
            break;
        }
        return scale;
      }
      set
      {
        if (mTimelineScale != value)
          mTimelineScale = value;
      }
    }

    private double MediaDurationTime
    {
      get
      {
        // Offline or unlinked media counts as a one-second span starting at 0.
        if (MediaProperty == null || !MediaProperty.Online)
          return 1;
        // With trimming off, the cut-in/out range is used; with trimming on, the full media from
        // its start time code.
        if (!MediaProperty.Trimming)
          return MediaProperty.MediaCutInOutDuration;
        return MediaProperty.MediaDuration;
      }
    }

    private double MediaStartTime
    {
      get
      {
        if (MediaProperty == null || !MediaProperty.Online)
          return 0;
        if (!MediaProperty.Trimming)
          return MediaProperty.MediaCutInTime;
        return MediaProperty.MediaStartTimeCode.Time;
      }
    }

    private double MediaCurrentTime
    {
      get
      {
        // Only null is checked here, not Online.
        if (MediaProperty == null)
          return 0;
        return MediaProperty.MediaTime;
      }
    }

    private double MediaFrameRate
    {
      get
      {
        // Falls back to 30 fps when no online media is linked.
        if (MediaProperty == null || !MediaProperty.Online)
          return 30;
        return MediaProperty.FrameRate.ToDouble();
      }
    }

    private double ScrollbarTimeOffset
    {
      get
      {
        if (TimeScrollbar == null)
          return 0;
        // The scrollbar position is in pixels; multiplying by PixelToTimeFactor turns it into
        // seconds after MediaStartTime.
        return TimeScrollbar.Position * PixelToTimeFactor;
      }
    }

    private double PixelToTimeFactor
    {
      // The scroll range of ScrollbarRangeEnd pixels spans the whole duration: 120 s over 600 px
      // gives 0.2 s per pixel, and TimeToPixelFactor is its reciprocal.
      get { return MediaDurationTime / ScrollbarRangeEnd; }
    }

    private double TimeToPixelFactor
    {
      get { return ScrollbarRangeEnd / MediaDurationTime; }
    }

    private double ScrollbarRangeEnd
    {
      // Gives the zoomed width of the full timeline in pixels: scale 1.5 on a 400 px ruler gives
      // 600, of which the scrollbar's Content covers 400.
      get { return TimelineScale * RulerDisplayWidth; }
    }

    private int RulerDisplayWidth
    {
      get
      {
        if (RulerControl != null)
          return RulerControl.Width;
        // Fallback width used when no ruler control is linked.
        return 10;
      }
    }

    private void CoreSetMeasure(TimeMeasureType mode)
    {
      try
      {
        ++DisableNotifyCount;
        // The zoom returns to 1 before the measure changes, so the new unit starts at its base
        // scale.
        mTimelineScale = 1;
        MediaSingletonComponent.Singleton.TimeMeasure = mode;
        UpdateMetric();
      }
      finally
      {
        --DisableNotifyCount;
      }
    }

    /// <summary>
    /// An updateMode below 0 skips the scroll update; 0 only follows the current time, and above 0
    /// centers on it.
    /// </summary>
    private void UpdateMetric(int updateMode)
    {
      try
      {
        ++DisableNotifyCount;
        double scale = TimelineScale;
        if (TimeScrollbar != null)
        {
          // The scrollable pixel span is End minus Content, which UpdateScroll uses as the upper
          // bound for Position.
          TimeScrollbar.End = (long)ScrollbarRangeEnd;
          TimeScrollbar.Content = RulerDisplayWidth;
        }
        // Ruler and Slave1 receive the same scale so that they stay aligned.
        if (Ruler != null)
          Ruler.NoniusScale = scale;
        if (Slave1 != null)
          Slave1.NoniusScale = scale;
        if (updateMode >= 0)
          UpdateScroll(updateMode > 0);
      }
      finally
      {
        --DisableNotifyCount;
      }
    }

    private void UpdateMetric()
    {
      UpdateMetric(0);
    }

    /// <summary>
    /// Computes the visible window in media seconds and moves it so the current time is shown. It
    /// then converts the window start to a scrollbar pixel position and passes the start time on to
    /// the rulers.
    /// </summary>
    private void UpdateScroll(bool center)
    {
      try
      {
        ++DisableNotifyCount;
        double currentTime = MediaCurrentTime;
        double duration = MediaDurationTime;
        double startTime = MediaStartTime;
        double viewStart = startTime + ScrollbarTimeOffset;
        // The view covers duration divided by scale: 120 s at scale 2 shows 60 s.
        double viewLength = duration / TimelineScale;
        double viewEnd = viewStart + viewLength;

        if (duration <= 0)
        {
          if (TimeScrollbar != null)
            TimeScrollbar.Position = 0;
        }
        else if (TimeScrollbar != null)
        {
          if (center)
          {
            // Centering puts the current time in the middle: at 50 s with a 20 s view, the start
            // becomes 40.
            viewStart = currentTime - viewLength * 0.5;
          }
          else
          {
            bool moved = false;
            // A quarter of the view is kept between the current time and the edge it crossed.
            double margin = viewLength * 0.25;
            double clipIn = MediaProperty != null ? MediaProperty.ClippedInTimeCode.Time : 0;
            double clipOut = MediaProperty != null ? MediaProperty.ClippedOutTimeCode.Time : 0;
            double delta = 0;
            // The clip is half-open, so a time equal to clipOut counts as outside it.
            bool insideClip = currentTime >= clipIn && currentTime < clipOut;

            // With view 10..30 and current time 35, margin is 5 and delta is 35-20+5-10 = 10, so
            // the view becomes 20..40 and the time sits 5 s before the end. Leaving through the
            // start puts it 5 s after the new start.
            if (currentTime <= viewStart)
            {
              delta = currentTime - margin - viewStart;
              moved = true;
            }
            else if (currentTime >= viewEnd)
            {
              delta = currentTime - viewLength + margin - viewStart;
              moved = true;
            }

            if (moved)
            {
              // While the left or right mouse button is held, the jump is replaced by a 10-pixel
              // step in the same direction.
              if ((Control.MouseButtons & (MouseButtons.Left | MouseButtons.Right)) != MouseButtons.None)
                delta = Math.Sign(delta) * 10 * PixelToTimeFactor;
              viewStart += delta;
              viewEnd += delta;
              delta = 0;
            }

            // When the current time is inside the clip, the view is aligned to the clip. A clip of
            // 30..36 that fits in the view 20..40 is centered (delta 30-7-20 = 3, view 23..43).
            // Otherwise the view start moves to clipIn if clipIn lies after it, or else the view
            // end moves to clipOut.
            if (moved && insideClip)
            {
              if (clipIn >= viewStart && clipOut <= viewEnd)
              {
                delta = clipIn - (viewEnd - viewStart - (clipOut - clipIn)) / 2;
                delta -= viewStart;
              }
              else if (clipIn > viewStart)
              {
                delta = clipIn - viewStart;
              }
              else if (clipOut < viewEnd)
              {
                delta = clipOut - viewEnd;
              }
              viewStart += delta;
              viewEnd += delta;
            }
          }

          // The window start becomes a pixel offset clamped to 0..End-Content; when End is below
          // Content the result is 0.
          long position = (long)((viewStart - startTime) * TimeToPixelFactor);
          position = Math.Min(TimeScrollbar.End - TimeScrollbar.Content, position);
          position = Math.Max(0, position);
          // Differences of one pixel or less leave the position unchanged.
          if (Math.Abs(TimeScrollbar.Position - position) > 1)
            TimeScrollbar.Position = position;
        }
        // Runs after both branches, so the rulers get a start time even with zero duration or no
        // scrollbar.
        UpdateDisplayStartTimeFromScrollbar();
      }
      finally
      {
        --DisableNotifyCount;
      }
    }

    private void UpdateDisplayStartTimeFromScrollbar()
    {
      double displayStart = MediaStartTime + ScrollbarTimeOffset;
      if (Ruler != null)
        Ruler.DisplayStartTime = displayStart;
      if (Slave1 != null)
        Slave1.DisplayStartTime = displayStart;
    }

    private void SyncDisplayMetric()
    {
      ITimeRulerMetrics source = SyncDisplayMetricsFrom;
      if (source != null)
      {
        // Dividing by NoniusScale gives the source's unzoomed pixel rate, which is pushed to the
        // other rulers; the source itself is skipped so nothing is written back to it.
        double pixelPerSecond = source.DisplayPixelPerSecound / source.NoniusScale;
        if (Ruler != null && Ruler != source)
          Ruler.DisplayPixelPerSecound = pixelPerSecond;
        if (Slave1 != null && Slave1 != source)
          Slave1.DisplayPixelPerSecound = pixelPerSecond;
      }
    }
    #endregion

    #region Zoom

    private void PerformDeltaZoom(double zoom)
    {
      try
      {
        ++DisableNotifyCount;
        // The zoom is relative: 1 keeps the current zoom and 2 doubles it. In Auto, it never drops
        // below 1, the whole duration.
        double scale = zoom * mTimelineScale;
        if (Measure == TimeMeasureType.Auto)
          scale = Math.Max(1, scale);
        TimelineScale = scale;
        if (TimeScrollbar != null)
          TimeScrollbar.End = (long)ScrollbarRangeEnd;
        UpdateMetric(1);
      }
      finally
      {
        --DisableNotifyCount;
      }
    }

    /// <summary>
    /// Outside Auto, a zoom below 1 moves Measure one enum step up with zoom 15, unless it is
    /// already Hours, and a zoom of 15 or more moves it one step down with zoom 1. The Measure
    /// setter runs CoreSetMeasure, and the stored zoom is then at least 1.
    /// </summary>
    private void InternalApplyZoom(double Scale)
    {
      if (Measure != TimeMeasureType.Auto)
      {
        if (Scale < 1)
        {
          if (Measure < TimeMeasureType.Hours)
          {
            Measure = Measure + 1;
            Scale = 15;
          }
        }
        else if (Scale >= 15 && Measure > TimeMeasureType.Auto)
        {
          Measure = Measure - 1;
          Scale = 1;
        }
      }
      TimelineScale = Math.Max(1, Scale);
    }

    private void IncZoom(int dir)
    {
      // Each step multiplies or divides by 1.5. From 1, zooming in gives 1.5 and zooming out
      // 0.667, which InternalApplyZoom either raises to 1 or turns into a measure change; a dir of
      // 0 reapplies the current zoom.
      double scale = mTimelineScale;
      if (dir > 0)
        scale *= 1.5;
      else if (dir < 0)
        scale /= 1.5;
      InternalApplyZoom(scale);
      UpdateMetric(1);
    }

    public void ResetZoom()
    {
      // Nothing is refreshed when the zoom is already 1.
      if (mTimelineScale != 1)
      {
        TimelineScale = 1;
        UpdateMetric(1);
      }
    }

    public void ZoomIn()
    {
      IncZoom(1);
    }

    public void ZoomOut()
    {
      IncZoom(-1);
    }
    #endregion

    #region Keys

    public void OnKeyCode(AppKeyCodeEventArgs args)
    {
      // Keys are handled only in the group named by SuperAppKey. Measure keys are tried first, and
      // the zoom and navigation keys only if none of them matched.
      if (args.SuperGroup == SuperAppKey)
      {
        if (PerformStaticShortKey(args.Code) || PerformShortKey(args.Code))
          args.Handled = true;
      }
    }

    private bool PerformShortKey(Keys code)
    {
      bool handled = false;
      switch (code)
      {
        case Keys.V:
        case Keys.Oemplus:
          ZoomIn();
          handled = true;
          break;
        case Keys.J:
        case Keys.OemMinus:
          ZoomOut();
          handled = true;
          break;
        case Keys.Left:
          FrameBackward();
          handled = true;
          break;
        case Keys.Right:
          FrameForward();
          handled = true;
          break;
        case Keys.Home:
          GoToIn();
          handled = true;
          break;
        case Keys.End:
          GoToOut();
          handled = true;
          break;
      }
      return handled;
    }

    /// <summary>
    /// Digits 0 to 4 set the global measure: 0 selects Auto, and 1 to 4 select Frames, Seconds,
    /// Minutes and Hours.
    /// </summary>
    private static bool PerformStaticShortKey(Keys code)
    {
      bool handled = false;
      TimeMeasureType measure = TimeMeasureType.Auto;
      switch (code)
      {
        case Keys.D0:
          // When the measure is already Auto, it is first set to Seconds, so the final assignment
          // always changes the value.
          if (MediaSingletonComponent.Singleton.TimeMeasure == TimeMeasureType.Auto)
            MediaSingletonComponent.Singleton.TimeMeasure = TimeMeasureType.Seconds;
          MediaSingletonComponent.Singleton.TimeMeasure = TimeMeasureType.Auto;
          handled = true;
          break;
        case Keys.D1:
          measure = TimeMeasureType.Frames;
          handled = true;
          break;
        case Keys.D2:
          measure = TimeMeasureType.Seconds;
          handled = true;
          break;
        case Keys.D3:
          measure = TimeMeasureType.Minutes;
          handled = true;
          break;
        case Keys.D4:
          measure = TimeMeasureType.Hours;
          handled = true;
          break;
      }
      if (measure != TimeMeasureType.Auto)
      {
        // Passing through Auto makes the final assignment a change even when the chosen measure
        // was already set.
        MediaSingletonComponent.Singleton.TimeMeasure = TimeMeasureType.Auto;
        MediaSingletonComponent.Singleton.TimeMeasure = measure;
      }
      return handled;
    }

    public static bool PerformKeyDown(KeyEventArgs e)
    {
      // Needs the Control modifier and reaches only the measure keys; it also returns true if an
      // earlier handler already marked the event handled.
      if (e.Control && !e.Handled && PerformStaticShortKey(e.KeyCode))
        e.Handled = true;
      return e.Handled;
    }
    #endregion

    #region Navigation

    /// <summary>
    /// Navigation is delegated to the linked media and does nothing when none is linked.
    /// </summary>
    public void FrameForward()
    {
      if (MediaProperty != null)
        MediaProperty.FrameForward();
    }

    public void FrameBackward()
    {
      if (MediaProperty != null)
        MediaProperty.FrameBackward();
    }

    public void GoToIn()
    {
      if (MediaProperty != null)
        MediaProperty.GotoIn();
    }

    public void GoToOut()
    {
      if (MediaProperty != null)
        MediaProperty.GotoOut();
    }
    #endregion

    #region Component Designer generated code
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
