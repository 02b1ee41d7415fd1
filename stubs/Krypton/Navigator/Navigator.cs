// Stands in for the Krypton toolkit's navigator (ComponentFactory.Krypton.Navigator), which no package registry serves.
// KryptonNavigator shows a strip of page headers (image and text; more rows when they don't fit) and, below it, the selected KryptonPage.
// The navigator's own buttons (close, context, previous, next) are not drawn; their display settings are kept.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum ButtonDisplay { Logic, Hide, ShowDisabled, ShowEnabled }

    public enum ButtonDisplayLogic { Context, None }

    /// <summary>
    /// Only two of the real toolkit's many modes are defined, and neither changes the look here:
    /// both show the same wrapping header strip above the page. The real navigator lays out a tab
    /// group or a ribbon-style tab group.
    /// </summary>
    public enum NavigatorMode { BarTabGroup, BarRibbonTabGroup }

    /// <summary>Display settings of the navigator's buttons.</summary>
    public class NavigatorButton
    {
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
        public ButtonDisplay ContextButtonDisplay { get; set; }
        public ButtonDisplay NextButtonDisplay { get; set; }
        public ButtonDisplay PreviousButtonDisplay { get; set; }
    }

    /// <summary>A page of a navigator or workspace cell; its Text and ImageSmall show in its header.</summary>
    public class KryptonPage : Panel, ISupportInitialize
    {
        private Image mImageSmall;

        internal KryptonNavigator Navigator { get; set; }

        public Size AutoHiddenSlideSize { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }

        public Image ImageSmall
        {
            get { return mImageSmall; }
            set { mImageSmall = value; Navigator?.UpdateHeaders(); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Navigator?.UpdateHeaders();
        }
    }

    public class KryptonPageCollection : Collection<KryptonPage>
    {
        private readonly KryptonNavigator mOwner;

        internal KryptonPageCollection(KryptonNavigator owner) { mOwner = owner; }

        public void AddRange(KryptonPage[] pages)
        {
            foreach (KryptonPage page in pages) Items.Add(page);
            mOwner.PagesChanged();
        }

        protected override void InsertItem(int index, KryptonPage item) { base.InsertItem(index, item); mOwner.PagesChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); mOwner.PagesChanged(); }
        protected override void SetItem(int index, KryptonPage item) { base.SetItem(index, item); mOwner.PagesChanged(); }
        protected override void ClearItems() { base.ClearItems(); mOwner.PagesChanged(); }
    }

    public class KryptonNavigator : Control, ISupportInitialize
    {
        private static readonly Color StripColor = Color.FromArgb(64, 64, 64);
        private static readonly Color SelectedColor = Color.FromArgb(200, 200, 200);

        private readonly FlowLayoutPanel mHeader;
        private readonly Panel mBody;
        private int mSelectedIndex = -1;

        public KryptonNavigator()
        {
            mHeader = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 24, BackColor = StripColor, WrapContents = true, AutoSize = true, Padding = new Padding(2, 2, 0, 0) };
            mBody = new Panel { Dock = DockStyle.Fill };
            Controls.Add(mBody);
            Controls.Add(mHeader);
            Pages = new KryptonPageCollection(this);
        }

        public KryptonPageCollection Pages { get; }
        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorMode NavigatorMode { get; set; }
        /// <summary>
        /// Kept but never applied here. The real navigator paints the page background in this
        /// palette style.
        /// </summary>
        public PaletteBackStyle PageBackStyle { get; set; }
        /// <summary>
        /// Kept but ignored. Headers here never take focus, whereas the real navigator lets its
        /// tabs take focus when this is true.
        /// </summary>
        public bool AllowTabFocus { get; set; } = true;

        public int SelectedIndex
        {
            get { return mSelectedIndex; }
            set { mSelectedIndex = value; UpdateSelection(); }
        }

        public KryptonPage SelectedPage
        {
            get { return mSelectedIndex >= 0 && mSelectedIndex < Pages.Count ? Pages[mSelectedIndex] : null; }
            set { SelectedIndex = Pages.IndexOf(value); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>A page header was clicked.</summary>
        internal virtual void OnHeaderClicked() { }

        internal void PagesChanged()
        {
            mBody.SuspendLayout();
            mBody.Controls.Clear();
            foreach (KryptonPage page in Pages)
            {
                page.Navigator = this;
                page.Dock = DockStyle.Fill;
                mBody.Controls.Add(page);
            }
            mBody.ResumeLayout();
            if (mSelectedIndex >= Pages.Count || (mSelectedIndex < 0 && Pages.Count > 0)) mSelectedIndex = 0;
            UpdateSelection();
        }

        private void UpdateSelection()
        {
            for (int i = 0; i < Pages.Count; i++) Pages[i].Visible = i == mSelectedIndex;
            UpdateHeaders();
        }

        internal void UpdateHeaders()
        {
            mHeader.SuspendLayout();
            foreach (Control header in mHeader.Controls) header.Dispose();
            mHeader.Controls.Clear();
            for (int i = 0; i < Pages.Count; i++)
            {
                int index = i;
                PageHeader header = new PageHeader(Pages[i].Text, Pages[i].ImageSmall)
                {
                    BackColor = i == mSelectedIndex ? SelectedColor : StripColor,
                    ForeColor = i == mSelectedIndex ? Color.Black : Color.White,
                };
                header.Click += delegate { SelectedIndex = index; OnHeaderClicked(); };
                mHeader.Controls.Add(header);
            }
            mHeader.ResumeLayout();
        }

        /// <summary>The header of one page: its small image and its text.</summary>
        private class PageHeader : Control
        {
            private readonly Image mImage;

            public PageHeader(string text, Image image)
            {
                mImage = image;
                Text = text;
                Margin = new Padding(0, 0, 2, 0);
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.Selectable, false);
                Size = new Size(12 + (image != null ? 20 : 0) + TextRenderer.MeasureText(text ?? "", Font).Width, 22);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(BackColor);
                int x = 6;
                if (mImage != null) { e.Graphics.DrawImage(mImage, new Rectangle(x, 3, 16, 16)); x += 20; }
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, 0, Width - x, Height), ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
