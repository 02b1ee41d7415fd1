/*
 * Shows one clip collection as rows and syncs selection with the owning bin. UpdateClipsLinking
 * chooses the collection from the linked services, Style and ClipsLinkedTo. The Clips setter
 * subscribes to that collection's Modifiled and calls UpdateItems, which reuses rows by index and
 * then reapplies the selection. Selection flows both ways; DisableNotifyCount stops a change made
 * by one side from echoing back. While ISupportInitialize is open, linking and row updates wait
 * until EndInit. Adding, removing and reordering go through SelectionBin and work only in Source
 * style.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr.ContainerClr;
#endregion

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  /// <summary>
  /// SingleSelect syncs rows with the bin's caret clip; MultiSelect syncs them with each clip's
  /// Selected flag.
  /// </summary>
  public enum MediaBinListViewSelecting
  {
    SingleSelect = 0,
    MultiSelect = 1,
  }

  /// <summary>
  /// Source lists are editable and show the folder in the path column; Target lists show the full
  /// path and gray out clips that are stale or missing.
  /// </summary>
  public enum MediaBinListViewStyle
  {
    Source = 0,
    Target = 1,
  }

  /// <summary>
  /// Lists the clips of a media bin (Name, Duration, Resolution, Path) and keeps the selection in step with the bin:
  /// selecting rows selects the clips and sets the caret clip, a selection made in the bin selects the rows.
  /// Media files dropped on a source list are added to the bin.
  /// With an export bin service, source clips that still need an export are shown in ExportTextColor,
  /// target clips that are out of date or offline in GrayTextColor.
  /// </summary>
  public class MediaBinListViewControl : ListView, ISupportInitialize
  {
    #region Embedded Types
    /// <summary>Where the rows come from: the bin's clips, or the clips of the export bin service.</summary>
    public enum BinClipLinking
    {
      /// <summary>
      /// Bin lists the linked bin's clips; Clip lists the export service's source or target clips,
      /// chosen by Style.
      /// </summary>
      Bin = 0,
      Clip = 1,
    }
    #endregion

    #region Constructor
    /// <summary>
    /// The items are kept in fields so contextMenu_Opening can enable or disable them.
    /// </summary>
    ContextMenuStrip contextMenu;
    ToolStripMenuItem addMenuItem;
    ToolStripMenuItem removeMenuItem;
    ToolStripMenuItem moveUpMenuItem;
    ToolStripMenuItem moveDownMenuItem;

    public MediaBinListViewControl()
    {
      View = View.Details;
      FullRowSelect = true;
      HideSelection = false;
      // Matches the default Selecting value, SingleSelect.
      MultiSelect = false;
      HeaderStyle = ColumnHeaderStyle.Nonclickable;
      // The column order must match the SubItems indexes 0 to 3 that SetItemTexts writes.
      Columns.Add(Localize.Txt_Status_Name_7422BD323035441BA283237680AD7490, 120);
      Columns.Add(Localize.Txt_Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888, 80);
      Columns.Add(Localize.Txt_Status_Resolution_BF1E38441A4D4253B5CFC048356DDA65, 80);
      Columns.Add(Localize.Txt_Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3, 200);

      contextMenu = new ContextMenuStrip();
      addMenuItem = new ToolStripMenuItem(Localize.Txt_Button_Add_BEE54634A36D465A80F5B2D9C795CAD4, null, addMenuItem_Click);
      removeMenuItem = new ToolStripMenuItem(Localize.Txt_Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78, null, removeMenuItem_Click);
      moveUpMenuItem = new ToolStripMenuItem(Localize.Txt_Button_MoveUp_E71CB7D7492C4EEEAEA80A582443FA1C, null, moveUpMenuItem_Click);
      moveDownMenuItem = new ToolStripMenuItem(Localize.Txt_Button_MoveDown_824FC97166964660891CA1E713D2B43D, null, moveDownMenuItem_Click);
      contextMenu.Items.AddRange(new ToolStripItem[] { addMenuItem, removeMenuItem, new ToolStripSeparator(), moveUpMenuItem, moveDownMenuItem });
      contextMenu.Opening += contextMenu_Opening;
      ContextMenuStrip = contextMenu;
    }
    #endregion

    #region Dispose
    protected override void Dispose(bool disposing)
    {
      // Setting the services to null unsubscribes their events; Clips is cleared after them
      // because unlinking a service can link another collection.
      if(disposing)
      {
        MediaBinService = null;
        ExportBinService = null;
        Clips = null;
        contextMenu.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region ISupportInitialize
    /// <summary>
    /// True by default, so a control created in code without BeginInit works at once.
    /// </summary>
    private bool Initialized = true;
    void ISupportInitialize.BeginInit()
    {
      Initialized = false;
    }

    void ISupportInitialize.EndInit()
    {
      Initialized = true;
      // Links the collection once, after all designer properties are set.
      UpdateClipsLinking();
    }
    #endregion

    #region Linking
    MediaBinComponent mMediaBinService;

    [Category("Linking")]
    [DefaultValue(typeof(MediaBinComponent), "null")]
    public MediaBinComponent MediaBinService
    {
      [DebuggerStepThrough]
      get {return mMediaBinService;}
      set
      {
        if(mMediaBinService != value)
        {
          if(mMediaBinService != null)
          {
            mMediaBinService.BinClipsChanged -= MediaBinService_BinClipsChanged;
            mMediaBinService.SelectedClipsChanged -= MediaBinService_SelectedClipsChanged;
            mMediaBinService.CaretClipChanged -= MediaBinService_SelectedClipsChanged;
            mMediaBinService.ClipPropertyChanged -= MediaBinService_ClipPropertyChanged;
          }
          mMediaBinService = value;
          if(mMediaBinService != null)
          {
            mMediaBinService.BinClipsChanged += MediaBinService_BinClipsChanged;
            mMediaBinService.SelectedClipsChanged += MediaBinService_SelectedClipsChanged;
            // A caret change takes the same path because UpdateSelection reads both the caret and
            // the selected flags.
            mMediaBinService.CaretClipChanged += MediaBinService_SelectedClipsChanged;
            mMediaBinService.ClipPropertyChanged += MediaBinService_ClipPropertyChanged;
          }
          UpdateClipsLinking();
        }
      }
    }

    void MediaBinService_BinClipsChanged(object sender, EventArgs e)
    {
      // the rows follow the listed collection's own Modifiled (or the Clips setter when the bin took a new one)
      UpdateClipsLinking();
    }

    void MediaBinService_SelectedClipsChanged(object sender, EventArgs e)
    {
      // A nonzero count means this control is itself changing the bin or its rows, so the change
      // is not reapplied to the rows.
      if(DisableNotifyCount == 0)
        UpdateSelection();
    }

    void MediaBinService_ClipPropertyChanged(object sender, MediaClipEventArgs e)
    {
      // Any clip property change rewrites the texts and colours of all rows.
      UpdateItems();
    }

    MediaExportBinServiceComponent mExportBinService;

    [Category("Linking")]
    [DefaultValue(typeof(MediaExportBinServiceComponent), "null")]
    public MediaExportBinServiceComponent ExportBinService
    {
      [DebuggerStepThrough]
      get {return mExportBinService;}
      set
      {
        if(mExportBinService != value)
        {
          if(mExportBinService != null)
          {
            // Transcode state changes only recolour rows; collection changes can also relink them.
            mExportBinService.TranscodeRequiredChanged -= ExportBinService_Changed;
            mExportBinService.SourceClipsChanged -= ExportBinService_ClipsChanged;
            mExportBinService.TargetClipsChanged -= ExportBinService_ClipsChanged;
          }
          mExportBinService = value;
          if(mExportBinService != null)
          {
            mExportBinService.TranscodeRequiredChanged += ExportBinService_Changed;
            mExportBinService.SourceClipsChanged += ExportBinService_ClipsChanged;
            mExportBinService.TargetClipsChanged += ExportBinService_ClipsChanged;
          }
          UpdateClipsLinking();
        }
      }
    }

    void ExportBinService_Changed(object sender, EventArgs e)
    {
      UpdateItems();
    }

    void ExportBinService_ClipsChanged(object sender, EventArgs e)
    {
      UpdateClipsLinking();
      // Needed because the Clips setter rebuilds rows only when the collection itself changes.
      UpdateItems();
    }

    IMediaClipCollection mClips;

    /// <summary>The listed clips.</summary>
    IMediaClipCollection Clips
    {
      [DebuggerStepThrough]
      get {return mClips;}
      set
      {
        // Setting the same collection again neither resubscribes nor rebuilds the rows.
        if(mClips != value)
        {
          if(mClips != null)
            mClips.Modifiled -= Clips_Modifiled;
          mClips = value;
          if(mClips != null)
            mClips.Modifiled += Clips_Modifiled;
          UpdateItems();
        }
      }
    }

    void Clips_Modifiled(object sender, EventArgs e)
    {
      UpdateItems();
    }

    void UpdateClipsLinking()
    {
      if(!Initialized || DesignMode)
        return;
      // Checked in this order. Example: Bin linking, no bin service and an export service in
      // Source style gives the export service's source bin clips.
      if(ClipsLinkedTo == BinClipLinking.Clip && ExportBinService != null)
        Clips = Style == MediaBinListViewStyle.Source ? ExportBinService.SourceClips : ExportBinService.TargetClips;
      else if(MediaBinService != null)
        Clips = MediaBinService.BinClips;
      else if(ExportBinService != null && Style == MediaBinListViewStyle.Target)
        Clips = ExportBinService.TargetClips;
      else if(ExportBinService != null && ExportBinService.SourceMediaBin != null)
        Clips = ExportBinService.SourceMediaBin.BinClips;
      else
        Clips = null;
    }

    /// <summary>The bin whose selection follows the rows: only if the rows are its clips.</summary>
    MediaBinComponent SelectionBin
    {
      get
      {
        // Compared by reference: the bin counts only when the rows are exactly its collection;
        // otherwise selection is not pushed and the edit commands stay off.
        if(MediaBinService != null && Clips != null && Clips == MediaBinService.BinClips)
          return MediaBinService;
        if(ExportBinService != null && ExportBinService.SourceMediaBin != null && Clips == ExportBinService.SourceMediaBin.BinClips)
          return ExportBinService.SourceMediaBin;
        return null;
      }
    }
    #endregion

    #region Style
    Color mExportTextColor = Color.Red;

    [Category("Style")]
    [DefaultValue(typeof(Color), "Red")]
    [Description("Text color of source clips that need an export")]
    public Color ExportTextColor
    {
      [DebuggerStepThrough]
      get {return mExportTextColor;}
      set
      {
        // Each colour change rebuilds the rows so the new colour is applied.
        mExportTextColor = value;
        UpdateItems();
      }
    }

    Color mGrayTextColor = Color.Gray;

    [Category("Style")]
    [DefaultValue(typeof(Color), "Gray")]
    [Description("Text color of target clips that are out of date or offline")]
    public Color GrayTextColor
    {
      [DebuggerStepThrough]
      get {return mGrayTextColor;}
      set
      {
        mGrayTextColor = value;
        UpdateItems();
      }
    }

    MediaBinListViewSelecting mSelecting = MediaBinListViewSelecting.SingleSelect;

    [Category("Style")]
    [DefaultValue(typeof(MediaBinListViewSelecting), "SingleSelect")]
    public MediaBinListViewSelecting Selecting
    {
      [DebuggerStepThrough]
      get {return mSelecting;}
      set
      {
        mSelecting = value;
        // Keeps the ListView's own MultiSelect in step; the rows are not reselected here.
        MultiSelect = value == MediaBinListViewSelecting.MultiSelect;
      }
    }

    MediaBinListViewStyle mStyle = MediaBinListViewStyle.Source;

    [Category("Style")]
    [DefaultValue(typeof(MediaBinListViewStyle), "Source")]
    public MediaBinListViewStyle Style
    {
      [DebuggerStepThrough]
      get {return mStyle;}
      set
      {
        if(mStyle != value)
        {
          mStyle = value;
          // Relinks first, then rewrites the rows, because the texts and colours depend on Style
          // even when the collection stays the same.
          UpdateClipsLinking();
          UpdateItems();
        }
      }
    }

    BinClipLinking mClipsLinkedTo = BinClipLinking.Bin;

    [Category("Linking")]
    [DefaultValue(typeof(BinClipLinking), "Bin")]
    public BinClipLinking ClipsLinkedTo
    {
      [DebuggerStepThrough]
      get {return mClipsLinkedTo;}
      set
      {
        if(mClipsLinkedTo != value)
        {
          mClipsLinkedTo = value;
          UpdateClipsLinking();
        }
      }
    }
    #endregion

    #region Items
    /// <summary>
    /// A counter rather than a flag, so nested guarded sections only release the guard when the
    /// outermost one ends.
    /// </summary>
    int DisableNotifyCount;

    MediaClip[] SelectedMediaClips
    {
      get
      {
        List<MediaClip> r = new List<MediaClip>();
        foreach(ListViewItem item in SelectedItems)
          r.Add((MediaClip)item.Tag);
        return r.ToArray();
      }
    }

    void UpdateItems()
    {
      if(!Initialized || DesignMode || IsDisposed)
        return;
      // Selection events raised while rows are rebuilt are not pushed to the bin.
      DisableNotifyCount++;
      BeginUpdate();
      try
      {
        IContainerCollection<MediaClip> clips = Clips;
        int count = clips != null ? clips.Count : 0;
        // Surplus rows are removed from the end and the rest are reused in place, so row i always
        // shows clip i. Example: five rows and three clips remove rows 4 and 3 and retag rows 0 to
        // 2.
        while(Items.Count > count)
          Items.RemoveAt(Items.Count - 1);
        for(int i = 0; i < count; i++)
        {
          MediaClip clip = clips[i];
          ListViewItem item;
          if(i < Items.Count)
          {
            item = Items[i];
          }
          else
          {
            // Four empty cells so SetItemTexts can write subitems 0 to 3.
            item = new ListViewItem(new string[] { "", "", "", "" });
            Items.Add(item);
          }
          item.Tag = clip;
          SetItemTexts(item, clip);
        }
      }
      finally
      {
        EndUpdate();
        DisableNotifyCount--;
      }
      // Reused rows may now hold other clips, so the selection is reapplied from the bin.
      UpdateSelection();
    }

    void SetItemTexts(ListViewItem item, MediaClip clip)
    {
      // Error is treated the same as offline: an offline text replaces the duration and the row is
      // grayed.
      bool offline = clip.Status == MediaClip.StatusType.Offline || clip.Status == MediaClip.StatusType.Error;
      string duration = "";
      if(offline)
        duration = Localize.Txt_Status_MediaOffline_D54C135DC7BB4159B49217B63F103F86;
      else if(clip.HasVideoStream)
        duration = MedullaMedia.SmpteTimeCodeTextFrom(clip.VideoDurationTimeCode);
      string resolution = clip.HasVideoStream ? string.Format("{0} x {1}", clip.VideoSize.Width, clip.VideoSize.Height) : "";

      item.SubItems[0].Text = Path.GetFileName(clip.OutputFileName);
      item.SubItems[1].Text = duration;
      item.SubItems[2].Text = resolution;
      item.SubItems[3].Text = Style == MediaBinListViewStyle.Target ? clip.FileName : Path.GetDirectoryName(clip.FileName);

      Color color = ForeColor;
      if(ExportBinService != null)
      {
        // Offline graying is applied last and overrides both transcode colours.
        bool required = ExportBinService.TranscodeRequired(clip, null);
        if(Style == MediaBinListViewStyle.Source && required)
          color = ExportTextColor;
        if(Style == MediaBinListViewStyle.Target && (required || !File.Exists(clip.FileName)))
          color = GrayTextColor;
      }
      if(offline)
        color = GrayTextColor;
      item.ForeColor = color;
    }

    void UpdateSelection()
    {
      MediaBinComponent bin = SelectionBin;
      // Nothing happens when the rows are not a bin's clips.
      if(bin == null || IsDisposed)
        return;
      DisableNotifyCount++;
      try
      {
        foreach(ListViewItem item in Items)
        {
          MediaClip clip = (MediaClip)item.Tag;
          // In single select only the caret clip's row is selected.
          bool selected = MultiSelect ? clip.Selected : clip == bin.CaretClip;
          // Assigning only on a difference avoids needless selection events.
          if(item.Selected != selected)
            item.Selected = selected;
          if(clip == bin.CaretClip && !item.Focused)
            item.Focused = true;
        }
      }
      finally
      {
        DisableNotifyCount--;
      }
    }

    protected override void OnSelectedIndexChanged(EventArgs e)
    {
      base.OnSelectedIndexChanged(e);
      if(Initialized && DisableNotifyCount == 0 && !DesignMode)
        ApplySelectionToBin();
    }

    /// <summary>Makes the selected rows the selected clips of the bin, the focused one its caret clip.</summary>
    void ApplySelectionToBin()
    {
      MediaBinComponent bin = SelectionBin;
      if(bin == null || IsDisposed)
        return;
      MediaClip[] selected = SelectedMediaClips;
      // An empty selection is not pushed, so clicking empty space keeps the bin's selection.
      if(selected.Length == 0)
        return;
      DisableNotifyCount++;
      try
      {
        // The caret is the focused row if it is selected, otherwise the first selected row.
        MediaClip caret = FocusedItem != null && FocusedItem.Selected ? (MediaClip)FocusedItem.Tag : selected[0];
        if(bin.SelectedClips != null)
          bin.SelectedClips.Exchange(selected);
        bin.CaretClip = caret;
      }
      finally
      {
        DisableNotifyCount--;
      }
      // The rows are then reselected from the bin's resulting state.
      UpdateSelection();
    }
    #endregion

    #region Menu
    void contextMenu_Opening(object sender, CancelEventArgs e)
    {
      // Editing is offered only for a Source list linked to a bin.
      bool editable = SelectionBin != null && Style == MediaBinListViewStyle.Source;
      addMenuItem.Enabled = editable;
      removeMenuItem.Enabled = editable && SelectedItems.Count > 0;
      // Moving needs exactly one selected row that is not already at that edge.
      moveUpMenuItem.Enabled = editable && SelectedItems.Count == 1 && SelectedIndices[0] > 0;
      moveDownMenuItem.Enabled = editable && SelectedItems.Count == 1 && SelectedIndices[0] < Items.Count - 1;
    }

    void addMenuItem_Click(object sender, EventArgs e)
    {
      using(OpenFileDialog dlg = new OpenFileDialog())
      {
        dlg.Filter = MedullaMedia.MediaFileSuffixPattern;
        dlg.Multiselect = true;
        if(dlg.ShowDialog(this) == DialogResult.OK)
          AddFiles(dlg.FileNames);
      }
    }

    void removeMenuItem_Click(object sender, EventArgs e)
    {
      RemoveSelectedClips();
    }

    void moveUpMenuItem_Click(object sender, EventArgs e)
    {
      MoveSelectedClip(-1);
    }

    void moveDownMenuItem_Click(object sender, EventArgs e)
    {
      MoveSelectedClip(1);
    }

    public void RemoveSelectedClips()
    {
      MediaBinComponent bin = SelectionBin;
      if(bin != null && SelectedItems.Count > 0)
      {
        // The rows' selection is pushed to the bin first, so the bin removes exactly the selected
        // rows' clips.
        ApplySelectionToBin();
        bin.RemoveSelectedClips();
      }
    }

    void MoveSelectedClip(int dir)
    {
      MediaBinComponent bin = SelectionBin;
      if(bin == null || SelectedItems.Count != 1)
        return;
      IContainerCollection<MediaClip> clips = bin.BinClips;
      MediaClip clip = (MediaClip)SelectedItems[0].Tag;
      // The index is taken in the bin's collection. Example: a clip at 0 with dir -1 gives -1 and
      // nothing moves.
      int index = clips.IndexOf(clip) + dir;
      if(index < 0 || index >= clips.Count)
        return;
      // The whole order is rebuilt with the clip at its new place and handed to OrderedExchange in
      // one step.
      List<MediaClip> order = new List<MediaClip>(clips.ToArray());
      order.Remove(clip);
      order.Insert(index, clip);
      clips.OrderedExchange(order);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      // Delete removes clips only where the context menu would allow it, and the key is marked
      // handled.
      if(e.KeyCode == Keys.Delete && Style == MediaBinListViewStyle.Source && SelectionBin != null)
      {
        RemoveSelectedClips();
        e.Handled = true;
      }
      base.OnKeyDown(e);
    }
    #endregion

    #region Drag & Drop
    int AddFiles(IEnumerable<string> fileNames)
    {
      MediaBinComponent bin = SelectionBin;
      // Only files that pass the quick load check are added; the return value is the number added,
      // 0 when the list is not an editable source list.
      if(bin == null || Style != MediaBinListViewStyle.Source)
        return 0;
      List<string> fnList = new List<string>();
      foreach(string fn in fileNames)
      {
        if(MediaServiceComponent.QuickCanLoadCheck(fn))
          fnList.Add(fn);
      }
      if(fnList.Count > 0)
        bin.AddMediaRange(fnList);
      return fnList.Count;
    }

    protected override void OnDragOver(DragEventArgs e)
    {
      base.OnDragOver(e);
      // Copy is offered only if at least one dropped file passes the quick load check.
      e.Effect = DragDropEffects.None;
      DataObject dataObj = e.Data as DataObject;
      if(dataObj != null && dataObj.ContainsFileDropList() && SelectionBin != null && Style == MediaBinListViewStyle.Source)
      {
        foreach(string s in dataObj.GetData(DataFormats.FileDrop) as string[])
        {
          if(MediaServiceComponent.QuickCanLoadCheck(s))
          {
            e.Effect = DragDropEffects.Copy;
            break;
          }
        }
      }
    }

    protected override void OnDragDrop(DragEventArgs e)
    {
      base.OnDragDrop(e);
      DataObject dataObj = e.Data as DataObject;
      if(dataObj != null && dataObj.ContainsFileDropList())
      {
        Medulla.VerboseEvent("MediaBinListViewControl FileDropList");
        // AddFiles repeats the bin, style and file checks, so an unsuitable drop adds nothing.
        AddFiles(dataObj.GetData(DataFormats.FileDrop) as string[]);
      }
    }
    #endregion
  }
}
