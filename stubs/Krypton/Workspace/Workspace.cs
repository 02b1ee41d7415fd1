// Stands in for the Krypton toolkit's workspace (ComponentFactory.Krypton.Workspace), which no package registry serves.
// KryptonWorkspace lays out the cells of its root sequence side by side, each as wide as its star size
// ("45*,50*": 45 parts of the width) says; a cell is a navigator showing its pages. The cell last clicked or
// entered is the active cell (ActiveCellChanged).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;

namespace ComponentFactory.Krypton.Workspace
{
    /// <summary>
    /// Each change to a sequence's Children calls the workspace's ChildrenChanged, which lays out
    /// the tree from Root and replaces the workspace's child controls with the cells found, in
    /// depth-first order; OnLayout only recomputes their bounds. A child's width is its share of
    /// the parent's width by the number before the first comma of StarSize, with 50 for a missing
    /// or unparsable value and for nested sequences. Rounding each edge rather than each width
    /// leaves no gaps between parts. EndInit makes the first cell active if none is, and
    /// SetActiveCell raises ActiveCellChanged only when the cell changes.
    /// </summary>
    public class ActiveCellChangedEventArgs : EventArgs
    {
        public ActiveCellChangedEventArgs(KryptonWorkspaceCell newCell) { NewCell = newCell; }

        public KryptonWorkspaceCell NewCell { get; }
    }

    public class WorkspaceContextMenus
    {
        public bool ShowContextMenu { get; set; } = true;
    }

    public class KryptonWorkspaceCollection : Collection<Component>
    {
        private readonly KryptonWorkspaceSequence mOwner;

        internal KryptonWorkspaceCollection(KryptonWorkspaceSequence owner) { mOwner = owner; }

        public void AddRange(Component[] children)
        {
            foreach (Component child in children) Items.Add(child);
            mOwner.Workspace?.ChildrenChanged();
        }

        protected override void InsertItem(int index, Component item) { base.InsertItem(index, item); mOwner.Workspace?.ChildrenChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); mOwner.Workspace?.ChildrenChanged(); }
        protected override void SetItem(int index, Component item) { base.SetItem(index, item); mOwner.Workspace?.ChildrenChanged(); }
        protected override void ClearItems() { base.ClearItems(); mOwner.Workspace?.ChildrenChanged(); }
    }

    /// <summary>Cells and sequences placed side by side.</summary>
    public class KryptonWorkspaceSequence : Component
    {
        public KryptonWorkspaceSequence() { Children = new KryptonWorkspaceCollection(this); }

        internal KryptonWorkspace Workspace { get; set; }

        public KryptonWorkspaceCollection Children { get; }
        public string UniqueName { get; set; }

        /// <summary>Gives each child its part of the rectangle, by the star widths; collects the cells.</summary>
        internal void Layout(Rectangle bounds, List<KryptonWorkspaceCell> cells)
        {
            double total = 0;
            foreach (Component child in Children) total += StarWidth(child);
            double x = bounds.X;
            foreach (Component child in Children)
            {
                double width = total > 0 ? bounds.Width * StarWidth(child) / total : 0;
                Rectangle part = new Rectangle((int)x, bounds.Y, (int)(x + width) - (int)x, bounds.Height);
                x += width;
                if (child is KryptonWorkspaceSequence sequence)
                {
                    sequence.Workspace = Workspace;
                    sequence.Layout(part, cells);
                }
                else if (child is KryptonWorkspaceCell cell)
                {
                    cell.Bounds = part;
                    cells.Add(cell);
                }
            }
        }

        private static double StarWidth(Component child)
        {
            string star = (child as KryptonWorkspaceCell)?.StarSize;
            double width;
            if (string.IsNullOrEmpty(star) || !double.TryParse(star.Split(',')[0].TrimEnd('*'), NumberStyles.Float, CultureInfo.InvariantCulture, out width))
                width = 50;
            return width;
        }
    }

    /// <summary>A cell of a workspace: a navigator of pages.</summary>
    public class KryptonWorkspaceCell : KryptonNavigator
    {
        internal KryptonWorkspace Workspace { get; set; }

        public bool AllowPageDrag { get; set; }
        public string StarSize { get; set; } = "50*,50*";
        public string UniqueName { get; set; }

        internal override void OnHeaderClicked() { Workspace?.SetActiveCell(this); }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Workspace?.SetActiveCell(this);
        }
    }

    public class KryptonWorkspace : Control, ISupportInitialize
    {
        private KryptonWorkspaceCell mActiveCell;

        public KryptonWorkspace()
        {
            Root = new KryptonWorkspaceSequence { Workspace = this };
        }

        public WorkspaceContextMenus ContextMenus { get; } = new WorkspaceContextMenus();
        public KryptonWorkspaceSequence Root { get; }

        public event EventHandler<ActiveCellChangedEventArgs> ActiveCellChanged;

        public void BeginInit() { }

        public void EndInit()
        {
            List<KryptonWorkspaceCell> cells = new List<KryptonWorkspaceCell>();
            Root.Layout(ClientRectangle, cells);
            if (mActiveCell == null && cells.Count > 0) SetActiveCell(cells[0]);
        }

        internal void SetActiveCell(KryptonWorkspaceCell cell)
        {
            if (cell == mActiveCell) return;
            mActiveCell = cell;
            ActiveCellChanged?.Invoke(this, new ActiveCellChangedEventArgs(cell));
        }

        /// <summary>The cells of the tree become the workspace's child controls.</summary>
        internal void ChildrenChanged()
        {
            List<KryptonWorkspaceCell> cells = new List<KryptonWorkspaceCell>();
            Root.Layout(ClientRectangle, cells);
            SuspendLayout();
            Controls.Clear();
            foreach (KryptonWorkspaceCell cell in cells)
            {
                cell.Workspace = this;
                Controls.Add(cell);
            }
            ResumeLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            Root.Layout(ClientRectangle, new List<KryptonWorkspaceCell>());
            base.OnLayout(levent);
        }
    }
}
