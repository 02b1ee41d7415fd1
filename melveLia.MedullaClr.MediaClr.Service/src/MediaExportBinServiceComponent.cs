/*
 * Links this component to a source and a target MediaBinComponent, and keeps a per-clip record
 * that decides whether a clip must be transcoded again. Changes to SourceMediaBin, to
 * SourceClipsLinkedTo or to the bin's clips re-derive SourceClips and RootSourceClips, while
 * TargetMediaBin sets TargetClips; the matching change events are skipped during
 * BeginInit/EndInit, after disposal and in design mode. Identity setters store keyed byte
 * fingerprints in MediaExportBinSummary and raise TranscodeRequiredChanged. TranscodeFinished
 * snapshots the fingerprints and cut data, and TranscodeRequired compares the current values
 * against that snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace melveLia.MedullaClr.MediaClr.Service {
  /// <summary>
  /// Kapselt MediaBinComponent um zusätzliche Eigenschaften für den Bin-Export
  /// </summary>
  public class MediaExportBinServiceComponent : System.ComponentModel.Component, ISupportInitialize, IMediaExportClipRequest {

    /// <summary>
    /// True outside a BeginInit/EndInit pair; while false, setters only store values, and EndInit
    /// performs the relinking they skipped.
    /// </summary>
    private bool Initialized = true;

    /// <summary>
    /// Set by PrvDispose and never reset, so after disposal the setters no longer relink or raise
    /// change events.
    /// </summary>
    private bool PrvDisposing = false;

    /// <summary>
    /// Holds the per-clip records and the global identity; it is created with the component and is
    /// not reassigned in this class.
    /// </summary>
    private MediaExportBinSummary Summary = new MediaExportBinSummary(); 

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Chooses which collection of SourceMediaBin becomes SourceClips; for every value except None,
    /// RootSourceClips is the bin's full BinClips.
    /// </summary>
    public enum BinClipsLinking {
      None,
      BinClips,
      SelectedClips,
      CaretClip
    }

    /// <summary>
    /// Matches the DefaultValue attribute on SourceClipsLinkedTo, so the designer writes this
    /// property only when it differs.
    /// </summary>
    private BinClipsLinking mSourceClipsLinkedTo = BinClipsLinking.SelectedClips;

    public MediaExportBinServiceComponent() {
      InitializeComponent();
    }

    /// <summary>
    /// Adding itself to the container means disposing the container also disposes this component.
    /// </summary>
    public MediaExportBinServiceComponent(System.ComponentModel.IContainer container) {
      container.Add(this);
      InitializeComponent();
    }

    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
    }


    #region Destroying
    /// <summary>
    /// PrvDisposing is set first, so the null assignments below neither relink nor notify; nulling
    /// SourceMediaBin and RootSourceClips also detaches their event handlers.
    /// </summary>
    private void PrvDispose() {
      PrvDisposing = true;
      this.SourceClipsChanged = null;
      this.TargetClipsChanged = null;
      this.RootSourceClips = null;
      this.SourceMediaBin = null;
      this.TargetMediaBin = null;
      this.SourceClips = null;
      this.TargetClips = null;
    }

    /// <summary>
    /// Releases links and subscriptions without calling Component.Dispose.
    /// </summary>
    public void ObjectDispose() {
      PrvDispose();
    }

    /// <summary>
    /// components is created in InitializeComponent, so an explicit Dispose runs PrvDispose, while
    /// the finalizer path (disposing false) only reaches the base class.
    /// </summary>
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
    /// Initialized is set before relinking so the SourceClips and TargetClips setters raise their
    /// events during this call.
    /// </summary>
    public void EndInit() {
      Initialized = true;
      if (!DesignMode) {
        UpdateSourceClipsLinking();
        UpdateTargetClipsLinking();
      }
    }
    #endregion

    #region Events
    // Für SourceClips
    [Description("Property 'SourceClips' changed")]
    public event EventHandler SourceClipsChanged;
    [Description("Property 'TargetClips' changed")]
    public event EventHandler TargetClipsChanged;

    [Description("The method result TranscodeRequired() has changed. U.U. müssen Clips jetzt neu berechnet werden.")]
    public event EventHandler TranscodeRequiredChanged;

    /// <summary>
    /// Raised by identity changes and by the Modifiled event of RootSourceClips, so listeners can
    /// re-query TranscodeRequired.
    /// </summary>
    public void OnTranscodeRequiredChanged(EventArgs e) {
      if (TranscodeRequiredChanged != null) {
        this.TranscodeRequiredChanged(this, e);
      }
    }


    public void OnTargetClipsChanged(EventArgs e) {
      if (TargetClipsChanged != null) {
        this.TargetClipsChanged(this, e);
      }
    }

    public void OnSourceClipsChanged(EventArgs e) {
      if (SourceClipsChanged != null) {
        this.SourceClipsChanged(this, e);
      }
    }
    #endregion

    #region Fields
    private MediaBinComponent mSourceMediaBin;
    private MediaBinComponent mTargetMediaBin;
    #endregion


    #region Properties
    [Description("")]
    [Category("Linking")]
    [DefaultValue(typeof(MediaBinComponent), "null")]
    public MediaBinComponent SourceMediaBin {
      get { 
        return mSourceMediaBin; 
      }
      set {
        // Moves the BinClipsChanged subscription from the old bin to the new one; the inequality
        // check keeps a repeated assignment from subscribing twice.
        if (mSourceMediaBin != value) {
          if (mSourceMediaBin != null) {
            mSourceMediaBin.BinClipsChanged -= mSourceMediaBin_BinClipsChanged;
          }
          mSourceMediaBin = value;
          if (mSourceMediaBin != null) {
            mSourceMediaBin.BinClipsChanged += mSourceMediaBin_BinClipsChanged;
          }
          if (Initialized && !PrvDisposing && !DesignMode) {
            UpdateSourceClipsLinking();
          }
        }
      }
    }

    /// <summary>
    /// Edits to the source bin re-derive SourceClips and RootSourceClips for the current linking
    /// mode.
    /// </summary>
    void mSourceMediaBin_BinClipsChanged(object sender, EventArgs e) {
      if (Initialized && !PrvDisposing && !DesignMode) {
        UpdateSourceClipsLinking();
      }
    }


    [DefaultValue(typeof(MediaBinComponent), "null")]
    [Description("")]
    [Category("Linking")]
    public MediaBinComponent TargetMediaBin {
      get { 
        return mTargetMediaBin; 
      }
      set {
        // No bin event is subscribed here, so TargetClips is refreshed only when this property
        // changes or when EndInit runs.
        if (mTargetMediaBin != value) {
          mTargetMediaBin = value;
          if (Initialized && !PrvDisposing && !DesignMode) {
            UpdateTargetClipsLinking();
          }
        }
      }
    }

    [DefaultValue(typeof(BinClipsLinking), "SelectedClips")]
    [Category("Linking")]
    public BinClipsLinking SourceClipsLinkedTo {
      get { 
        return mSourceClipsLinkedTo; 
      }
      set {
        if (mSourceClipsLinkedTo != value) {
          mSourceClipsLinkedTo = value;
          if (Initialized && !PrvDisposing && !DesignMode) {
            UpdateSourceClipsLinking();
          }
        }
      }
    }
    
    /// <summary>
    /// Hidden from designer serialization because UpdateSourceClipsLinking assigns it from
    /// SourceMediaBin and SourceClipsLinkedTo.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Category("Clips")]
    [DefaultValue(typeof(IMediaClipCollection), "null")]
    public IMediaClipCollection SourceClips {
      get {
        return mSourceClips;
      }
      set {
        // The comparison is by reference: assigning the same collection again raises no event,
        // even if its contents changed.
        if (mSourceClips != value) {
          mSourceClips = value;
          if (Initialized && !PrvDisposing && !DesignMode) {
            OnSourceClipsChanged(EventArgs.Empty);
          }
        }
      }
    }
    private IMediaClipCollection mSourceClips;

    [Category("Clips")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(typeof(IMediaClipCollection), "null")]
    public IMediaClipCollection TargetClips {
      get {
        return mTargetClips;
      }
      set {
        if (mTargetClips != value) {
          mTargetClips = value;
          if (Initialized && !PrvDisposing && !DesignMode) {
            OnTargetClipsChanged(EventArgs.Empty);
          }
        }
      }
    }
    private IMediaClipCollection mTargetClips;

    private IMediaClipCollection mRootSourceClips;

    /// <summary>
    /// Holds the source bin's full BinClips, or null when unlinked; its Modifiled event is what
    /// turns edits in the bin into TranscodeRequiredChanged.
    /// </summary>
    private IMediaClipCollection RootSourceClips {
      get {
        return mRootSourceClips;
      }
      set {
        if (mRootSourceClips != value) {

          if (mRootSourceClips != null) {
            this.mRootSourceClips.Modifiled -= mRootSourceClips_Modifiled;
          }

          mRootSourceClips = value;

          if (mRootSourceClips != null) {
            this.mRootSourceClips.Modifiled += mRootSourceClips_Modifiled;
          }

        }
      }
    }

    void mRootSourceClips_Modifiled(object sender, EventArgs e) {
      // After PrvDispose this handler is detached, because RootSourceClips has been set to null.
      if (Initialized && DisableNotityCount == 0) {
        this.OnTranscodeRequiredChanged(e);
      }
    }


    /// <summary>
    /// Um notifications zu verhindern
    /// </summary>
    private int DisableNotityCount = 0;


    /// <summary>
    /// For example, with a bin set and SelectedClips chosen, RootSourceClips becomes bin.BinClips
    /// and SourceClips becomes bin.SelectedClips.
    /// </summary>
    private void UpdateSourceClipsLinking() {
      if (SourceMediaBin == null || SourceClipsLinkedTo == BinClipsLinking.None) {
        RootSourceClips = null;
        SourceClips = null;
        return;
      }
      switch (SourceClipsLinkedTo) {
        case BinClipsLinking.BinClips:
          RootSourceClips = SourceMediaBin.BinClips;
          SourceClips = SourceMediaBin.BinClips;
          return;
        case BinClipsLinking.SelectedClips:
          RootSourceClips = SourceMediaBin.BinClips;
          SourceClips = SourceMediaBin.SelectedClips;
          return;
        case BinClipsLinking.CaretClip:
          RootSourceClips = SourceMediaBin.BinClips;
          SourceClips = SourceMediaBin.BinCaretClips;
          return;
      }
      // Reached only for a value that is not named in BinClipsLinking, such as a cast integer;
      // both links are then cleared, as for None.
      SourceClips = null;
      RootSourceClips = null;
    }

    /// <summary>
    /// TargetClips always follows the target bin's full BinClips, or is null when no bin is set.
    /// </summary>
    private void UpdateTargetClipsLinking() {
      if (TargetMediaBin == null) {
        TargetClips = null;
        return;
      }
      TargetClips = TargetMediaBin.BinClips;
    }

    /// <summary>
    /// Stores a keyed fingerprint for the target of sourceClip; a null identity removes that key.
    /// TranscodeRequired stays true for that clip until the next TranscodeFinished snapshots the
    /// fingerprint. The event is raised even when the stored value is unchanged.
    /// </summary>
    public void SetTargetFileIdentity(MediaClip sourceClip, Guid key, MediaExportBinSummary.Identity id) {
      Summary.SetTargetFileIdentity(sourceClip, key,id);
      if (Initialized) {
        OnTranscodeRequiredChanged(EventArgs.Empty);
      }
    }

    /// <summary>
    /// A null array becomes a null identity, which removes the key from the clip's identity map.
    /// </summary>
    public void SetTargetFileIdentity(MediaClip sourceClip, Guid key, byte[] id, string comment) {
      MediaExportBinSummary.Identity identity = null;
      if (id != null) {
        identity = new MediaExportBinSummary.BinIdentity(comment, id);
      }
      SetTargetFileIdentity(sourceClip, key,identity);
    }

    public void SetTargetFileIdentity(MediaClip sourceClip, Guid key, string id, string comment) {
      // The id is encoded as UTF-16 bytes and appended to the comment, so comment "codec" with id
      // "abc" gives "codec (abc)"; a null id throws in GetBytes.
      SetTargetFileIdentity(sourceClip, key,System.Text.Encoding.Unicode.GetBytes(id), comment + " (" + id + ")");
    }


    public bool TranscodeRequired(MediaClip sourceClip,MediaClip targetClip) {
      return Summary.TranscodeRequired(sourceClip,targetClip);
    }

    public void TranscodeFinished(MediaClip sourceClip, MediaClip targetClip) {
      Summary.TranscodeFinished(sourceClip, targetClip);
    }

    /// <summary>
    /// Reuses the target GID that TranscodeFinished stored for this source clip, so a re-transcoded
    /// file keeps the same target ID; otherwise the clip is created without a given ID.
    /// </summary>
    public MediaClip NewTranscodeTargetClipFrom(MediaClip sourceClip, string targetFileName) {
      
      Guid targetID;
      MediaClip result;
      if (Summary.TryTargetClipIDFromSource(sourceClip, targetFileName, out targetID)) {
        result = new MediaClip(targetFileName, targetID);
      } else {
        result = new MediaClip(targetFileName);
      }
      // Keeps the source's output name but takes the target file's extension: "Take1.mov" with
      // target "x.mp4" gives "Take1.mp4". TranscodeRequired compares names without extension, so
      // it treats the two as equal.
      result.OutputFileName = Path.ChangeExtension(sourceClip.OutputFileName, Path.GetExtension(targetFileName));
      sourceClip.CopyPropertiesTo(result.Properties);
      return result;
    }

    /// <summary>
    /// The global fingerprint is copied into every item by TranscodeFinished, so a new value makes
    /// TranscodeRequired true for each item whose snapshot differs. It is ignored after disposal
    /// and in design mode.
    /// </summary>
    public void SetExportIdentity(Guid key, byte[] identityData, string comment) {
      if (!PrvDisposing && !DesignMode) {
        Summary.SetGlobalIdentity(key, identityData, comment);
        if (Initialized) {
          OnTranscodeRequiredChanged(EventArgs.Empty);
        }
      }
    }

    public void SetExportIdentity(Guid key, string id, string comment) {
      // Like the string overload of SetTargetFileIdentity: UTF-16 bytes, with the id appended to
      // the comment.
      SetExportIdentity(key, System.Text.Encoding.Unicode.GetBytes(id), comment + " (" + id + ")");
    }

    #endregion
  }

  /// <summary>
  /// Keeps one MediaItem per source clip GID, found by linear search that returns the first match,
  /// plus a keyed global identity. TranscodeRequired compares the current values of an item with
  /// the copies that TranscodeFinished stored.
  /// </summary>
  public class MediaExportBinSummary {

    private List<MediaItem> mItems = new List<MediaItem>();
    public IList<MediaItem> Items {
      get { return this.mItems; }
    }

    /// <summary>
    /// TranscodedFileIdentity and TranscodedGlobalIdentity stay null until TranscodeFinished, so a
    /// new item compares as unequal and requires a transcode.
    /// </summary>
    public class MediaItem {

      public MediaItem() {
        // TargetFileIdentity is never null, so TranscodeFinished can clone it without a check; a
        // new item's comment is set from the source file name in SetTargetFileIdentity.
        this.TargetFileIdentity = new KeyBinIdentity("");
      }

      public Guid SourceClipID;

      /// <summary>
      /// Guid.Empty until TranscodeFinished runs; TryTargetClipIDFromSource treats Empty as "no
      /// target yet".
      /// </summary>
      public Guid TargetClipID;

      public string OutputFileName;


      /// <summary>
      /// Der gebrannte Cut-In
      /// </summary>
      public TimeCode CutInTimeCode;

      /// <summary>
      /// Der gebrannte Cut-Out
      /// </summary>
      public TimeCode CutOutTimeCode;


      /// <summary>
      /// TargetIdentityView
      /// </summary>
      public KeyBinIdentity TargetFileIdentity {
        get;
        // Only the constructor assigns it, so the map is edited in place through Assign.
        private set;
      }

      /// <summary>
      /// Die zum Zeitpunkt des Transcodings made Copy von TargetIdentityView
      /// </summary>
      public KeyBinIdentity TranscodedFileIdentity;

      /// <summary>
      /// Die zum Zeitpunkt des Transcodings made Copy von GlobalIdentityView
      /// </summary>
      public KeyBinIdentity TranscodedGlobalIdentity;
    }

    /// <summary>
    /// Creates the item if it is missing, then snapshots the cut points, output name and both
    /// identities. The clones copy the maps but share their Identity values, which is enough
    /// because Assign replaces entries instead of changing them.
    /// </summary>
    public void TranscodeFinished(MediaClip sourceClip,MediaClip targetClip) {
      var item = FindItemBySourceClipID(sourceClip.GID);
      if (item == null) {
        item = new MediaItem();
        item.SourceClipID = sourceClip.GID;
        this.Items.Add(item);
      }
      item.CutInTimeCode = sourceClip.CutInTimeCode;
      item.CutOutTimeCode = sourceClip.CutOutTimeCode;
      item.TargetClipID = targetClip.GID;
      item.OutputFileName = sourceClip.OutputFileName;
      item.TranscodedFileIdentity = item.TargetFileIdentity.Clone();
      item.TranscodedGlobalIdentity = GlobalIdentity.Clone();
    }

    /// <summary>
    /// Comment is for display only and takes no part in equality.
    /// </summary>
    [DebuggerDisplay("Comment:{Comment}")]
    public abstract class Identity {

      public Identity(string comment) {
        this.Comment = comment;
      }
      public string Comment { get; set; }

      protected abstract bool Equals(Identity b);

      /// <summary>
      /// Two nulls are equal and exactly one null is unequal; otherwise the type-specific
      /// comparison decides.
      /// </summary>
      public static bool Equals(Identity a,Identity b) {
        if (a == null && b == null) {
          return true;
        }
        if (a == null || b == null) {
          return false;
        }
        // Because the argument is typed Identity, this binds to the protected Equals(Identity)
        // overload, not to object.Equals.
        return a.Equals(b);
      }

    }

    [DebuggerDisplay("Comment:{Comment} Array:{Array.Length}")]
    public class BinIdentity : Identity {
      /// <summary>
      /// The caller's array is kept as given, so later changes to it by the caller also change this
      /// identity.
      /// </summary>
      byte[] Array;
      public BinIdentity(string comment, byte[] data)
        : base(comment) {
        this.Array = data;
      }

      /// <summary>
      /// Compares the arrays byte by byte from the end: {1,2} against {1,3} fails on the first
      /// step, and two empty arrays are equal because the loop never runs.
      /// </summary>
      protected override bool Equals(Identity b) {
        if (!(b is BinIdentity)) {
          return false;
        }
        BinIdentity c = (BinIdentity)b;
        if (this.Array == null && c.Array == null) {
          return true;
        }
        if (this.Array == null || c.Array == null) {
          return false;
        }
        if (this.Array.Length != c.Array.Length) {
          return false;
        }
        int i = this.Array.Length;
        while (--i >= 0) {
          if (this.Array[i] != c.Array[i]) {
            return false;
          }
        }
        return true;
      }
    }

    [DebuggerDisplay("Comment:{Comment} Dic:{Data.Count}")]
    public class KeyBinIdentity : Identity {
      /// <summary>
      /// Maps a caller-chosen key to a fingerprint; Assign never stores null values.
      /// </summary>
      Dictionary<Guid, Identity> Data = new Dictionary<Guid, Identity>();
      public KeyBinIdentity(string comment)
        : base(comment) {
      }

      /// <summary>
      /// Copies the entries into a new dictionary, so later Assign calls on either map do not
      /// affect the other.
      /// </summary>
      public KeyBinIdentity(string comment,Dictionary<Guid,Identity> data) : base(comment) {
        foreach (var p in data) {
          Data.Add(p.Key, p.Value);
        }
      }

      public Dictionary<Guid,Identity> Dic {
        get { return this.Data; }
      }

      public KeyBinIdentity Clone() {
        return new KeyBinIdentity(Comment,Data);
      }

      /// <summary>
      /// A null id removes the key; otherwise the value for that key is replaced.
      /// </summary>
      public void Assign(Guid key, Identity id) {
        if (id == null) {
          Dic.Remove(key);
          return;
        }
        Dic[key] = id;
      }

      /// <summary>
      /// Same as the Identity overload, wrapping the bytes in a BinIdentity.
      /// </summary>
      public void Assign(Guid key,byte[] ar,string comment) {
        if (ar == null) {
          Dic.Remove(key);
          return;
        }

        Dic[key] = new BinIdentity(comment, ar);
      }

      protected override bool Equals(Identity b) {
        if (!(b is KeyBinIdentity)) {
          return false;
        }
        KeyBinIdentity c = (KeyBinIdentity)b;
        if (this.Data == null && c.Data == null) {
          return true;
        }

        if (this.Data == null || c.Data == null) {
          return false;
        }
        if (this.Data.Count != c.Data.Count) {
          return false;
        }

        // Equal counts, plus every own key being present in the other map, means the key sets are
        // identical, so no reverse pass is needed.
        foreach (var k in Data.Keys) {
          if (!c.Data.ContainsKey(k)) {
            return false;
          }
          Identity id1 = Data[k];
          Identity id2 = c.Data[k];
          if (!Identity.Equals(id1,id2)) {
            return false;
          }
        }
        return true;
      }
    }

    MediaItem FindItemBySourceClipID(Guid sourceClipID) {
      foreach (var i in Items) {
        if (i.SourceClipID == sourceClipID) {
          return i;
        }
      }
      return null;
    }

    /// <summary>
    /// Items that were never transcoded hold Guid.Empty here.
    /// </summary>
    MediaItem FindItemByTargetClipID(Guid targetClipID) {
      foreach (var i in Items) {
        if (i.TargetClipID == targetClipID) {
          return i;
        }
      }
      return null;
    }

    /// <summary>
    /// A new item takes its comment from the source file name and has no transcoded snapshot yet,
    /// so it requires a transcode.
    /// </summary>
    public void SetTargetFileIdentity(MediaClip sourceClip, Guid key, Identity identity) {
      var item = FindItemBySourceClipID(sourceClip.GID);
      if (item == null) {
        item = new MediaItem();
        item.SourceClipID = sourceClip.GID;
        item.TargetFileIdentity.Comment = sourceClip.FileName;
        item.TargetFileIdentity.Assign(key,identity);
        this.Items.Add(item);
        return;
      }
      item.TargetFileIdentity.Assign(key, identity);
    }

    /// <summary>
    /// Succeeds only after TranscodeFinished has stored a non-empty target GID; an item created
    /// only by SetTargetFileIdentity fails.
    /// </summary>
    public bool TryTargetClipIDFromSource(MediaClip sourceClip, string targetFileName, out Guid targetID) {
      MediaItem item = FindItemBySourceClipID(sourceClip.GID);
      if (item != null) {
        if (item.TargetClipID != Guid.Empty) {
          targetID = item.TargetClipID;
          return true;
        }
      }
      targetID = Guid.Empty;
      return false;

    }


    /// <summary>
    /// Returns true for a clip without an item, and otherwise returns false only if cut-in,
    /// cut-out, the output name without extension, the clip identity and the global identity all
    /// match the snapshot.
    /// </summary>
    public bool TranscodeRequired(MediaClip sourceClip,MediaClip targetClip) {
      var item = FindItemBySourceClipID(sourceClip.GID);
      // With no targetClip, the passed clip may itself be a target, so its GID is also looked up
      // as a TargetClipID.
      if (item == null && targetClip == null) {
        item = FindItemByTargetClipID(sourceClip.GID);
      }
      if (item != null) {
        if (sourceClip.CutInTimeCode != item.CutInTimeCode) {
          return true;
        }
        if (sourceClip.CutOutTimeCode != item.CutOutTimeCode) {
          return true;
        }
        // Only the name part counts: "Take1.mov" against "Take1.mp4" is no change, while
        // "Take2.mov" is a change.
        if (Path.GetFileNameWithoutExtension(sourceClip.OutputFileName) != Path.GetFileNameWithoutExtension(item.OutputFileName)) {
          return true;
        }

        if (!Identity.Equals(item.TargetFileIdentity, item.TranscodedFileIdentity)) {
          return true;
        }

        if (!Identity.Equals(GlobalIdentity, item.TranscodedGlobalIdentity)) {
          return true;
        }
        return false;
      }
      return true;
    }

    /// <summary>
    /// Shared by all items; the SetGlobalIdentity overload without a key stores its value under
    /// Guid.Empty.
    /// </summary>
    KeyBinIdentity GlobalIdentity = new KeyBinIdentity("Globals");

    public void SetGlobalIdentity(Identity globIdentity, string comment) {
      SetGlobalIdentity(Guid.Empty, globIdentity, comment);
    }

    public void SetGlobalIdentity(Guid key, Identity globIdentity, string comment) {
      GlobalIdentity.Assign(key, globIdentity);
    }

    /// <summary>
    /// A null array removes the key; otherwise the bytes are wrapped in a BinIdentity with the
    /// given comment.
    /// </summary>
    public void SetGlobalIdentity(Guid key, byte[] globIdentity, string comment) {
      GlobalIdentity.Assign(key, globIdentity, comment);
    }

  }
}
