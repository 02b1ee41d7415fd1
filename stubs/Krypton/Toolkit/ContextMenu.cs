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
    }

    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip mDropDown;

        public KryptonContextMenu() { }
        public KryptonContextMenu(IContainer container) : this() { container?.Add(this); }

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public PaletteContextMenuRedirect StateCommon { get; } = new PaletteContextMenuRedirect();

        /// <summary>Shows the menu at a point given in the client coordinates of a control.</summary>
        internal void Show(Control control, Point location)
        {
            if (mDropDown == null)
            {
                mDropDown = new ContextMenuStrip();
                mDropDown.Closed += delegate { foreach (KryptonContextMenuItemBase item in Items) item.Closed(); };
            }
            foreach (KryptonContextMenuItemBase item in Items) item.Opening();

            mDropDown.SuspendLayout();
            mDropDown.Items.Clear();
            bool images = false;
            foreach (KryptonContextMenuItemBase item in Items)
            {
                item.AddTo(mDropDown.Items);
                images |= item.HasImage;
            }
            mDropDown.ShowImageMargin = images;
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
            if (mHost == null) mHost = new ToolStripControlHost(Control) { Margin = Padding.Empty, Padding = Padding.Empty };
            target.Add(mHost);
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
    }
}
