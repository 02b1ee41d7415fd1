/*
 * Drives a media property's time from a wall clock while playing. Play records the start time and
 * restarts a Stopwatch. A 20 ms Windows Forms timer then sets the property's MediaTimeCode to the
 * start time plus elapsed seconds times PlaybackSpeed, rounded on the property's frame duration.
 * Playback ends when that time reaches the clipped out-last time code, on Stop, or when the
 * property goes offline, is replaced, or is unlinked. The property's Playing flag is set and
 * cleared together with this component's.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Plays the media of a media property: while playing, the property's time runs at the clip's rate
	/// (times PlaybackSpeed) through its clipped range and stops at its end.
	/// </summary>
	[ToolboxItem(true)]
	[DefaultProperty("MediaPropertyService")]
	[Description("Media-Playback")]
	public class MediaPlaybackComponent : Component
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer playTimer;

		private MediaPropertyComponent mMediaPropertyService;
		private bool mPlaying;
		private double mPlaybackSpeed = 1.0;
		/// <summary>
		/// Played time is PlayStartTime plus PlayClock's elapsed seconds times the speed; the two
		/// are reset together on Play and on each speed change during playback.
		/// </summary>
		private Stopwatch PlayClock = new Stopwatch();
		private double PlayStartTime;

		[Description("Property 'PlaybackSpeed' modified")]
		public event EventHandler PlaybackSpeedChanged;

		public void OnPlaybackSpeedChanged(EventArgs e)
		{
			if (PlaybackSpeedChanged != null)
				PlaybackSpeedChanged(this, e);
		}

		#region ctor & dispose
		public MediaPlaybackComponent()
		{
			InitializeComponent();
		}

		public MediaPlaybackComponent(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			playTimer = new System.Windows.Forms.Timer(components);
			playTimer.Interval = 20;
			playTimer.Tick += playTimer_Tick;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Stop();
				MediaPropertyService = null;
				PlaybackSpeedChanged = null;
			}
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
		#endregion

		[Category("Linking")]
		[DefaultValue(typeof(MediaPropertyComponent), "null")]
		public MediaPropertyComponent MediaPropertyService
		{
			get { return mMediaPropertyService; }
			set
			{
				if (mMediaPropertyService != value)
				{
					if (mMediaPropertyService != null)
					{
						Stop();
						mMediaPropertyService.MediaChanged -= mMediaPropertyService_MediaChanged;
					}
					mMediaPropertyService = value;
					if (mMediaPropertyService != null)
						mMediaPropertyService.MediaChanged += mMediaPropertyService_MediaChanged;
				}
			}
		}

		private void mMediaPropertyService_MediaChanged(object sender, EventArgs e)
		{
			if (Playing && !mMediaPropertyService.Online)
				Stop();
		}

		[Browsable(false)]
		public bool Playing
		{
			get { return mPlaying; }
		}

		[Category("Playback")]
		[DefaultValue(1.0)]
		public double PlaybackSpeed
		{
			get { return mPlaybackSpeed; }
			set
			{
				if (mPlaybackSpeed != value)
				{
					// Rebasing keeps the time already played from being rescaled: with a start of
					// 10 s and 4 s elapsed at 1.0, the time is 14 s, and switching to 2.0 without
					// a rebase would jump it to 18 s.
					if (Playing)
					{ // continue from the current time at the new speed
						PlayStartTime = mMediaPropertyService.MediaTimeCode.Time;
						PlayClock.Restart();
					}
					mPlaybackSpeed = value;
					OnPlaybackSpeedChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The current playback time (the time of the media property).
		/// </summary>
		[Browsable(false)]
		public TimeCode MediaTimeCode
		{
			get
			{
				if (mMediaPropertyService == null)
					return TimeCode.Disabled;
				return mMediaPropertyService.MediaTimeCode;
			}
		}

		public void Play()
		{
			if (Playing || mMediaPropertyService == null || !mMediaPropertyService.Online)
				return;

			MediaPropertyComponent prop = mMediaPropertyService;
			TimeCode start = prop.MediaTimeCode;
			// A start at or past the out-last time code, or before the in point, restarts at the
			// in point, moved onto the work area by WorkareaClipTimeCode.
			if (start >= prop.ClippedOutLastTimeCode || start < prop.ClippedInTimeCode)
			{ // at the end (or outside the range): start again at the begin
				start = prop.WorkareaClipTimeCode(prop.ClippedInTimeCode);
				prop.MediaTimeCode = start;
			}
			PlayStartTime = start.Time;
			PlayClock.Restart();
			mPlaying = true;
			prop.Playing = true;
			playTimer.Start();
		}

		public void Stop()
		{
			if (!Playing)
				return;
			playTimer.Stop();
			PlayClock.Stop();
			mPlaying = false;
			if (mMediaPropertyService != null)
				mMediaPropertyService.Playing = false;
		}

		public void TogglePlayback()
		{
			if (Playing)
				Stop();
			else
				Play();
		}

		/// <summary>
		/// Moves the media property's time to the time played so far; stops at the end of the range.
		/// </summary>
		private void Advance()
		{
			MediaPropertyComponent prop = mMediaPropertyService;
			double time = PlayStartTime + PlayClock.Elapsed.TotalSeconds * PlaybackSpeed;
			TimeCode tc = TimeCode.FromRoundSeconds(time, prop.FrameDuration);
			TimeCode last = prop.ClippedOutLastTimeCode;
			// Reaching or passing the last time code clamps to it and stops, so a late tick never
			// sets a time beyond the clipped range.
			if (tc >= last)
			{
				prop.MediaTimeCode = last;
				Stop();
			}
			else
			{
				prop.MediaTimeCode = tc;
			}
		}

		private void playTimer_Tick(object sender, EventArgs e)
		{
			// A tick still queued after Stop or after unlinking does nothing.
			if (Playing && mMediaPropertyService != null)
				Advance();
		}
	}
}
