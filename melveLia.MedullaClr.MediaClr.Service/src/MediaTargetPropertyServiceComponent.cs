/*
 * Mirrors the VideoTimeBase and VideoRate target clip properties of a MediaProjectGearComponent as
 * two plain properties. ReadProperties pulls both values from ProjectGear and marks a property
 * Ambivalently when the gear returns anything other than exactly one value. It runs on linking and
 * on the gear's TargetClipPropertyChanged, and raises a single PropertyChanged when something
 * changed. ApplyProperties writes back only the defined values, and only when ModifiedCount has
 * moved since the last read or apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using melveLia.MedullaClr.MediaClr;
using Microsoft.Win32;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Service {

  public class MediaTargetPropertyServiceComponent : System.ComponentModel.Component, ISupportInitialize {

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Set by PrvDispose and never reset, so the gear is not read during or after disposal.
    /// </summary>
    private bool Disposing = false;

    /// <summary>
    /// Verhindert PropertyChanged und andere Seitenefekte.
    /// </summary>
    private int DisableNotifyCount = 0;

    private bool Initialized = true;

    
    public MediaTargetPropertyServiceComponent() {
      InitializeComponent();
    }

    public MediaTargetPropertyServiceComponent(System.ComponentModel.IContainer container) {
      container.Add(this);
      InitializeComponent();
    }

    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
    }

    #region Disposing
    /// <summary>
    /// Because Disposing is set first, nulling ProjectGear detaches its handler without a final
    /// ReadProperties.
    /// </summary>
    private void PrvDispose() {
      Disposing = true;
      this.ProjectGear = null;
      this.PropertyChanged = null;
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        PrvDispose();
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region ISupportInitialization Members

    public void BeginInit() {
      Initialized = false;
    }

    /// <summary>
    /// No read happens here, so a gear assigned during initialization is read only at its next
    /// TargetClipPropertyChanged or on an explicit ReadProperties call.
    /// </summary>
    public void EndInit() {
      Initialized = true;
    }
    #endregion

    #region PropertyChanged
    public event EventHandler PropertyChanged;

    public void OnPropertyChanged(EventArgs e) {
      if (PropertyChanged != null) {
        this.PropertyChanged(this, e);
      }
    }
    #endregion
   
    private MediaProjectGearComponent mProjectGear;

    /// <summary>
    /// Verbindet mit dem aktuellen Project.
    /// </summary>
    [Category("Linking")]
    public MediaProjectGearComponent ProjectGear {
      get {
        return mProjectGear;
      }
      set {
        // Moves the TargetClipPropertyChanged subscription to the new gear; the inequality check
        // prevents a double subscription.
        if (this.mProjectGear != value) {
          if (mProjectGear != null) {
            mProjectGear.TargetClipPropertyChanged -= new System.EventHandler(mProjectGear_TargetClipPropertyChanged);
          }

          mProjectGear = value;

          if (mProjectGear != null) {
            mProjectGear.TargetClipPropertyChanged += new System.EventHandler(mProjectGear_TargetClipPropertyChanged);
          }
          if (Initialized && DisableNotifyCount == 0 && !DesignMode && !Disposing) {
            this.ReadProperties();
          }
        }
      }
    }

    void mProjectGear_TargetClipPropertyChanged(object sender, EventArgs e) {
      // While ApplyProperties writes, DisableNotifyCount is non-zero, so a change event raised by
      // the gear during the write causes no re-read.
      if (Initialized && DisableNotifyCount == 0 && !DesignMode && !Disposing) {
        this.ReadProperties();
      }
    }


    private TargetClipTimeBaseMode mVideoTimeBase;

    /// <summary>
    /// Konfiguriert die gewünschte Timebase.
    /// </summary>
    [Category("Values")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TargetClipTimeBaseMode VideoTimeBase {
      get {
        return mVideoTimeBase;
      }
      set {
        // While the value is undefined, any assignment counts as a change, even an equal one; this
        // clears the flag and lets the next ApplyProperties write the value.
        if (mVideoTimeBase != value || VideoTimeBaseAmbivalently) {
          VideoTimeBaseAmbivalently = false;
          ModifiedCount++;
          mVideoTimeBase = value;
          if (Initialized && DisableNotifyCount == 0) {
            OnPropertyChanged(EventArgs.Empty);
          }
        }
      }
    }

    private bool mVideoTimeBaseAmbivalently = false;

    /// <summary>
    /// Indicates, if the time base is undefined
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool VideoTimeBaseAmbivalently {
      get {
        return mVideoTimeBaseAmbivalently;
      }
      private set {
        // Changing the flag also counts as a modification, so ApplyProperties notices when a
        // property becomes defined or undefined.
        if (mVideoTimeBaseAmbivalently != value) {
          ModifiedCount++;
          mVideoTimeBaseAmbivalently = value;
        }
      }
    }

  
    private Rational mVideoRate = Rational.RateNtsc2997;
    
    /// <summary>
    /// Konfiguriert die gewünschte Abspielgeschwindigkeit.
    /// </summary>
    [Category("Values")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Rational VideoRate {
      get {
        return mVideoRate;
      }
      set {
        // Same rule as VideoTimeBase: assigning a rate clears the undefined state.
        if (mVideoRate != value || VideoRateAmbivalently) {
          VideoRateAmbivalently = false;
          ModifiedCount++;
          mVideoRate = value;
          if (Initialized && DisableNotifyCount == 0) {
            OnPropertyChanged(EventArgs.Empty);
          }
        }
      }
    }

    private bool mVideoRateAmbivalently = false;

    /// <summary>
    /// Indicates, if the videorate is undefined
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool VideoRateAmbivalently {
      get {
        return mVideoRateAmbivalently;
      }
      private set {
        if (mVideoRateAmbivalently != value) {
          ModifiedCount++;
          mVideoRateAmbivalently = value;
        }
      }
    }


    /// <summary>
    /// ModifiedCount is increased on every Write / PropertyChanged
    /// </summary>
    int ModifiedCount = 0;
    /// <summary>
    /// Merkt sich den letzten ModifiedCount nach Anwendung der Properties.
    /// </summary>
    int LastApplyModifiedCount = 0;

    /// <summary>
    /// Compares ModifiedCount before and after the read instead of relying on setter events, which
    /// DisableNotifyCount silences, so one PropertyChanged covers both properties.
    /// </summary>
    public void ReadProperties() {
      int modifiedCount = ModifiedCount;
      try {
        DisableNotifyCount++;
        if (ProjectGear != null) {
          object[] o = ProjectGear.GetEditingTargetClipPropertyValue("VideoTimeBase");
          // An array of any length other than one, for example empty or two entries, marks the
          // time base undefined and keeps the previous value.
          VideoTimeBaseAmbivalently = o.Length != 1;
          if (!VideoTimeBaseAmbivalently) {
            VideoTimeBase = (TargetClipTimeBaseMode)o[0];
          }

          o = ProjectGear.GetEditingTargetClipPropertyValue("VideoRate");
          VideoRateAmbivalently = o.Length != 1;

          if (!VideoRateAmbivalently) {
            VideoRate = (Rational)o[0];
          }
        }
      } finally {
        DisableNotifyCount--;
      }
      // Values that were just read count as already applied, so an ApplyProperties call right
      // after a read writes nothing.
      LastApplyModifiedCount = ModifiedCount;

      if (modifiedCount != ModifiedCount && Initialized && DisableNotifyCount == 0) {
        OnPropertyChanged(EventArgs.Empty);
      }
    }
    

    /// <summary>
    /// Undefined properties are left out of the list, so this call does not overwrite them.
    /// </summary>
    public void ApplyProperties() {
      if (LastApplyModifiedCount != ModifiedCount) {

        try {
          DisableNotifyCount++;
          if (this.ProjectGear != null) {
            List<KeyValuePair<string, object>> l = new List<KeyValuePair<string, object>>();
            if (!VideoTimeBaseAmbivalently) {
              l.Add(new KeyValuePair<string, object>("VideoTimeBase", this.VideoTimeBase));
            }
            if (!VideoRateAmbivalently) {
              l.Add(new KeyValuePair<string, object>("VideoRate", this.VideoRate));
            }
            
            if (l.Count > 0) {
              ProjectGear.SetEditingTargetClipPropertyValues(l);
            }
          }
        } finally {
          DisableNotifyCount--;
        }

        LastApplyModifiedCount = ModifiedCount;
      }
      
    }
  }
}
