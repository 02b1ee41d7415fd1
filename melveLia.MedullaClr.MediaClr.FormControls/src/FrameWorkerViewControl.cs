/*
 * Combines an inner FrameViewControl with a frame worker so that frames shown by another view are
 * processed and the results displayed here. When TriggerFrameView shows a new frame, when the
 * inner view resizes, or when the control becomes visible again, PushFrame starts the worker,
 * writes the view size and caller settings into the worker's settings, raises BeginFrameProcessing
 * and hands the frame over. When the worker reports completion through finishCommand, the last
 * processed frame is taken, FinishFrameProcessing is raised and the frame is shown. A timer polls
 * visibility every 800 ms. Several style properties forward to the inner view.
 */
#region Usings
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
#endregion

namespace melveLia.MedullaClr.MediaClr.FormControls
{
public partial class FrameWorkerViewControl : UserControl, ISupportInitialize
	{

    /// <summary>
    /// Set once the control is found not to be visible. It does not block PushFrame; it only
    /// records that a redraw is due when the control is visible again.
    /// </summary>
    private bool UnvisibleState;

    #region Constructor
    public FrameWorkerViewControl()
    {
      InitializeComponent(); // init 
    }
    #endregion

    #region Dispose
    /// <summary>
    /// Called from Dispose(true): stops the worker, unhooks the trigger view through its setter and
    /// drops all subscribers of the three events.
    /// </summary>
    void PrvDispose()
    {
      if(mediaFrameWorker != null)
        mediaFrameWorker.Stop();
      TriggerFrameView = null;
      mUpdateSettings = null;
      mBeginFrameProcessing = null;
      mFinishFrameProcessing = null;
    }
    #endregion

    #region ISupportInitialize
    /// <summary>
    /// False only between BeginInit and EndInit; frame pushing and result display are skipped in
    /// that window.
    /// </summary>
    private bool Initialized = true;
    void ISupportInitialize.BeginInit()
    {
      Initialized = false;
    }

    void ISupportInitialize.EndInit()
    {
      Initialized = true;
    }
    #endregion

    #region UpdateSettings
    EventHandler mUpdateSettings;

    [Description("Called for each Frame before processing.")]
    [Category("Actions")]
    public event EventHandler UpdateSettings
    { 
      add 
      {
        // Adding and removing subscribers happens under a lock on this control; the same pattern
        // is used for the other two events.
        lock(this)
          mUpdateSettings += value;
      } 
      remove
      {
        lock(this)
          mUpdateSettings -= value;
      }
    }

    /// <summary>
    /// Raised from InternalUpdateSettings after the frame size has been written, so handlers can
    /// add their own values to Settings before the frame is pushed.
    /// </summary>
    public void OnUpdateSettings(EventArgs e)
    {
      if(mUpdateSettings != null)
        mUpdateSettings(this, e);
    }
    #endregion

    #region BeginFrameProcessing
    EventHandler mBeginFrameProcessing;

    [Description("The frame processing is to be started.")]
    [Category("Actions")]
    public event EventHandler BeginFrameProcessing
    { 
      add 
      {
        lock(this)
          mBeginFrameProcessing += value;
      } 
      remove
      {
        lock(this)
          mBeginFrameProcessing -= value;
      }
    }

    /// <summary>
    /// Raised for each non-null frame after the settings update and just before the frame is handed
    /// to the worker.
    /// </summary>
    public void OnBeginFrameProcessing(EventArgs e)
    {
      if(mBeginFrameProcessing != null)
        mBeginFrameProcessing(this, e);
    }
    #endregion

    #region FinishFrameProcessing
    EventHandler mFinishFrameProcessing;


    [Description("After a frame has been processed.")]
    [Category("Actions")]
    public event EventHandler FinishFrameProcessing
    { 
      add 
      {
        lock(this)
          mFinishFrameProcessing += value;
      } 
      remove
      {
        lock(this)
          mFinishFrameProcessing -= value;
      }
    }

    /// <summary>
    /// Raised from finishCommand_Command only when a processed frame was obtained, just before it
    /// is displayed.
    /// </summary>
    public void OnFinishFrameProcessing(EventArgs e)
    {
      if(mFinishFrameProcessing != null)
        mFinishFrameProcessing(this, e);
    }
    #endregion


    #region TriggerFrameView
    FrameViewControl mTriggerFrameView;

