/*
 * Draws a colour bar from 1 % to 10000 % speed on a logarithmic scale, with percentage ticks below
 * it and a yellow triangle at the selected speed. The colours come from the ruler's SpeedColor. A
 * linked ruler pushes its selected speed here through SelectedSpeedChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.SlowMotionClr
{
	/// <summary>The legend of the speed colours of the ruler (1 % ... 10000 %, log scale) with the selected speed marked.</summary>
	[ToolboxItem(true)]
	public class SlowMotionColorLegendControl : Control, ISupportInitialize
	{
		/// <summary>
		/// Speed factors of the tick labels; each is printed times 100, so 0.25 shows as 25%.
		/// </summary>
		private static readonly double[] Labels = { 0.01, 0.1, 0.25, 0.5, 1.0, 2.0, 4.0, 10.0, 100.0 };
		private const double MinSpeed = 0.01, MaxSpeed = 100.0;

		private SlowMotionColorRulerControl mRuler;
		private double mSelectedSpeed = 1.0;

		public SlowMotionColorLegendControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = Color.FromArgb(48, 48, 48);
			ForeColor = Color.Gainsboro;
		}

		protected override void Dispose(bool disposing)
		{
			// Unlinking removes the handler from the ruler, which would otherwise keep calling
			// this control after it is disposed.
			if (disposing)
				Ruler = null;
			base.Dispose(disposing);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>The ruler whose colours this legend explains; its selected speed is shown here too.</summary>
		[Category("Linking")]
		public SlowMotionColorRulerControl Ruler
		{
			get { return mRuler; }
			set
			{
				if (mRuler != value)
				{
					if (mRuler != null)
						mRuler.SelectedSpeedChanged -= mRuler_SelectedSpeedChanged;
					mRuler = value;
					if (mRuler != null)
						mRuler.SelectedSpeedChanged += mRuler_SelectedSpeedChanged;
				}
			}
		}

		private void mRuler_SelectedSpeedChanged(object sender, EventArgs e)
		{
			SelectedSpeed = mRuler.SelectedSpeed;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double SelectedSpeed
		{
			get { return mSelectedSpeed; }
			set
			{
				if (mSelectedSpeed != value)
				{
					mSelectedSpeed = value;
					Invalidate();
				}
			}
		}

		private Rectangle Bar
		{
			// The bar keeps an 8-pixel margin and takes a third of the height, at least 1 pixel
			// wide and 4 pixels high, so a tiny control still gets a drawable rectangle.
			get { return new Rectangle(8, 8, Math.Max(1, ClientSize.Width - 16), Math.Max(4, ClientSize.Height / 3)); }
		}

		private float XOf(double speed)
		{
			Rectangle bar = Bar;
			// Clamps the speed to 0.01..100 and maps its logarithm linearly onto the bar: 1.0
			// lands halfway, 0.1 a quarter of the way in, and 10.0 three quarters of the way in.
			double v = (Math.Log(Math.Max(MinSpeed, Math.Min(MaxSpeed, speed))) - Math.Log(MinSpeed)) / (Math.Log(MaxSpeed) - Math.Log(MinSpeed));
			return (float)(bar.Left + v * bar.Width);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Rectangle bar = Bar;
			for (int x = bar.Left; x < bar.Right; x++)
			{
				// Each pixel column gets the speed that XOf would place there, the inverse of its
				// mapping, so the bar shows every colour of the scale in order.
				double v = (double)(x - bar.Left) / bar.Width;
				double speed = Math.Exp(Math.Log(MinSpeed) + v * (Math.Log(MaxSpeed) - Math.Log(MinSpeed)));
				using (Pen pen = new Pen(SlowMotionColorRulerControl.SpeedColor(speed)))
					g.DrawLine(pen, x, bar.Top, x, bar.Bottom);
			}
			using (Font font = new Font(Font.FontFamily, 7.5f))
			using (Brush brush = new SolidBrush(ForeColor))
			using (Pen pen = new Pen(ForeColor))
			{
				foreach (double speed in Labels)
				{
					float x = XOf(speed);
					g.DrawLine(pen, x, bar.Bottom, x, bar.Bottom + 3);
					string text = string.Format("{0:0.#}%", speed * 100.0);
					SizeF size = g.MeasureString(text, font);
					// Labels are centred under their tick but pushed inside the control at both
					// edges.
					g.DrawString(text, font, brush, Math.Max(0f, Math.Min(ClientSize.Width - size.Width, x - size.Width / 2f)), bar.Bottom + 4);
				}
			}
			float sx = XOf(mSelectedSpeed);
			PointF[] marker = { new PointF(sx, bar.Bottom), new PointF(sx - 5, bar.Top - 6), new PointF(sx + 5, bar.Top - 6) };
			g.FillPolygon(Brushes.Yellow, marker);
			g.DrawPolygon(Pens.Black, marker);
		}
	}
}
