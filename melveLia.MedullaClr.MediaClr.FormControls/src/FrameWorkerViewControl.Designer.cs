namespace melveLia.MedullaClr.MediaClr.FormControls
{
  partial class FrameWorkerViewControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private MediaFrameWorkerComponentClr mediaFrameWorker;
    private FrameViewControl frameView;
    private melveLia.MedullaClr.MedullaCommandComponentClr finishCommand;
    private System.Windows.Forms.Timer visibleCheckTimer;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        PrvDispose();

        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.mediaFrameWorker = new MediaFrameWorkerComponentClr(this.components);
      this.finishCommand = new melveLia.MedullaClr.MedullaCommandComponentClr(this.components);
      this.visibleCheckTimer = new System.Windows.Forms.Timer(this.components);
      this.frameView = new FrameViewControl();
      ((System.ComponentModel.ISupportInitialize)(this.mediaFrameWorker)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.finishCommand)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.frameView)).BeginInit();
      this.SuspendLayout();
      // 
      // mediaFrameWorker
      // 
      this.mediaFrameWorker.FinishCommand = this.finishCommand;
      this.mediaFrameWorker.MaxPendings = 0;
      // 
      // finishCommand
      // 
      this.finishCommand.DebugName = "Frame Worker View Finish";
      this.finishCommand.Filter = melveLia.MedullaClr.MedullaCommandComponentClr.FilterType.ClrHostReady;
      this.finishCommand.Command += new System.EventHandler<melveLia.MedullaClr.MedullaCommandComponentClr.CommandEventArgs>(this.finishCommand_Command);
      // 
      // visibleCheckTimer
      // 
      this.visibleCheckTimer.Interval = 800;
      this.visibleCheckTimer.Tick += new System.EventHandler(this.visibleCheckTimer_Tick);
      // 
      // frameView
      // 
      this.frameView.AllowDrop = true;
      this.frameView.AsynRefresh = false;
      this.frameView.BackColor = System.Drawing.Color.FromArgb( 64, 64, 64);
      this.frameView.BorderSize = 0;
      this.frameView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.frameView.ForeColor = System.Drawing.Color.White;
      this.frameView.Location = new System.Drawing.Point(0, 0);
      this.frameView.Name = "frameView";
      this.frameView.NoMediaText = null;
      this.frameView.Size = new System.Drawing.Size(150, 150);
      this.frameView.TabIndex = 0;
			this.frameView.SizeChanged += new System.EventHandler(this.frameView_SizeChanged);
      // 
      // FrameWorkerViewControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.frameView);
      this.Name = "FrameWorkerViewControl";
      this.Load += new System.EventHandler(this.FrameWorkerViewControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.mediaFrameWorker)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.finishCommand)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.frameView)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