    [Category("Linking")]
    [DefaultValue(typeof(FrameViewControl), "null")]
    public FrameViewControl TriggerFrameView
    {
      [DebuggerStepThrough]
      get {return mTriggerFrameView;}
      set
      {
        // Unsubscribes from the previous view before storing the new one, so only one trigger view
        // feeds this control at a time.
        if(mTriggerFrameView != value)
        {
          if(TriggerFrameView != null)
            TriggerFrameView.DisplayFrameChanged -= TriggerFrameView_DisplayFrameChanged;
          mTriggerFrameView = value;
          if(TriggerFrameView != null)
            TriggerFrameView.DisplayFrameChanged += TriggerFrameView_DisplayFrameChanged;
        }
      }
    }

    void TriggerFrameView_DisplayFrameChanged(object sender, FrameViewControl.DisplayFrameEventArgs e)
    {
      if(Initialized && !this.DesignMode)
      {
        PushFrame(e.Frame, e.TC);
      }
    }
    #endregion

    #region FrameView
    [Browsable(false)]
    public FrameViewControl InnerFrameView
    {
      [DebuggerStepThrough]
      get {return frameView;}
    }
    #endregion

    #region PerformerClsid
    [DefaultValue(typeof(Guid), "476088FA-9E63-4627-A60B-93426AAC4B95")]
    [Category("Conf")]
    public Guid PerformerClsid
    {
      // Guid.Empty stands for a missing worker.
      [DebuggerStepThrough]
      get {return mediaFrameWorker != null ? mediaFrameWorker.PerformerClsid : Guid.Empty;}
      set 
      {
        if(mediaFrameWorker!=null) 
          mediaFrameWorker.PerformerClsid = value;
      }
    }
    #endregion

    #region MaxPendings
    [Category("Conf")]
    [DefaultValue(0)]
    public int MaxPendings
    {
      // Returns -1 when there is no worker; the designer sets the worker's value to 0.
      [DebuggerStepThrough]
      get {return mediaFrameWorker != null ? mediaFrameWorker.MaxPendings : -1;}
      set 
      {
        if(mediaFrameWorker != null) 
          mediaFrameWorker.MaxPendings = value;            
      }
    }
    #endregion

    #region Settings
    /// <summary>
    /// Same object that InternalUpdateSettings writes the frame size into; it is null when there is
    /// no worker.
    /// </summary>
    [Browsable(false)]
    public ComObject Settings
    {
      [DebuggerStepThrough]
      get
      {
        if(mediaFrameWorker != null)
        {
          return mediaFrameWorker.Settings;
        }
        else
        {
          return null;
        }
      }
    }
    #endregion

    #region Started
    [Browsable(false)]
    bool Started
    {
      get
      {
        return mediaFrameWorker != null && mediaFrameWorker.Started;
      }
    }
    #endregion

    #region IsControlReallyVisible
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool IsControlReallyVisible
    {
      // Read by the Load handler and the visibility timer to decide whether a redraw is due.
      [DebuggerStepThrough]
      get { return frameView != null && frameView.IsControlReallyVisible; }
    }
    #endregion


    #region BackColor
    /// <summary>
    /// Hides the inherited BackColor and stores the color on the inner view, which fills the whole
    /// control because it is docked to Fill.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(typeof(Color), "64;64;64")]
    [Category("Style")]
    public new Color BackColor        
    {
      [DebuggerStepThrough]
      get {return frameView.BackColor;}
      set 
      {frameView.BackColor = value;}
    }
    #endregion

    #region EmptyBackgroundForeColor
    [Category("Style")]
    [DefaultValue(typeof(Color), "Gray")]
    public Color EmptyBackgroundForeColor        
    {
      [DebuggerStepThrough]
      get {return frameView.EmptyBackgroundForeColor;}
      set 
      {frameView.EmptyBackgroundForeColor = value;}
    }
    #endregion


    #region EmptyBackgroundColor
    [DefaultValue(typeof(Color), "Black")]
    [Category("Style")]
    public Color EmptyBackgroundColor        
    {
      [DebuggerStepThrough]
      get {return frameView.EmptyBackgroundColor;}
      set 
      {frameView.EmptyBackgroundColor = value;}
    }
    #endregion


    #region BorderStyle
    [Browsable(true)]
    [DefaultValue(typeof(BorderStyle), "None")]
    [Category("Style")]
    public BorderStyle BorderStyle        
    {
      [DebuggerStepThrough]
      get {return frameView.BorderStyle;}
      set 
      {frameView.BorderStyle = value;}
    }
    #endregion


