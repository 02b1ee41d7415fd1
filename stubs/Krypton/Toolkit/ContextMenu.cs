// Stands in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no package registry serves.
// KryptonContextMenu and its items. The menu pops up as a plain Windows Forms drop-down built from its items:
// menu items become ToolStripMenuItems, KryptonToolStripControlHost items host their control.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonContextMenuCollection : Collection<KryptonContextMenuItemBase>
    {
        public void AddRange(KryptonContextMenuItemBase[] items)
        {
            foreach (KryptonContextMenuItemBase item in items) Add(item);
        }
    }

    /// <summary>Base of everything a KryptonContextMenu holds.</summary>
    public abstract class KryptonContextMenuItemBase : Component
    {
        /// <summary>Adds this item's drop-down entries.</summary>
        internal virtual void AddTo(ToolStripItemCollection target) { }

        /// <summary>The menu is about to show.</summary>
        internal virtual void Opening() { }

        /// <summary>The menu has closed.</summary>
        internal virtual void Closed() { }

        internal virtual bool HasImage { get { return false; } }

        /// <summary>The menu has opened: hosted controls take their final size.</summary>
        internal virtual void Fit() { }
    }

    public class KryptonContextMenu : Component
    {
        private ToolStripDropDown mDropDown;

        public KryptonContextMenu() { }
        public KryptonContextMenu(IContainer container) : this() { container?.Add(this); }

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public PaletteContextMenuRedirect StateCommon { get; } = new PaletteContextMenuRedirect();

        /// <summary>Shows the menu at a point given in the client coordinates of a control.</summary>
        internal void Show(Control control, Point location)
        {
            foreach (KryptonContextMenuItemBase item in Items) item.Opening();

            // a menu (with an image column) for menu items; a bare drop-down for hosted controls
            bool images = false;
            foreach (KryptonContextMenuItemBase item in Items) images |= item.HasImage;
            if (mDropDown == null || (mDropDown is ContextMenuStrip) != images)
            {
                if (mDropDown != null)
                {
                    mDropDown.Items.Clear();
                    mDropDown.Dispose();
                }
                mDropDown = images ? new ContextMenuStrip() : new ToolStripDropDown();
                mDropDown.Closed += delegate { foreach (KryptonContextMenuItemBase item in Items) item.Closed(); };
                mDropDown.Opened += delegate { foreach (KryptonContextMenuItemBase item in Items) item.Fit(); };
            }

            mDropDown.SuspendLayout();
            mDropDown.Items.Clear();
            foreach (KryptonContextMenuItemBase item in Items) item.AddTo(mDropDown.Items);
            if (!StateCommon.ControlOuter.Back.Color1.IsEmpty) mDropDown.BackColor = StateCommon.ControlOuter.Back.Color1;
            mDropDown.ResumeLayout();
            mDropDown.Show(control, location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mDropDown != null) mDropDown.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A group of menu items.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public bool ImageColumn { get; set; } = true;

        internal override void AddTo(ToolStripItemCollection target)
        {
            foreach (KryptonContextMenuItemBase item in Items) item.AddTo(target);
        }

        internal override void Opening() { foreach (KryptonContextMenuItemBase item in Items) item.Opening(); }
        internal override void Fit() { foreach (KryptonContextMenuItemBase item in Items) item.Fit(); }
        internal override void Closed() { foreach (KryptonContextMenuItemBase item in Items) item.Closed(); }

        internal override bool HasImage
        {
            get
            {
                foreach (KryptonContextMenuItemBase item in Items) if (item.HasImage) return true;
                return false;
            }
        }
    }

    /// <summary>A menu entry with text and image; choosing it raises Click.</summary>
    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        private ToolStripMenuItem mView;

        public string Text { get; set; }
        public Image Image { get; set; }

        public event EventHandler Click;

        internal override bool HasImage { get { return Image != null; } }

        internal override void AddTo(ToolStripItemCollection target)
        {
            if (mView == null)
            {
                mView = new ToolStripMenuItem();
                mView.Click += (sender, e) => Click?.Invoke(this, e);
            }
            mView.Text = Text;
            mView.Image = Image;
            target.Add(mView);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mView != null) mView.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A menu entry hosting a control (the application's settings panels).</summary>
    public class KryptonToolStripControlHost : KryptonContextMenuItemBase
    {
        private ToolStripControlHost mHost;
        private HostPanel mPanel;

        protected KryptonToolStripControlHost(Control control)
        {
            Control = control;
        }

        public Control Control { get; }

        /// <summary>The menu holding this entry is about to show.</summary>
        protected virtual void OnOpening(EventArgs e) { }

        /// <summary>The menu holding this entry has closed.</summary>
        protected virtual void OnClosed(EventArgs e) { }

        internal override void Opening() { OnOpening(EventArgs.Empty); }
        internal override void Closed() { OnClosed(EventArgs.Empty); }

        internal override void AddTo(ToolStripItemCollection target)
        {
            if (mHost == null)
            {
                mPanel = new HostPanel();
                Control.Dock = DockStyle.Fill;
                mPanel.Controls.Add(Control);
                mHost = new ToolStripControlHost(mPanel) { Margin = Padding.Empty, Padding = Padding.Empty };
            }
            target.Add(mHost);
            Fit();
        }

        /// <summary>As large as the control wants: an auto-sized one its preferred size (at least its minimum), another at least its own size.</summary>
        internal override void Fit()
        {
            Size size = Control.GetPreferredSize(Size.Empty);
            Size least = Control.AutoSize ? Control.MinimumSize : mPanel.Size;
            mPanel.Size = new Size(Math.Max(size.Width, least.Width), Math.Max(size.Height, least.Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mHost != null) mHost.Dispose();
                Control?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Holds the control; the drop-down gives it exactly the size set here.</summary>
        private class HostPanel : Panel
        {
            public override Size GetPreferredSize(Size proposedSize) { return Size; }
        }
    }
}
