/*
 * Keeps the visible window of a timeline as two fractions and changes it with the mouse. Every
 * input path ends in SetView, which clamps the window and raises ViewChanged only when it really
 * changed. A left press records the pointer x, the current window and a drag mode; each later move
 * measures from that snapshot until release clears the mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.SlowMotionClr
{
	/// <summary>
	/// Scrolls and zooms the speed timeline: the slider is the visible part of the clip (ViewStart, ViewLength as parts of
	/// the whole). Dragging the slider scrolls, dragging its ends or the mouse wheel zooms, a double click shows all.
	/// </summary>
	[ToolboxItem(true)]
	public class SlowMotionHScrollBarControl : Control, ISupportInitialize
	{
		/// <summary>
		/// The smallest window SetView allows is one hundredth of the whole; Grip is the pixel
		/// distance from a slider end that still grabs that end.
		/// </summary>
		private const double MinLength = 0.01;
		private const int Grip = 5;

		private double mViewStart = 0.0;
		private double mViewLength = 1.0;
		private Padding mSliderPadding = Padding.Empty;
		private int mDragMode; // 0 none, 1 move, 2 left end, 3 right end
		private int mDragX;
		private double mDragStart, mDragLength;

		public event EventHandler ViewChanged;

		public SlowMotionHScrollBarControl()
		{
			// ResizeRedraw is needed because the track and slider rectangles are derived from the
			// client size.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
				| ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Space around the slider inside the control.</summary>
		[Category("Layout")]
		public Padding SliderPadding
		{
			get { return mSliderPadding; }
			set
			{
				mSliderPadding = value;
				Invalidate();
			}
		}

		[Browsable(false)]
		public double ViewStart
		{
			get { return mViewStart; }
		}

		[Browsable(false)]
		public double ViewLength
		{
			get { return mViewLength; }
		}

		/// <summary>Shows the part [start, start + length) of the whole (0 ... 1).</summary>
		public void SetView(double start, double length)
		{
			// Length is clamped first, then start is kept so the window ends at or before 1.
			// Example: start 0.95 with length 0.1 gives start 0.9.
			length = Math.Max(MinLength, Math.Min(1.0, length));
			start = Math.Max(0.0, Math.Min(1.0 - length, start));
			if (start != mViewStart || length != mViewLength)
			{
				mViewStart = start;
				mViewLength = length;
				Invalidate();
				if (ViewChanged != null)
					ViewChanged(this, EventArgs.Empty);
			}
		}

		private Rectangle Track
		{
			get
			{
				Rectangle r = ClientRectangle;
				// Width and height are at least 1, so the mouse handlers can divide by
				// Track.Width.
				return new Rectangle(r.Left + mSliderPadding.Left, r.Top + mSliderPadding.Top,
					Math.Max(1, r.Width - mSliderPadding.Horizontal), Math.Max(1, r.Height - mSliderPadding.Vertical));
			}
		}

		private Rectangle Slider
		{
			get
			{
				Rectangle t = Track;
				int x0 = t.Left + (int)Math.Round(mViewStart * t.Width);
				int x1 = t.Left + (int)Math.Round((mViewStart + mViewLength) * t.Width);
				// Example: track width 200, start 0.25, length 0.5 gives x0 = left + 50 and width
				// 100; the width never drops below 2 * Grip.
				return new Rectangle(x0, t.Top, Math.Max(2 * Grip, x1 - x0), t.Height);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle t = Track, s = Slider;
			using (Brush track = new SolidBrush(Color.FromArgb(70, 70, 70)))
				e.Graphics.FillRectangle(track, t);
			using (Brush slider = new SolidBrush(Color.FromArgb(150, 150, 150)))
				e.Graphics.FillRectangle(slider, s);
			e.Graphics.DrawRectangle(Pens.Black, s.X, s.Y, s.Width - 1, s.Height - 1);
			e.Graphics.FillRectangle(Brushes.Gainsboro, s.Left + 1, s.Top + 1, 2, s.Height - 2);
			e.Graphics.FillRectangle(Brushes.Gainsboro, s.Right - 3, s.Top + 1, 2, s.Height - 2);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			Rectangle s = Slider;
			mDragX = e.X;
			mDragStart = mViewStart;
			mDragLength = mViewLength;
			// The left end is tested first, so on a slider so narrow that both ends are in reach,
			// a press grabs the left end.
			if (Math.Abs(e.X - s.Left) <= Grip)
				mDragMode = 2;
			else if (Math.Abs(e.X - s.Right) <= Grip)
				mDragMode = 3;
			else if (e.X > s.Left && e.X < s.Right)
				mDragMode = 1;
			else
			{
				// a click beside the slider pages to it
				double at = (double)(e.X - Track.Left) / Track.Width;
				SetView(at - mViewLength / 2.0, mViewLength);
				mDragMode = 0;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			double d = (double)(e.X - mDragX) / Track.Width;
			switch (mDragMode)
			{
				case 1:
					SetView(mDragStart + d, mDragLength);
					break;
				case 2:
					// Keeps the right end fixed, with start at least 0 and length at least
					// MinLength. Example: start 0.3, length 0.4, d -0.5 becomes -0.3, giving
					// SetView(0, 0.7).
					d = Math.Max(-mDragStart, Math.Min(d, mDragLength - MinLength));
					SetView(mDragStart + d, mDragLength - d);
					break;
				case 3:
					// Length is capped at 1 - start so SetView never has to move the start.
					SetView(mDragStart, Math.Min(mDragLength + d, 1.0 - mDragStart));
					break;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			mDragMode = 0;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			double center = mViewStart + mViewLength / 2.0;
			// Zooms around the centre. Example: start 0.2, length 0.4; wheel up gives length 0.32,
			// start 0.24.
			double length = mViewLength * (e.Delta > 0 ? 0.8 : 1.25);
			SetView(center - length / 2.0, length);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			SetView(0.0, 1.0);
		}
	}
}
