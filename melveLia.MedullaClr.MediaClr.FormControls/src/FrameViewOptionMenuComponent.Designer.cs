namespace melveLia.MedullaClr.MediaClr.FormControls
{
  partial class FrameViewOptionMenuComponent
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem interlaceMenuItem;
    private System.Windows.Forms.ToolStripMenuItem topFieldToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem bottomFieldToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem frameToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem playbackMenuItem;
    private System.Windows.Forms.ToolStripMenuItem highPlaybackRateMenuItem;
    private System.Windows.Forms.ToolStripMenuItem realTimeByDynFrameSizeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem nonePlaybackLatencyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem playbackStatMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

    /// <summary> 
    /// Bereinigen aller verwendeten Ressourcen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        PrvDispose();

        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.interlaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.topFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.bottomFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.frameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.playbackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.highPlaybackRateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.realTimeByDynFrameSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.nonePlaybackLatencyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.playbackStatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.contextMenuStrip.SuspendLayout();
      // 
      // contextMenuStrip
      // 
      this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.interlaceMenuItem,
            this.playbackMenuItem});
      this.contextMenuStrip.Name = "contextMenuStrip";
      this.contextMenuStrip.Size = new System.Drawing.Size(167, 48);
      this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
      // 
      // interlaceMenuItem
      // 
      this.interlaceMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topFieldToolStripMenuItem,
            this.bottomFieldToolStripMenuItem,
            this.frameToolStripMenuItem});
      this.interlaceMenuItem.Name = "interlaceMenuItem";
      this.interlaceMenuItem.Size = new System.Drawing.Size(166, 22);
      this.interlaceMenuItem.Text = "Interlace Options";
      // 
      // topFieldToolStripMenuItem
      // 
      this.topFieldToolStripMenuItem.Name = "topFieldToolStripMenuItem";
      this.topFieldToolStripMenuItem.Size = new System.Drawing.Size( 152, 22);
      this.topFieldToolStripMenuItem.Text = "Top Field";
      this.topFieldToolStripMenuItem.Click += new System.EventHandler(this.topFieldToolStripMenuItem_Click);
      // 
      // bottomFieldToolStripMenuItem
      // 
      this.bottomFieldToolStripMenuItem.Name = "bottomFieldToolStripMenuItem";
      this.bottomFieldToolStripMenuItem.Size = new System.Drawing.Size( 152, 22);
      this.bottomFieldToolStripMenuItem.Text = "Bottom Field";
      this.bottomFieldToolStripMenuItem.Click += new System.EventHandler(this.bottomFieldToolStripMenuItem_Click);
      // 
      // frameToolStripMenuItem
      // 
      this.frameToolStripMenuItem.Name = "frameToolStripMenuItem";
      this.frameToolStripMenuItem.Size = new System.Drawing.Size( 152, 22);
      this.frameToolStripMenuItem.Text = "Frame";
      this.frameToolStripMenuItem.Click += new System.EventHandler(this.frameToolStripMenuItem_Click);
      // 
      // playbackMenuItem
      // 
      this.playbackMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.highPlaybackRateMenuItem,
            this.realTimeByDynFrameSizeMenuItem,
            this.nonePlaybackLatencyMenuItem,
            this.toolStripSeparator1,
            this.playbackStatMenuItem});
      this.playbackMenuItem.Name = "playbackMenuItem";
      this.playbackMenuItem.Size = new System.Drawing.Size(166, 22);
      this.playbackMenuItem.Text = "Playback Options";
      // 
      // highPlaybackRateMenuItem
      // 
      this.highPlaybackRateMenuItem.CheckOnClick = true;
      this.highPlaybackRateMenuItem.Name = "highPlaybackRateMenuItem";
      this.highPlaybackRateMenuItem.Size = new System.Drawing.Size( 204, 22);
      this.highPlaybackRateMenuItem.Text = "High Rate (max. 60Hz)";
      this.highPlaybackRateMenuItem.ToolTipText = "Use a higher playback rate if the video has it.\r\nThis is a extrem render intensive" +
          " process!";
      this.highPlaybackRateMenuItem.Click += new System.EventHandler(this.highPlaybackRateMenuItem_Click);
      // 
      // realTimeByDynFrameSizeMenuItem
      // 
      this.realTimeByDynFrameSizeMenuItem.CheckOnClick = true;
      this.realTimeByDynFrameSizeMenuItem.Name = "realTimeByDynFrameSizeMenuItem";
      this.realTimeByDynFrameSizeMenuItem.Size = new System.Drawing.Size( 204, 22);
      this.realTimeByDynFrameSizeMenuItem.Text = "Allow smaller Resolution";
      this.realTimeByDynFrameSizeMenuItem.ToolTipText = "Reduce the resolution if the render-speed is to slow. \r\nRealtime-Playback was force" +
          "d! ";
      this.realTimeByDynFrameSizeMenuItem.Click += new System.EventHandler(this.realTimeByDynFrameSizeMenuItem_Click);
      // 
      // nonePlaybackLatencyMenuItem
      // 
      this.nonePlaybackLatencyMenuItem.CheckOnClick = true;
      this.nonePlaybackLatencyMenuItem.Name = "nonePlaybackLatencyMenuItem";
      this.nonePlaybackLatencyMenuItem.Size = new System.Drawing.Size( 204, 22);
      this.nonePlaybackLatencyMenuItem.Text = "Low Latency";
      this.nonePlaybackLatencyMenuItem.ToolTipText = "Use a very small/short buffering technik for a very fast response.  \r\nThe effect o" +
          "f a parameter change is displayed just even.\r\n\r\nThis option could breaks the  r" +
          "eal-time playback.";
      this.nonePlaybackLatencyMenuItem.Click += new System.EventHandler(this.nonePlaybackLatencyMenuItem_Click);
      // 
      // playbackStatMenuItem
      // 
      this.playbackStatMenuItem.CheckOnClick = true;
      this.playbackStatMenuItem.Name = "playbackStatMenuItem";
      this.playbackStatMenuItem.Size = new System.Drawing.Size( 204, 22);
      this.playbackStatMenuItem.Text = "Show Timing Details";
      this.playbackStatMenuItem.Click += new System.EventHandler(this.playbackStatMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size( 341, 6);
      this.contextMenuStrip.ResumeLayout(false);

    }

    #endregion
  }
}
