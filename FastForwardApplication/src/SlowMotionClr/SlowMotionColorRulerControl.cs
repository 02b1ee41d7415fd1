/*
 * Paints the constant-speed ranges of a source clip over the visible part of its timeline: each
 * range is a block coloured by speed with a stripe coloured by method, plus second ticks, the
 * marked range and the target's play position. Times become pixels through the scroll bar's view
 * window over the source duration. Mark or media changes recompute the selected speed, which is
 * the speed of the range holding the mark-in time; a left click on a range marks it and selects
 * its speed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.SlowMotionClr
{
	/// <summary>
	/// The speed timeline: the speed ranges of the caret clip as colours over its source time (the method of each range as a
	/// stripe below), the marked range and the play position. A click selects the range under the mouse: it becomes the
	/// marked range of the source and its speed the selected speed.
	/// </summary>
	[ToolboxItem(true)]
	public class SlowMotionColorRulerControl : Control, ISupportInitialize
	{
		public enum RenderMethodType
		{
			FrameRepeat,
			FrameBlend,
			OpticalFlow
		}

		/// <summary>
		/// False between BeginInit and EndInit; while it is false, SetSelectedSpeed still stores
		/// the speed but raises no event.
		/// </summary>
		private bool Initialized = true;
		private IMediaEditConstSpeedKeyframeService mEditConstSpeedKeyframeService;
		private MediaPropertyComponent mSourceMediaProperty;
		private MediaPropertyComponent mTargetMediaProperty;
		private SlowMotionHScrollBarControl mTimelineScrollBar;
		private double mSelectedSpeed = 1.0;

		public event EventHandler SelectedSpeedChanged;

		public SlowMotionColorRulerControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = Color.FromArgb(48, 48, 48);
			ForeColor = Color.Gainsboro;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The linked properties with events unsubscribe in their setters, so nulling them
				// here detaches this control from those objects.
				EditConstSpeedKeyframeService = null;
				SourceMediaProperty = null;
				TargetMediaProperty = null;
				TimelineScrollBar = null;
				TimeMapService = null;
			}
			base.Dispose(disposing);
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
			UpdateSelectedSpeed();
		}

		#region Linking

		[Category("Linking")]
		public IMediaEditConstSpeedKeyframeService EditConstSpeedKeyframeService
		{
			get { return mEditConstSpeedKeyframeService; }
			set
			{
				if (mEditConstSpeedKeyframeService != value)
				{
					if (mEditConstSpeedKeyframeService != null)
						mEditConstSpeedKeyframeService.Modified -= mEditConstSpeedKeyframeService_Modified;
					mEditConstSpeedKeyframeService = value;
					if (mEditConstSpeedKeyframeService != null)
						mEditConstSpeedKeyframeService.Modified += mEditConstSpeedKeyframeService_Modified;
				}
			}
		}

		[Category("Linking")]
		public MediaPlaybackComponent MediaPlayback { get; set; }

		[Category("Linking")]
		public MediaPropertyComponent SourceMediaProperty
		{
			get { return mSourceMediaProperty; }
			set
			{
				// Moves both handlers from the old source to the new one; mark-range and media
				// changes each recompute the selected speed and repaint.
				if (mSourceMediaProperty != value)
				{
					if (mSourceMediaProperty != null)
					{
						mSourceMediaProperty.MarkRangeChanged -= Linked_Modified;
						mSourceMediaProperty.MediaChanged -= Linked_Modified;
					}
					mSourceMediaProperty = value;
					if (mSourceMediaProperty != null)
					{
						mSourceMediaProperty.MarkRangeChanged += Linked_Modified;
						mSourceMediaProperty.MediaChanged += Linked_Modified;
					}
				}
			}
		}

		[Category("Linking")]
		public MediaPropertyComponent TargetMediaProperty
		{
			get { return mTargetMediaProperty; }
			set
			{
				if (mTargetMediaProperty != value)
				{
					if (mTargetMediaProperty != null)
						mTargetMediaProperty.MediaTimeChanged -= Linked_Redraw;
					mTargetMediaProperty = value;
					if (mTargetMediaProperty != null)
						mTargetMediaProperty.MediaTimeChanged += Linked_Redraw;
				}
			}
		}

		[Category("Linking")]
		public SlowMotionHScrollBarControl TimelineScrollBar
		{
			get { return mTimelineScrollBar; }
			set
			{
				if (mTimelineScrollBar != value)
				{
					if (mTimelineScrollBar != null)
						mTimelineScrollBar.ViewChanged -= Linked_Redraw;
					mTimelineScrollBar = value;
					if (mTimelineScrollBar != null)
						mTimelineScrollBar.ViewChanged += Linked_Redraw;
				}
			}
		}

		[Category("Linking")]
		public IMediaTimeMapService TimeMapService { get; set; }

		private void Linked_Modified(object sender, EventArgs e)
		{
			UpdateSelectedSpeed();
			Invalidate();
		}

		private void mEditConstSpeedKeyframeService_Modified(object sender, EventArgs e)
		{
			// the editor knows the speed it set: the selected speed follows without the event
			if (mSourceMediaProperty != null && mSourceMediaProperty.Online)
				mSelectedSpeed = SpeedAt(Ranges, mSourceMediaProperty.MarkInTimeCode.Time);
			Invalidate();
		}

		private void Linked_Redraw(object sender, EventArgs e)
		{
			Invalidate();
		}

		#endregion

		/// <summary>The speed of the selected (marked) range: the speed at its start. It changes (with SelectedSpeedChanged) when
		/// another range is selected or marked, not when the speeds are edited (the editor knows the speed it sets).</summary>
		[Browsable(false)]
		public double SelectedSpeed
		{
			get { return mSelectedSpeed; }
		}

		private void SetSelectedSpeed(double speed)
		{
			if (mSelectedSpeed != speed)
			{
				mSelectedSpeed = speed;
				if (Initialized && SelectedSpeedChanged != null)
					SelectedSpeedChanged(this, EventArgs.Empty);
			}
		}

		private MediaConstSpeedRange[] Ranges
		{
			// Asks the service for its ranges on every read; with no service it yields an empty
			// array, which paints nothing and gives speed 1.0.
			get { return mEditConstSpeedKeyframeService != null ? mEditConstSpeedKeyframeService.GetRanges() : new MediaConstSpeedRange[0]; }
		}

		private static double SpeedAt(MediaConstSpeedRange[] ranges, double time)
		{
			// Returns the speed of the first range that ends after the time, so the ranges must be
			// in ascending order: with [0,2) at 0.5 and [2,5) at 2.0, time 3 gives 2.0, while time
			// 6 or an empty list gives 1.0.
			foreach (MediaConstSpeedRange r in ranges)
			{
				if (time < r.End)
					return r.Speed;
			}
			return 1.0;
		}

		private void UpdateSelectedSpeed()
		{
			if (mSourceMediaProperty == null || !mSourceMediaProperty.Online)
				return;
			SetSelectedSpeed(SpeedAt(Ranges, mSourceMediaProperty.MarkInTimeCode.Time));
		}

		/// <summary>Colour of a speed: grey at the original speed, to blue slower and to red faster (log scale, 1/100 ... 100).</summary>
		public static Color SpeedColor(double speed)
		{
			// Maps log10 of the speed to -1..1, blends from grey toward blue or red by the square
			// root of that amount, and clamps speeds of zero or below to full blue: 0.1 gives v
			// -0.5, a about 0.707 and the colour (66, 101, 200).
			double v = Math.Max(-1.0, Math.Min(1.0, Math.Log10(Math.Max(1e-9, speed)) / 2.0));
			Color slow = Color.FromArgb(40, 90, 230), normal = Color.FromArgb(130, 130, 130), fast = Color.FromArgb(230, 60, 40);
			Color to = v < 0 ? slow : fast;
			double a = Math.Sqrt(Math.Abs(v));
			return Color.FromArgb((int)(normal.R + (to.R - normal.R) * a), (int)(normal.G + (to.G - normal.G) * a), (int)(normal.B + (to.B - normal.B) * a));
		}

		public static Color MethodColor(int method)
		{
			switch (method)
			{
				case 1:
					return Color.DodgerBlue;
				case 2:
					return Color.Orange;
				default:
					return Color.Silver;
			}
		}

		#region Geometry

		private double Duration
		{
			// Zero when no source is online, which makes OnPaint and OnMouseDown return early;
			// otherwise it is at least 1e-6, so a zero-length clip never yields a zero duration.
			get { return (mSourceMediaProperty != null && mSourceMediaProperty.Online) ? Math.Max(1e-6, mSourceMediaProperty.MediaDurationTimeCode.Time) : 0.0; }
		}

		private double ViewStart
		{
			// The scroll bar gives fractions of the duration: with 20 s, 0.25 and 0.5, the view
			// spans 5 s to 15 s.
			get { return Duration * (mTimelineScrollBar != null ? mTimelineScrollBar.ViewStart : 0.0); }
		}

		private double ViewLength
		{
			get { return Duration * (mTimelineScrollBar != null ? mTimelineScrollBar.ViewLength : 1.0); }
		}

		private float XOf(double time)
		{
			// Linear map of the view onto the width: in that view, at 400 pixels, 10 s lands at x
			// 200, and TimeOf takes x 200 back to 10 s.
			return (float)((time - ViewStart) / ViewLength * ClientSize.Width);
		}

		private double TimeOf(int x)
		{
			return ViewStart + ViewLength * x / Math.Max(1, ClientSize.Width);
		}

		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			double duration = Duration;
			// Returning here when no source is online also guards the source accesses further
			// down.
			if (duration <= 0.0)
				return;
			int height = ClientSize.Height;
			int stripe = Math.Max(4, height / 8);
			MediaConstSpeedRange[] ranges = Ranges;
			using (Font font = new Font(Font.FontFamily, 8f))
			{
				foreach (MediaConstSpeedRange r in ranges)
				{
					// Ranges are clipped to the source duration and to the control; ranges wholly
					// outside the view are skipped.
					float x0 = Math.Max(0f, XOf(r.Start)), x1 = Math.Min(ClientSize.Width, XOf(Math.Min(r.End, duration)));
					if (x1 <= x0)
						continue;
					using (Brush b = new SolidBrush(SpeedColor(r.Speed)))
						g.FillRectangle(b, x0, 14, x1 - x0, height - 14 - stripe);
					using (Brush b = new SolidBrush(MethodColor(r.Method)))
						g.FillRectangle(b, x0, height - stripe, x1 - x0, stripe);
					string text = string.Format("{0:0.#} %", r.Speed * 100.0);
					// The percentage is written only when it fits inside the block with 2 pixels
					// to spare.
					if (g.MeasureString(text, font).Width < x1 - x0 - 4)
						g.DrawString(text, font, Brushes.White, x0 + 2, 16);
					g.DrawLine(Pens.Black, x0, 14, x0, height);
				}
				// time ticks (seconds of the source)
				double step = Math.Pow(10, Math.Ceiling(Math.Log10(Math.Max(1e-3, ViewLength / 10.0))));
				using (Pen pen = new Pen(ForeColor))
				using (Brush brush = new SolidBrush(ForeColor))
				{
					for (double t = Math.Ceiling(ViewStart / step) * step; t <= ViewStart + ViewLength; t += step)
					{
						float x = XOf(t);
						g.DrawLine(pen, x, 8, x, 13);
						g.DrawString(string.Format("{0:0.##}", t), font, brush, x + 1, -1);
					}
				}
			}
			// marked range
			float m0 = XOf(mSourceMediaProperty.MarkInTimeCode.Time), m1 = XOf(mSourceMediaProperty.MarkOutTimeCode.Time);
			using (Pen pen = new Pen(Color.Yellow, 2f))
				g.DrawRectangle(pen, m0, 14, Math.Max(1f, m1 - m0 - 1), height - 15);
			// play position of the target, in source time
			if (mTargetMediaProperty != null && mTargetMediaProperty.Online && TimeMapService != null)
			{
				float x = XOf(TimeMapService.SourceTimeFromTarget(mTargetMediaProperty.MediaTimeCode.Time));
				g.DrawLine(Pens.White, x, 0, x, height);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			double duration = Duration;
			if (e.Button != MouseButtons.Left || duration <= 0.0)
				return;
			// The click position becomes a source time, and the range containing it is selected,
			// with its start inclusive and its end exclusive.
			double time = TimeOf(e.X);
			foreach (MediaConstSpeedRange r in Ranges)
			{
				if (time >= r.Start && time < r.End)
				{
					Rational step = mSourceMediaProperty.FrameDuration;
					// Mark in and mark out are rounded to the source frame duration, with the out
					// point clipped to the clip's length; the range's speed then becomes the
					// selected speed and raises its event.
					mSourceMediaProperty.MarkInTimeCode = TimeCode.FromRoundSeconds(r.Start, step);
					mSourceMediaProperty.MarkOutTimeCode = TimeCode.FromRoundSeconds(Math.Min(r.End, duration), step);
					SetSelectedSpeed(r.Speed);
					Invalidate();
					break;
				}
			}
		}
	}
}
