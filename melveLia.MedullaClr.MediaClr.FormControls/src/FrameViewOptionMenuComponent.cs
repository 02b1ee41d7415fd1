/*
 * Attaches a two-part context menu, for interlace field choice and playback options, to a linked
 * FrameViewControl and keeps the menu's captions, check marks and enabled states in step with that
 * view. Setting FrameView installs the menu strip on the view and subscribes to its field type
 * event, and a later assignment first removes both from the previous view. Each time the menu
 * opens, or the view reports a field type change, UpdateContextMenuItems reloads localized
 * captions and copies the view's current settings into the items. Click handlers write the chosen
 * state back to the view, but only after initialization has ended and while no refresh is running.
 */
#region Usings
using System;
using System.ComponentModel;
using System.Diagnostics;
using melveLia.MedullaClr;
#endregion

namespace melveLia.MedullaClr.MediaClr.FormControls
{
public partial class FrameViewOptionMenuComponent : Component, ISupportInitialize
	{

    #region Constructor
    public FrameViewOptionMenuComponent()
      : base()
    {
      InitializeComponent();
    }
    #endregion


    #region Constructor
    /// <summary>
    /// Adding itself to the container means disposing that container also disposes this component
    /// and so runs PrvDispose.
    /// </summary>
    public FrameViewOptionMenuComponent(IContainer container)
      : base()
    {
      container.Add(this);
      InitializeComponent();
    }
    #endregion


    #region PrvInit
    void PrvInit()
    {


    }
		#endregion


		#region PrvDispose
		/// <summary>
		/// Called from Dispose(true); assigning null goes through the FrameView setter, so the menu
		/// strip is removed from the linked view and the event handler is unsubscribed.
		/// </summary>
		void PrvDispose()
    {
      FrameView = null;
    }
    #endregion


    #region ISupportInitialize
    /// <summary>
    /// False only between BeginInit and EndInit, while the designer sets properties; every handler
    /// below does nothing in that window. It starts true so instances built in code work without
    /// calling BeginInit.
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

    #region FrameView
    FrameViewControl mFrameView;

    [Category("Linking")]
    public FrameViewControl FrameView
    {
      [DebuggerStepThrough]
      get {return mFrameView;}
      set
      {
        // Reassigning the same view is a no-op, which prevents subscribing the handler twice.
        if(mFrameView != value)
        {
          if(mFrameView != null)
          {
            mFrameView.ContextMenuStrip = null;
            mFrameView.DisplayFieldTypeChanged -= FrameView_DisplayFieldTypeChanged;
          }
          mFrameView = value;
          if(mFrameView != null)
          {
            mFrameView.ContextMenuStrip = contextMenuStrip;
            mFrameView.DisplayFieldTypeChanged += FrameView_DisplayFieldTypeChanged;
          }
        }
      }
    }
    #endregion

    #region FrameView_DisplayFieldTypeChanged
    /// <summary>
    /// Refreshes the items when the view changes its field type from outside the menu; the counter
    /// check skips the refresh if the change comes while a refresh is already running.
    /// </summary>
    void FrameView_DisplayFieldTypeChanged(object sender, EventArgs e)
    {
      if(Initialized && DisableNotifyCount == 0)
        UpdateContextMenuItems();
    }
    #endregion

    #region UpdateContextMenuItems
    /// <summary>
    /// Nesting counter that is above zero only while UpdateContextMenuItems runs; the event and
    /// click handlers act only when it is zero. A counter rather than a flag keeps nested refreshes
    /// correct, since each call undoes only its own increment.
    /// </summary>
    int DisableNotifyCount;

