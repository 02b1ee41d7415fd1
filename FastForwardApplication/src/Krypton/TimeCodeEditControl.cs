/*
 * Mirrors one time of a linked media property in a borderless TextBox that sits inside a padded
 * control, which draws its own one-pixel border. UpdateText writes the property's time into the
 * box, and Parse and ApplyText read the box back and write it to the property, as SMPTE time code
 * or as a short clock in seconds. DisableNotifyCount is the shared guard: while it is above zero,
 * text that the control sets itself is not applied back. Change events from the property refresh
 * the text only while the box has no focus, so they never overwrite what the user is typing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    /// <summary>
    /// Shows and edits a time of a media property: its current time as SMPTE time code ("00:00:01:12"), or its
    /// relative time as a short clock with a decimal point ("1:02.500"). Return (or leaving the box) applies the text.
    /// </summary>
    public class TimeCodeEditControl : UserControl, ISupportInitialize
    {
        public enum TimeValueBase
        {
            /// <summary>The current time of the media property, as SMPTE time code.</summary>
            TimeValueSmpte,
            /// <summary>The relative time of the media property, as "h:mm:ss.fff" with the leading zero parts left out.</summary>
            TimeValueShortClockPt,
        }

        private readonly TextBox textBox = new TextBox();
        private MediaPropertyComponent mMediaProperty;
        private TimeValueBase mValueBase = TimeValueBase.TimeValueSmpte;
        private Color mBorderColor = Color.Gray;
        private Color mBorderColorFocused = Color.Silver;
        private Color mTextColor = Color.White;
        private Color mTextColorSelected = Color.White;
        /// <summary>
        /// Raised at the start of a try block and lowered in its finally block, so nested use works
        /// and an exception still restores it. For example, ApplyText may raise MediaTimeChanged,
        /// which reaches MediaProperty_Changed while the count is above zero.
        /// </summary>
        private int DisableNotifyCount = 0;

        public TimeCodeEditControl()
        {
            textBox.BorderStyle = BorderStyle.None;
            textBox.BackColor = Color.DimGray;
            textBox.ForeColor = mTextColor;
            textBox.Name = "textBox";
            textBox.KeyDown += textBox_KeyDown;
            // Leaving the box applies the typed text, and the redraw switches the border back to
            // the unfocused color.
            textBox.Leave += (sender, e) => { Parse(); Invalidate(); };
            textBox.Enter += (sender, e) => Invalidate();
            textBox.TextChanged += textBox_TextChanged;
            Controls.Add(textBox);
            BackColor = Color.DimGray;
            Padding = new Padding(4, 3, 4, 3);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // With no property linked yet, this shows the "--:--:--:--" placeholder.
            UpdateText();
        }

        public void BeginInit() { }
        /// <summary>
        /// BeginInit does nothing, so setters called during designer initialisation still refresh
        /// the text; EndInit refreshes it once more after every property is set.
        /// </summary>
        public void EndInit() { UpdateText(); }

        [Category("Linking")]
        public MediaPropertyComponent MediaProperty
        {
            get { return mMediaProperty; }
            set
            {
                if (mMediaProperty != value)
                {
                    // Unsubscribing the old property stops its events from refreshing this control
                    // after it is replaced.
                    if (mMediaProperty != null)
                    {
                        mMediaProperty.MediaTimeChanged -= MediaProperty_Changed;
                        mMediaProperty.OnlineChanged -= MediaProperty_Changed;
                    }
                    mMediaProperty = value;
                    if (mMediaProperty != null)
                    {
                        mMediaProperty.MediaTimeChanged += MediaProperty_Changed;
                        mMediaProperty.OnlineChanged += MediaProperty_Changed;
                    }
                    UpdateText();
                }
            }
        }

        [Category("Behavior")]
        public TimeValueBase ValueBase
        {
            get { return mValueBase; }
            set { mValueBase = value; UpdateText(); }
        }

        [Category("Behavior")]
        public bool ReadOnly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; }
        }

        /// <summary>True: every valid text is applied while it is typed.</summary>
        [Category("Behavior")]
        public bool TextNotifyEnabled { get; set; }

        [Category("Appearance")]
        public Color BackgroundColor
        {
            get { return BackColor; }
            // Keeps the inner TextBox the same color as the surrounding padding, so the two look
            // like one field.
            set { BackColor = value; textBox.BackColor = value; }
        }

        [Category("Appearance")]
        public Color BorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; Invalidate(); }
        }

        [Category("Appearance")]
        public Color BorderColorFocused
        {
            get { return mBorderColorFocused; }
            set { mBorderColorFocused = value; Invalidate(); }
        }

        [Category("Appearance")]
        public Color TextColor
        {
            get { return mTextColor; }
            set { mTextColor = value; textBox.ForeColor = value; }
        }

        [Category("Appearance")]
        public Color TextColorSelected
        {
            get { return mTextColorSelected; }
            set { mTextColorSelected = value; }
        }

        /// <summary>The text shown.</summary>
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        private void MediaProperty_Changed(object sender, EventArgs e)
        {
            // Skips the refresh while the control is writing the text or applying it, and while
            // the user is editing in the box.
            if (DisableNotifyCount == 0 && !textBox.Focused)
            {
                UpdateText();
            }
        }

        private bool Available
        {
            // SMPTE time needs the property to be online, but the short clock shows the relative
            // time even while it is offline.
            get { return mMediaProperty != null && (mMediaProperty.Online || mValueBase == TimeValueBase.TimeValueShortClockPt); }
        }

        /// <summary>Shows the time of the media property.</summary>
        public void UpdateText()
        {
            try
            {
                // Raising the count makes textBox_TextChanged ignore the text assigned below.
                DisableNotifyCount++;
                if (!Available)
                {
                    // Parse and textBox_TextChanged both return early while the control is
                    // unavailable, so this placeholder is never parsed.
                    textBox.Text = "--:--:--:--";
                }
                else if (mValueBase == TimeValueBase.TimeValueShortClockPt)
                {
                    textBox.Text = ShortClockText(mMediaProperty.RelativeMediaTimeCode.Time);
                }
                else
                {
                    textBox.Text = MedullaMedia.SmpteTimeCodeTextFrom(mMediaProperty.MediaTimeCode);
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        /// <summary>Applies the text to the media property; an invalid text is replaced by the property's time.</summary>
        public void Parse()
        {
            if (!Available || textBox.ReadOnly)
            {
                return;
            }
            // A rejected text is replaced by the property's current time, so the box never keeps
            // showing a value that was not applied.
            if (!ApplyText(textBox.Text))
            {
                UpdateText();
            }
        }

        private bool ApplyText(string text)
        {
            try
            {
                DisableNotifyCount++;
                Rational frameDuration = mMediaProperty.FrameDuration;
                if (mValueBase == TimeValueBase.TimeValueShortClockPt)
                {
                    double seconds;
                    if (!TryParseShortClock(text, out seconds) || seconds < 0)
                    {
                        return false;
                    }
                    mMediaProperty.RelativeMediaTimeCode = TimeCode.FromRoundSeconds(seconds, frameDuration);
                }
                else
                {
                    TimeCode tc;
                    if (!MedullaMedia.TryParseSmpteTimeCode(out tc, text, mMediaProperty.FrameRate))
                    {
                        return false;
                    }
                    mMediaProperty.MediaTimeCode = mMediaProperty.ClipTimeCode(tc);
                }
                return true;
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        /// <summary>"h:mm:ss.fff" without the leading zero parts.</summary>
        private static string ShortClockText(double seconds)
        {
            // Negative times are shown as zero. For example, 0.5 gives "0.500", 62.5 gives
            // "1:02.500" and 3725.25 gives "1:02:05.250". TotalHours is cast to int, so 90000
            // seconds gives "25:00:00.000" instead of wrapping into days.
            TimeSpan t = TimeSpan.FromSeconds(Math.Max(0, Math.Round(seconds, 3)));
            if (t.TotalHours >= 1)
                return String.Format(CultureInfo.InvariantCulture, "{0}:{1:00}:{2:00}.{3:000}", (int)t.TotalHours, t.Minutes, t.Seconds, t.Milliseconds);
            if (t.TotalMinutes >= 1)
                return String.Format(CultureInfo.InvariantCulture, "{0}:{1:00}.{2:000}", t.Minutes, t.Seconds, t.Milliseconds);
            return String.Format(CultureInfo.InvariantCulture, "{0}.{1:000}", t.Seconds, t.Milliseconds);
        }

        /// <summary>Reads "ss.fff", "m:ss.fff" or "h:mm:ss.fff" (a comma is taken as the point).</summary>
        private static bool TryParseShortClock(string text, out double seconds)
        {
            seconds = 0;
            if (String.IsNullOrEmpty(text)) return false;
            // Each part multiplies the total so far by 60 before it is added. For "1:02.5", the
            // total is 1 after the first part and 1*60+2.5 = 62.5 after the second. More than
            // three parts are refused.
            string[] parts = text.Trim().Replace(',', '.').Split(':');
            if (parts.Length > 3) return false;
            for (int i = 0; i < parts.Length; i++)
            {
                double value;
                // NumberStyles.AllowDecimalPoint accepts no sign and no inner spaces, so a text
                // such as "-3" or an empty part (as in "1::2") fails here.
                if (!Double.TryParse(parts[i], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value)) return false;
                // Only the last part may have a fraction, so "1.5:30" is refused.
                if (i < parts.Length - 1 && value != Math.Floor(value)) return false;
                seconds = seconds * 60 + value;
            }
            return true;
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    e.Handled = true;
                    // Suppressing the key press keeps the Return from reaching the TextBox.
                    e.SuppressKeyPress = true;
                    Parse();
                    // Selecting all the text lets the next typing replace the value just applied.
                    textBox.SelectAll();
                    break;
                case Keys.Escape:
                    e.Handled = true;
                    // Escape drops the edit and shows the property's time again.
                    UpdateText();
                    break;
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // When live applying is on, a text that does not parse is left as typed and is not
            // replaced the way Parse replaces it, so partial input survives until it becomes
            // valid.
            if (TextNotifyEnabled && DisableNotifyCount == 0 && Available && !textBox.ReadOnly)
            {
                ApplyText(textBox.Text);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // The width is measured from a full SMPTE sample text plus the padding and 8 extra
            // pixels, and it is kept at no less than MinimumSize.
            Size text = TextRenderer.MeasureText("00:00:00:00", Font);
            return new Size(Math.Max(MinimumSize.Width, text.Width + Padding.Horizontal + 8), Math.Max(MinimumSize.Height, textBox.PreferredHeight + Padding.Vertical));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The box keeps its own preferred height at the top padding offset and is at least 10
            // pixels wide, even when the control is narrower than its padding.
            textBox.SetBounds(Padding.Left, Padding.Top, Math.Max(10, Width - Padding.Horizontal), textBox.PreferredHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The rectangle is drawn one pixel inside the bounds so that its right and bottom
            // edges stay visible. The Enter and Leave handlers invalidate the control, which keeps
            // the focus color current.
            using (Pen pen = new Pen(textBox.Focused ? mBorderColorFocused : mBorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
