/*
 * Binds a track bar to the current frame of a MediaPropertyComponent's video stream. Media events
 * move the thumb through UpdateSlider, and user drags write a time in seconds back to the media.
 * DisableNotifyCount is raised around each direction so that a change made by one side is not
 * echoed back by the other.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
	public class TimeSliderControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
    private TrackBar trackBar;
    private int DisableNotifyCount = 0;
    /// <summary>
    /// Frames per second of the last video stream seen; stays 1 until UpdateSlider finds a stream.
    /// </summary>
    private double FrameRate = 1;

		public TimeSliderControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Stays disabled until OnlineChanged reports the linked media online.
			trackBar.Enabled = false;
    }

    #region Dispose

    protected override void Dispose(bool disposing)
		{
			if( disposing )
			  PrvDispose();

			if( disposing && (components != null))
			  components.Dispose();

			base.Dispose( disposing );
    }
    
    private void PrvDispose()
    {
      // Assigning null through the setter detaches the three event handlers from the media
      // component.
      MediaProperty = null;
    }
    #endregion

    #region Linking
    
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
            mMediaProperty.OnlineChanged -= new System.EventHandler(mMediaProperty_OnlineChanged);
            mMediaProperty.MediaDurationChanged -= new EventHandler(mMediaProperty_MediaDurationChanged);
            mMediaProperty.MediaTimeChanged -= new EventHandler(mMediaProperty_MediaTimeCodeChanged);
          }

          mMediaProperty = value;

          if (mMediaProperty != null)
          {
            mMediaProperty.OnlineChanged += new System.EventHandler(mMediaProperty_OnlineChanged);
            mMediaProperty.MediaDurationChanged += new EventHandler(mMediaProperty_MediaDurationChanged);
            mMediaProperty.MediaTimeChanged += new EventHandler(mMediaProperty_MediaTimeCodeChanged);
          }

          UpdateSlider();
        }
      }
    }

    private void mMediaProperty_MediaTimeCodeChanged(object sender, EventArgs e)
    {
      if (DisableNotifyCount == 0)
      {
        UpdateSlider();
      }
    }

    private void mMediaProperty_MediaDurationChanged(object sender, EventArgs e)
    {
      UpdateSlider();
    }

    private void mMediaProperty_OnlineChanged(object sender, System.EventArgs e)
    {
      trackBar.Enabled = MediaProperty != null && MediaProperty.Online;
    }

    private void UpdateSlider()
    {
      ++DisableNotifyCount;
      if (MediaProperty != null && MediaProperty.VideoStreamInf != null)
      {
        VideoStreamInfo vsi = MediaProperty.VideoStreamInf;
        FrameRate = vsi.FrameRate.Rate;
        // Frames run from 0 to Duration-1, so a 250-frame clip gives Maximum 249, and the current
        // frame is clamped to that.
        trackBar.Maximum = (int)(vsi.Duration.FrameNumber - 1);
        trackBar.Value = Math.Min(trackBar.Maximum, (int)MediaProperty.MediaTimeCode.FrameNumber);
        // Puts one tick per second of video, rounded: 25 fps gives 25, and 29.97 gives 30.
        trackBar.TickFrequency = (int)(FrameRate + 0.5);
      }
      --DisableNotifyCount;
    }

    private void trackBar_Scroll(object sender, System.EventArgs e)
    {
      if (DisableNotifyCount == 0)
      {
        ++DisableNotifyCount;
        if (MediaProperty != null)
        {
          // Converts a frame index to seconds: value 100 at 25 fps sets 4.0. With the count
          // raised, a MediaTimeChanged raised by this write does not call UpdateSlider.
          MediaProperty.MediaTime = trackBar.Value / FrameRate;
        }
        --DisableNotifyCount;
      }
    }

    #endregion
    #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.trackBar = new System.Windows.Forms.TrackBar();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
      this.SuspendLayout();
      // 
      // trackBar
      // 
      this.trackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.trackBar.Location = new System.Drawing.Point(0, 0);
      this.trackBar.Name = "trackBar";
      this.trackBar.Size = new System.Drawing.Size(668, 150);
      this.trackBar.TabIndex = 0;
      this.trackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
      this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
      // 
      // TimeSliderControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.trackBar);
      this.Name = "TimeSliderControl";
      this.Size = new System.Drawing.Size(668, 150);
      ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion
	}
}