    void UpdateContextMenuItems()
    {
      DisableNotifyCount++;

      if(FrameView != null)
      {
        interlaceMenuItem.Text = Localize.Txt_Standard_InterlaceOptions_CE42F07A034C4560A1164E43B4B25DAA;

        topFieldToolStripMenuItem.Text = Localize.Txt_ListOption_OnlyTopField_C45F0840129C45408D34CADA02BDF8EE;
        bottomFieldToolStripMenuItem.Text = Localize.Txt_ListOption_OnlyBottomField_26F9EB502BE64C2BA34110EAD274C9EA;
        frameToolStripMenuItem.Text = Localize.Txt_ListOption_BothFields_E465A07EC58643D0BA0E8C1D223BB79A;

				playbackMenuItem.Text = Localize.Txt_Standard_PlaybackOptions_6CB29176E4B54F0A8DF3A3636BFCF92F;

				// The localized caption gets a fixed, untranslated suffix appended.
				highPlaybackRateMenuItem.Text = Localize.Txt_Button_HighRate_7E9CE20FF4034E7B9E84FC75EA1511FF 
          + " (max. 60Hz)";

				highPlaybackRateMenuItem.ToolTipText = Localize.Txt_ToolTip_HighRate_8D4D7C3B9DCA4395B09213C7E3EE99FD;

        realTimeByDynFrameSizeMenuItem.Text = Localize.Txt_Button_SmallerResolutionPermitted_76C3DA2314674FDFBBFD74E23CF4AA40;
        realTimeByDynFrameSizeMenuItem.ToolTipText = Localize.Txt_ToolTip_SmallerResolutionPermitted_CAB05B0E123B4E2FBC9016860ECED674;

        nonePlaybackLatencyMenuItem.Text = Localize.Txt_Button_LowLatency_ACD09884A79A4AD995B94C5A0290F9C2;
        nonePlaybackLatencyMenuItem.ToolTipText = Localize.Txt_ToolTip_LowLatency_73E564A7B93D4A35863F2A331E3ACF8E;

        playbackStatMenuItem.Text = Localize.Txt_Button_PlaybackShowDetails_E6EEE0EE53164B6AABF1FB53681D0F46;

        // Exactly one field item is checked for each of the three modes; if the view reports any
        // other mode, none of them is checked.
        topFieldToolStripMenuItem.Checked = FrameView.DisplayFieldType == MedullaMedia.DeinterlaceModeType.OnlyTopField;
        bottomFieldToolStripMenuItem.Checked = FrameView.DisplayFieldType == MedullaMedia.DeinterlaceModeType.OnlyBottomField;
        frameToolStripMenuItem.Checked = FrameView.DisplayFieldType == MedullaMedia.DeinterlaceModeType.None;

        playbackStatMenuItem.Checked = FrameView.PlayDetailsViewVisible;
        highPlaybackRateMenuItem.Checked = FrameView.UseHighPlaybackRateEnabled;
        realTimeByDynFrameSizeMenuItem.Checked = FrameView.ReducePlaybackFrameSizeAtLowSpeedEnabled;

        // All four playback items follow the play thread state, so they are greyed out when it is
        // off; the interlace items stay enabled in every case.
        playbackStatMenuItem.Enabled = FrameView.PlayThreadEnabled;
        highPlaybackRateMenuItem.Enabled = FrameView.PlayThreadEnabled;
        nonePlaybackLatencyMenuItem.Enabled = FrameView.PlayThreadEnabled;
        realTimeByDynFrameSizeMenuItem.Enabled = FrameView.PlayThreadEnabled;
      }

      DisableNotifyCount--;
    }
		#endregion


		#region contextMenuStrip_Opening
		/// <summary>
		/// Refreshing just before the menu is shown makes it reflect settings that were changed
		/// elsewhere since it was last open.
		/// </summary>
		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
    {
      Medulla.VerboseEvent("FrameViewOptionMenuComponent Opening Context-Menu");
      UpdateContextMenuItems();
    }
		#endregion


		#region topFieldToolStripMenuItem_Click
		/// <summary>
		/// The field items do not use CheckOnClick, so their check marks change only through the
		/// next refresh, which reads the mode back from the view.
		/// </summary>
		private void topFieldToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if(Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent Top-Field");
        FrameView.DisplayFieldType = MedullaMedia.DeinterlaceModeType.OnlyTopField;
      }
    }
    #endregion


    #region bottomFieldToolStripMenuItem_Click
    private void bottomFieldToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if(Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent Bottom-Field");
        FrameView.DisplayFieldType = MedullaMedia.DeinterlaceModeType.OnlyBottomField;
      }
    }
    #endregion


    #region frameToolStripMenuItem_Click
    private void frameToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if(Initialized && DisableNotifyCount == 0)
        FrameView.DisplayFieldType = MedullaMedia.DeinterlaceModeType.None;
    }
    #endregion


    #region playbackStatMenuItem_Click
    /// <summary>
    /// Because CheckOnClick is set, the item toggles Checked before Click is raised, so the handler
    /// reads the user's new choice. The other playback handlers below rely on the same order.
    /// </summary>
    private void playbackStatMenuItem_Click(object sender, EventArgs e)
    {
      if(Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent Playback-Stat " + playbackStatMenuItem.Checked);
        FrameView.PlayDetailsViewVisible = playbackStatMenuItem.Checked;
      }
    }
    #endregion


    #region highPlaybackRateMenuItem_Click
    private void highPlaybackRateMenuItem_Click(object sender, EventArgs e)
    {
      if(Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent HighPlaybackRate " + highPlaybackRateMenuItem.Checked);
        FrameView.UseHighPlaybackRateEnabled = highPlaybackRateMenuItem.Checked;
      }
    }
    #endregion


    #region realTimeByDynFrameSizeMenuItem_Click
    private void realTimeByDynFrameSizeMenuItem_Click(object sender, EventArgs e)
    {
      if(Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent ReducePlaybackSize " + realTimeByDynFrameSizeMenuItem.Checked);
        FrameView.ReducePlaybackFrameSizeAtLowSpeedEnabled = realTimeByDynFrameSizeMenuItem.Checked;
      }
    }
    #endregion


    #region nonePlaybackLatencyMenuItem_Click
    private void nonePlaybackLatencyMenuItem_Click(object sender, EventArgs e)
    {
      if(Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent NonePlaybackLatence " + nonePlaybackLatencyMenuItem.Checked);
        FrameView.UseNonePlaybackLatency = nonePlaybackLatencyMenuItem.Checked;
      }
    }
    #endregion
  }
}
