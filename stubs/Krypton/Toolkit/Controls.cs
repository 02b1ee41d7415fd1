// Stands in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no package registry serves.
// The toolkit's standard controls, built on the plain Windows Forms controls of the same kind.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// An empty plain Form. The real KryptonForm paints its own title bar and border from the
    /// palette, while this one keeps the standard window frame.
    /// </summary>
    public class KryptonForm : Form
    {
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Room for the children: docked ones stacked, others where they stand; auto-sized ones at their preferred size.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int width = 0, height = 0, stackedWidth = 0, stackedHeight = 0;
            foreach (Control child in Controls)
            {
                Size size = child.AutoSize ? child.GetPreferredSize(Size.Empty) : child.Size;
                size += child.Margin.Size;
                switch (child.Dock)
                {
                    case DockStyle.Top:
                    case DockStyle.Bottom: stackedHeight += size.Height; width = Math.Max(width, size.Width); break;
                    case DockStyle.Left:
                    case DockStyle.Right: stackedWidth += size.Width; height = Math.Max(height, size.Height); break;
                    case DockStyle.Fill: width = Math.Max(width, size.Width); height = Math.Max(height, size.Height); break;
                    default: width = Math.Max(width, child.Right + child.Margin.Right - Padding.Left); height = Math.Max(height, child.Bottom + child.Margin.Bottom - Padding.Top); break;
                }
            }
            return new Size(width + stackedWidth + Padding.Horizontal, height + stackedHeight + Padding.Vertical);
        }
    }

    /// <summary>The inner panel of a KryptonGroup or KryptonGroupBox.</summary>
    public class KryptonGroupPanel : KryptonPanel
    {
        internal KryptonGroupPanel()
        {
            Dock = DockStyle.Fill;
            BackColor = Color.Transparent;
        }
    }

    /// <summary>A panel of a KryptonSplitContainer.</summary>
    public class KryptonSplitterPanel : KryptonPanel
    {
        internal KryptonSplitterPanel() { Dock = DockStyle.Fill; }
    }

    /// <summary>Text and image of a label, check box or button; they are the control's own Text and Image.</summary>
    public class LabelValues
    {
        private readonly Control mOwner;

        internal LabelValues(Control owner) { mOwner = owner; }

        public string Text
        {
            get { return mOwner.Text; }
            set { mOwner.Text = value; }
        }

        public Image Image
        {
            get { return mOwner is Label label ? label.Image : ((ButtonBase)mOwner).Image; }
            set
            {
                if (mOwner is Label label) label.Image = value;
                else ((ButtonBase)mOwner).Image = value;
            }
        }
    }

    /// <summary>Heading and image of a group box.</summary>
    public class HeaderValuesBase
    {
        private readonly Control mOwner;

        internal HeaderValuesBase(Control owner) { mOwner = owner; }

        public string Heading
        {
            get { return mOwner.Text; }
            set { mOwner.Text = value; }
        }

        /// <summary>
        /// Stored but never drawn here. The real group box shows this image beside its heading.
        /// </summary>
        public Image Image { get; set; }
    }

    public class CaptionValues : HeaderValuesBase
    {
        internal CaptionValues(Control owner) : base(owner) { }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new LabelValues(this);
            StateCommon = new PaletteTriple(this);
            StateNormal = new PaletteTriple(this);
            StateDisabled = new PaletteTriple(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
            UseVisualStyleBackColor = true;
        }

        public LabelValues Values { get; }
        public PaletteTriple StateCommon { get; }
        public PaletteTriple StateNormal { get; }
        /// <summary>
        /// Never read here, so a disabled button keeps the Windows Forms greyed look rather than
        /// these palette values, as the real button uses.
        /// </summary>
        public PaletteTriple StateDisabled { get; }

        /// <summary>
        /// Only compared with Standalone to choose a flat, borderless look. The real button takes
        /// its colours and border from the palette style chosen here.
        /// </summary>
        public ButtonStyle ButtonStyle { get; set; }

        /// <summary>False: the button takes no focus when clicked.</summary>
        public new bool CanFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        protected override void OnCreateControl()
        {
            if (ButtonStyle != ButtonStyle.Standalone)
            {
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = 0;
            }
            if (!StateNormal.Back.Color1.IsEmpty) BackColor = StateNormal.Back.Color1;
            if (!StateNormal.Content.ShortText.Color1.IsEmpty) ForeColor = StateNormal.Content.ShortText.Color1;
            if (StateCommon.Content.ShortText.Font != null) Font = StateCommon.Content.ShortText.Font;
            if (StateCommon.Content.Padding != Padding.Empty) Padding = StateCommon.Content.Padding;
            base.OnCreateControl();
        }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            Values = new LabelValues(this);
            AutoSize = true;
        }

        public LabelValues Values { get; }
        /// <summary>
        /// Kept but ignored, so the text keeps the default font and colour. The real label takes
        /// them from this style.
        /// </summary>
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            Values = new LabelValues(this);
            AutoSize = true;
        }

        public LabelValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox() { StateCommon = new PaletteTriple(this); }

        public PaletteTriple StateCommon { get; }
        /// <summary>
        /// Ignored here, so the box always looks the same. When this is false, the real one draws
        /// an inactive look until it is focused or hovered.
        /// </summary>
        public bool AlwaysActive { get; set; } = true;

        /// <summary>A "\r\r\n" (a soft line break) shows as one line break, as in a Windows edit control.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value?.Replace("\r\r\n", "\r\n"); }
        }

        protected override void OnCreateControl()
        {
            if (!StateCommon.Back.Color1.IsEmpty) BackColor = StateCommon.Back.Color1;
            if (!StateCommon.Content.Color1.IsEmpty) ForeColor = StateCommon.Content.Color1;
            if (StateCommon.Border.Draw == InheritBool.False) BorderStyle = BorderStyle.None;
            base.OnCreateControl();
        }
    }

    /// <summary>A group box whose content goes into its Panel.</summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Values = new CaptionValues(this);
            Panel = new KryptonGroupPanel();
            Controls.Add(Panel);
        }

        public CaptionValues Values { get; }
        public KryptonGroupPanel Panel { get; }

        public void BeginInit() { }
        public void EndInit() { }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return Panel.GetPreferredSize(Size.Empty) + (Size - DisplayRectangle.Size);
        }
    }

    /// <summary>A bordered group whose content goes into its Panel.</summary>
    public class KryptonGroup : Panel, ISupportInitialize
    {
        public KryptonGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Panel = new KryptonGroupPanel();
            Controls.Add(Panel);
        }

        public KryptonGroupPanel Panel { get; }
        public PaletteBackStyle GroupBackStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return Panel.GetPreferredSize(Size.Empty) + (Size - ClientSize) + Padding.Size;
        }
    }

    /// <summary>A split container whose two panels are KryptonSplitterPanels.</summary>
    public class KryptonSplitContainer : SplitContainer
    {
        public KryptonSplitContainer()
        {
            Panel1 = new KryptonSplitterPanel();
            Panel2 = new KryptonSplitterPanel();
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new KryptonSplitterPanel Panel1 { get; }
        public new KryptonSplitterPanel Panel2 { get; }
    }
}
