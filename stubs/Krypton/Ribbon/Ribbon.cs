// Stands in for the Krypton toolkit's ribbon (ComponentFactory.Krypton.Ribbon), which no package registry serves.
// KryptonRibbon shows a strip of tab headers (tabs of a context only while their context is selected) and,
// below it, the groups of the selected tab side by side, each with its title underneath. Plain looks.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum GroupButtonType { Push, Check, DropDown, Split }

    public enum GroupItemSize { Small, Medium, Large }

    /// <summary>A collection of ribbon parts; a change lets its owner update what it shows.</summary>
    public class KryptonRibbonCollection<T> : Collection<T>
    {
        private readonly Action mChanged;

        internal KryptonRibbonCollection(Action changed) { mChanged = changed; }

        public void AddRange(T[] items)
        {
            foreach (T item in items) Items.Add(item);
            mChanged();
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); mChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); mChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); mChanged(); }
        protected override void ClearItems() { base.ClearItems(); mChanged(); }
    }

    public class RibbonAppButton
    {
        /// <summary>
        /// Kept but never read. This stub draws no application button at all, while the real ribbon
        /// shows one unless this is false.
        /// </summary>
        public bool AppButtonVisible { get; set; } = true;
    }

    public class KryptonRibbon : Control, ISupportInitialize
    {
        internal static readonly Color BodyColor = Color.FromArgb(200, 200, 200);
        internal static readonly Color HeaderColor = Color.FromArgb(64, 64, 64);

        private readonly FlowLayoutPanel mHeader;
        private readonly FlowLayoutPanel mBody;
        private KryptonRibbonTab mSelectedTab;
        private string mSelectedContext;

        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            Size = new Size(400, 114);
            mHeader = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 24, BackColor = HeaderColor, WrapContents = false, Padding = new Padding(4, 3, 0, 0) };
            mBody = new FlowLayoutPanel { Dock = DockStyle.Fill, BackColor = BodyColor, WrapContents = false, Padding = new Padding(2) };
            Controls.Add(mBody);
            Controls.Add(mHeader);
            RibbonContexts = new KryptonRibbonCollection<KryptonRibbonContext>(UpdateView);
            RibbonTabs = new KryptonRibbonCollection<KryptonRibbonTab>(UpdateView);
        }

        public RibbonAppButton RibbonAppButton { get; } = new RibbonAppButton();
        public KryptonRibbonCollection<KryptonRibbonContext> RibbonContexts { get; }
        public KryptonRibbonCollection<KryptonRibbonTab> RibbonTabs { get; }

        /// <summary>Names (comma separated) of the contexts whose tabs are shown.</summary>
        public string SelectedContext
        {
            get { return mSelectedContext; }
            set { mSelectedContext = value; UpdateView(); }
        }

        public KryptonRibbonTab SelectedTab
        {
            get { return mSelectedTab; }
            set { mSelectedTab = value; UpdateView(); }
        }

        public void BeginInit() { }
        public void EndInit() { UpdateView(); }

        private bool IsTabVisible(KryptonRibbonTab tab)
        {
            if (string.IsNullOrEmpty(tab.ContextName)) return true;
            foreach (string name in (mSelectedContext ?? "").Split(','))
                if (name.Trim() == tab.ContextName) return true;
            return false;
        }

        private KryptonRibbonContext ContextOf(KryptonRibbonTab tab)
        {
            foreach (KryptonRibbonContext context in RibbonContexts)
                if (context.ContextName == tab.ContextName) return context;
            return null;
        }

        /// <summary>Shows the headers of the visible tabs and the groups of the selected one.</summary>
        internal void UpdateView()
        {
            List<KryptonRibbonTab> visible = new List<KryptonRibbonTab>();
            foreach (KryptonRibbonTab tab in RibbonTabs)
            {
                tab.Ribbon = this;
                if (IsTabVisible(tab)) visible.Add(tab);
            }
            if (mSelectedTab == null || !visible.Contains(mSelectedTab))
                mSelectedTab = visible.Count > 0 ? visible[0] : null;

            SuspendLayout();
            mHeader.Controls.Clear();
            foreach (KryptonRibbonTab tab in visible)
            {
                KryptonRibbonContext context = ContextOf(tab);
                bool selected = tab == mSelectedTab;
                tab.Header.BackColor = selected ? BodyColor : context != null ? context.ContextColor : HeaderColor;
                tab.Header.ForeColor = selected ? Color.Black : Color.White;
                mHeader.Controls.Add(tab.Header);
            }
            mBody.Controls.Clear();
            if (mSelectedTab != null)
                foreach (KryptonRibbonGroup group in mSelectedTab.Groups) mBody.Controls.Add(group.View);
            ResumeLayout(true);
        }
    }

    public class KryptonRibbonContext : Component
    {
        public Color ContextColor { get; set; }
        public string ContextName { get; set; }
        /// <summary>
        /// Kept but never shown. The real ribbon draws a context's title above its tabs.
        /// </summary>
        public string ContextTitle { get; set; }
    }

    public class KryptonRibbonTab : Component
    {
        private string mContextName;

        public KryptonRibbonTab()
        {
            Header = new Label { AutoSize = true, Padding = new Padding(8, 2, 8, 2), Margin = new Padding(0, 0, 2, 0) };
            Header.Click += delegate { if (Ribbon != null) Ribbon.SelectedTab = this; };
            Groups = new KryptonRibbonCollection<KryptonRibbonGroup>(() => Ribbon?.UpdateView());
        }

        internal KryptonRibbon Ribbon { get; set; }
        internal Label Header { get; }

        public KryptonRibbonCollection<KryptonRibbonGroup> Groups { get; }
        /// <summary>
        /// Kept but unused. No key tips appear here, unlike the real ribbon, which shows them when
        /// Alt is pressed.
        /// </summary>
        public string KeyTip { get; set; }

        public string Text
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }

        /// <summary>The context this tab belongs to; it shows only while that context is selected.</summary>
        public string ContextName
        {
            get { return mContextName; }
            set { mContextName = value; Ribbon?.UpdateView(); }
        }
    }

    /// <summary>A titled group of containers on a ribbon tab.</summary>
    public class KryptonRibbonGroup : Component
    {
        private readonly GroupView mView = new GroupView();

        public KryptonRibbonGroup()
        {
            Items = new KryptonRibbonCollection<KryptonRibbonGroupContainer>(UpdateView);
        }

        internal Control View { get { return mView; } }

        public KryptonRibbonCollection<KryptonRibbonGroupContainer> Items { get; }
        /// <summary>
        /// Ignored here, so groups never collapse. The real ribbon shrinks a group to a single
        /// button when the tab runs out of room and this is true.
        /// </summary>
        public bool AllowCollapsed { get; set; } = true;
        /// <summary>
        /// Ignored here, so no launcher button is drawn beside the group title, unlike the real
        /// ribbon when this is true.
        /// </summary>
        public bool DialogBoxLauncher { get; set; } = true;

        public string TextLine1
        {
            get { return mView.Title.Text; }
            set { mView.Title.Text = value; mView.Parent?.PerformLayout(); }
        }

        private void UpdateView()
        {
            mView.Content.Controls.Clear();
            foreach (KryptonRibbonGroupContainer container in Items) mView.Content.Controls.Add(container.View);
        }

        /// <summary>The containers side by side, the title centred below them, a line on the right.</summary>
        private class GroupView : Panel
        {
            public readonly FlowLayoutPanel Content = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty };
            public readonly Label Title = new Label { AutoSize = true, ForeColor = Color.DimGray };

            public GroupView()
            {
                AutoSize = true;
                Margin = new Padding(0, 0, 2, 0);
                Controls.Add(Title);
                Controls.Add(Content);
            }

            public override Size GetPreferredSize(Size proposedSize)
            {
                Size content = Content.GetPreferredSize(Size.Empty);
                return new Size(Math.Max(content.Width, Title.PreferredWidth) + 6, 84);
            }

            protected override void OnLayout(LayoutEventArgs levent)
            {
                Size content = Content.GetPreferredSize(Size.Empty);
                Content.Bounds = new Rectangle(2, 0, content.Width, Math.Min(content.Height, Height - Title.PreferredHeight - 2));
                Title.Location = new Point((Width - Title.PreferredWidth) / 2, Height - Title.PreferredHeight - 2);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 2, Width - 1, Height - 3);
            }
        }
    }
}