    #region UpdateDisplayFrame
    /// <summary>
    /// Re-pushes the trigger view's current frame so it is processed again, for example after a
    /// resize; it does nothing when no trigger view is linked.
    /// </summary>
    public void UpdateDisplayFrame()
    {
      if(TriggerFrameView != null)
				PushFrame(TriggerFrameView.DisplayFrame, TriggerFrameView.CurrentTC);
    }
    #endregion


    #region DisplayText
    public void DisplayText(string text)
    {
      frameView.DisplayExtraText(text);
    }
		#endregion


		#region ClearDisplayText
		public void ClearDisplayText()
    {
      frameView.ClearDisplayText();
    }
    #endregion


    #region PushFrame
    /// <summary>
    /// A null frame clears the display and returns without starting the worker. Otherwise the steps
    /// run in a fixed order: start the worker, write settings and raise UpdateSettings, raise
    /// BeginFrameProcessing, then push the frame.
    /// </summary>
    private void PushFrame(ISuperVidFrame frame, TimeCode tc)
    {
      if(Initialized && !this.DesignMode)
			{
        if(frame == null)
        {
          frameView.DisplayFrame = null;
          return;
        }

        mediaFrameWorker.Start();
        InternalUpdateSettings();
        OnBeginFrameProcessing(EventArgs.Empty);
        mediaFrameWorker.PushSource(frame);
      }
    }
    #endregion


    #region InternalUpdateSettings
    /// <summary>
    /// Throws when the worker has no settings object. The inner view's current size is written as
    /// the video frame size on every push, so a resize takes effect with the next frame.
    /// </summary>
    void InternalUpdateSettings()
    {
      ComObject WorkerSettings = mediaFrameWorker.Settings;

      if(WorkerSettings == null)
        throw new NullReferenceException("WorkerSettings");

      MedullaMedia.WriteVideoFrameSizeProperty(WorkerSettings, frameView.Size);

      OnUpdateSettings(EventArgs.Empty);
    }
    #endregion


    #region EnterUnvisibleState
    void EnterUnvisibleState()
    {
      if(!UnvisibleState)
      {
        UnvisibleState = true;
      }
    }
    #endregion


    #region LeaveUnvisibleState
    /// <summary>
    /// The redraw runs only on the change from hidden to visible, so timer ticks while the control
    /// stays visible do not repush frames.
    /// </summary>
    void LeaveUnvisibleState(
      bool needRedraw)
    {
      if(UnvisibleState)
      {
        UnvisibleState = false;
        if(needRedraw)
          UpdateDisplayFrame();
      }
    }
    #endregion


    #region FrameWorkerViewControl_Load

    /// <summary>
    /// Polling runs only at run time. Marking a control that starts hidden ensures that the first
    /// tick on which it is visible causes a redraw.
    /// </summary>
    private void FrameWorkerViewControl_Load(object sender, EventArgs e)
    {
      if(!this.DesignMode && !Medulla.IsInDesigner)
      {
        visibleCheckTimer.Start();
        if(!IsControlReallyVisible)
          EnterUnvisibleState();
      }
    }


    #endregion

    #region finishCommand_Command
    /// <summary>
    /// Raised by the worker's finish command. TryPopLastSuperVidFrame returning null means no
    /// result is ready; then nothing is raised and the display is left as it was.
    /// </summary>
    private void finishCommand_Command(object sender, MedullaCommandComponentClr.CommandEventArgs e)
    {
      if(Initialized)
      {
        ISuperVidFrame frame = mediaFrameWorker.TryPopLastSuperVidFrame();

        if(frame != null)
        {
          OnFinishFrameProcessing(EventArgs.Empty);
          frameView.DisplayFrame = frame;
        }
      }
    }
    #endregion

    #region visibleCheckTimer_Tick
    private void visibleCheckTimer_Tick(object sender, EventArgs e)
    {
      if(IsControlReallyVisible)
        LeaveUnvisibleState(true);
      else
        EnterUnvisibleState();
    }
    #endregion

    #region frameView_SizeChanged
    /// <summary>
    /// A new size needs a new frame, so the current trigger frame is pushed again and processed
    /// with the updated size.
    /// </summary>
    private void frameView_SizeChanged(object sender, EventArgs e)
    {
      if(Initialized && !this.DesignMode && !Medulla.IsInDesigner)
      {
        UpdateDisplayFrame();
      }
    }
		#endregion
	}
}
