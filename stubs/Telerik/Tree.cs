// Stand-in for the Telerik tree view (RadTreeView, RadTreeNode, node collection and event
// arguments) on the Windows Forms TreeView and TreeNode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; private set; }
    }

    public class RadTreeViewMouseEventArgs : EventArgs
    {
        public RadTreeViewMouseEventArgs(RadTreeNode node, MouseEventArgs original) { Node = node; OriginalEventArgs = original; }
        public RadTreeNode Node { get; private set; }
        public MouseEventArgs OriginalEventArgs { get; private set; }
    }

    public class RadTreeViewDragCancelEventArgs : CancelEventArgs
    {
        public RadTreeViewDragCancelEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; private set; }
    }

    public class RadTreeViewDragEventArgs : EventArgs
    {
        public RadTreeViewDragEventArgs(RadTreeNode node, RadTreeNode targetNode) { Node = node; TargetNode = targetNode; }
        public RadTreeNode Node { get; private set; }
        public RadTreeNode TargetNode { get; private set; }
    }

    public class TreeScrollProperties
    {
        public bool Visible { get; set; }
    }

    /// <summary>The children of a tree or node; a load-on-demand placeholder is never listed.</summary>
    public class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        private readonly TreeNodeCollection nodes;

        internal RadTreeNodeCollection(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
        }

        public int Count { get { return HasPlaceholder ? 0 : nodes.Count; } }

        public RadTreeNode this[int index] { get { return (RadTreeNode)nodes[index]; } }

        private bool HasPlaceholder { get { return nodes.Count == 1 && !(nodes[0] is RadTreeNode); } }

        public void Add(RadTreeNode node)
        {
            Insert(Count, node);
        }

        public void Insert(int index, RadTreeNode node)
        {
            if (HasPlaceholder)
                nodes.Clear();
            nodes.Insert(index, node);
            node.Attached();
        }

        public void Remove(RadTreeNode node)
        {
            nodes.Remove(node);
        }

        public void Clear()
        {
            nodes.Clear();
        }

        public RadTreeNode[] Find(string key, bool searchAllChildren)
        {
            List<RadTreeNode> found = new List<RadTreeNode>();
            foreach (TreeNode node in nodes.Find(key, searchAllChildren))
                if (node is RadTreeNode)
                    found.Add((RadTreeNode)node);
            return found.ToArray();
        }

        public IEnumerator<RadTreeNode> GetEnumerator()
        {
            List<RadTreeNode> list = new List<RadTreeNode>();
            foreach (TreeNode node in nodes)
                if (node is RadTreeNode)
                    list.Add((RadTreeNode)node);
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RadTreeNode : TreeNode
    {
        private RadTreeNodeCollection nodes;
        private Image image;

        public RadTreeNode()
        {
        }

        public RadTreeNode(string text) : base(text)
        {
        }

        public new RadTreeNodeCollection Nodes { get { return nodes ?? (nodes = new RadTreeNodeCollection(base.Nodes)); } }
        public new RadTreeNode Parent { get { return base.Parent as RadTreeNode; } }
        public new RadTreeView TreeView { get { return base.TreeView as RadTreeView; } }
        public new RadDropDownMenu ContextMenu { get; set; }
        /// <summary>
        /// A node's AllowDrop is only stored, and OnDragOver and OnDragDrop accept a drop on any
        /// node, unlike Telerik, where a node that does not allow drop refuses it.
        /// </summary>
        public bool AllowDrop { get; set; }

        public Image Image
        {
            get { return image; }
            set { image = value; Attached(); }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        public bool Selected
        {
            get { return IsSelected; }
            set { if (value && base.TreeView != null) base.TreeView.SelectedNode = this; }
        }

        /// <summary>Shows the image and, for a load-on-demand tree, an expander on a node without children.</summary>
        internal void Attached()
        {
            RadTreeView tree = TreeView;
            if (tree == null)
                return;
            ImageKey = SelectedImageKey = tree.ImageKeyOf(image);
            if (tree.LoadOnDemand && base.Nodes.Count == 0)
                base.Nodes.Add(new TreeNode());
            foreach (RadTreeNode child in Nodes)
                child.Attached();
        }
    }

    public class RadTreeView : TreeView, ISupportInitialize
    {
        public delegate void TreeViewMouseEventHandler(object sender, RadTreeViewMouseEventArgs e);
        public delegate void DragStartingHandler(object sender, RadTreeViewDragCancelEventArgs e);
        public delegate void DragEndedHandler(object sender, RadTreeViewDragEventArgs e);
        public delegate void AfterExpandHandler(object sender, RadTreeViewEventArgs e);

        private RadTreeNodeCollection nodes;
        private readonly TreeScrollProperties horizontalScroll = new TreeScrollProperties();

        public event TreeViewMouseEventHandler NodeMouseDown;
        public event TreeViewMouseEventHandler NodeMouseUp;
        public event DragStartingHandler DragStarting;
        public event DragEndedHandler DragEnded;
        public new event AfterExpandHandler AfterExpand;
        public event EventHandler Edited;
        public event CancelEventHandler Editing;
        public event EventHandler Selected;

        public RadTreeView()
        {
            ImageList = new ImageList();
            ImageList.ColorDepth = ColorDepth.Depth32Bit;
            ImageList.Images.Add("", new Bitmap(16, 16));
        }

        /// <summary>A tree view cannot draw through to its parent; a see-through colour shows the window colour.</summary>
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value.A == 255 ? value : SystemColors.Window; } }
        public new RadTreeNodeCollection Nodes { get { return nodes ?? (nodes = new RadTreeNodeCollection(base.Nodes)); } }
        public new RadTreeNode SelectedNode { get { return base.SelectedNode as RadTreeNode; } set { base.SelectedNode = value; } }
        public TreeScrollProperties HorizontalScroll { get { return horizontalScroll; } }
        public bool LoadOnDemand { get; set; }
        /// <summary>
        /// AllowMultiselect is only stored, so at most one node is selected, as the Windows Forms
        /// TreeView allows, unlike Telerik, where setting it lets the user select several nodes.
        /// </summary>
        public bool AllowMultiselect { get; set; }
        public bool AllowEdit { get { return LabelEdit; } set { LabelEdit = value; } }
        public bool AllowDragDrop { get { return AllowDrop; } set { AllowDrop = value; } }
        public Size ImageScalingSize { get { return ImageList.ImageSize; } set { ImageList.ImageSize = value; } }

        internal string ImageKeyOf(Image image)
        {
            if (image == null)
                return "";
            string key = RuntimeHelpers.GetHashCode(image).ToString();
            if (!ImageList.Images.ContainsKey(key))
                ImageList.Images.Add(key, image);
            return key;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            RadTreeNode node = GetNodeAt(e.Location) as RadTreeNode;
            if (node != null && NodeMouseDown != null)
                NodeMouseDown(this, new RadTreeViewMouseEventArgs(node, e));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            RadTreeNode node = GetNodeAt(e.Location) as RadTreeNode;
            if (NodeMouseUp != null)
                NodeMouseUp(this, new RadTreeViewMouseEventArgs(node, e));
            // A right click shows the node's context menu, unless a handler has shown it already.
            if (e.Button == MouseButtons.Right && node != null && node.ContextMenu != null && node.ContextMenu.Enabled && !node.ContextMenu.Visible)
                node.ContextMenu.Show(this, e.Location);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            // The sender is the selected node, as the handlers take it.
            if (Selected != null)
                Selected(e.Node, EventArgs.Empty);
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            RadTreeNode node = e.Node as RadTreeNode;
            if (node == null || node.Nodes.Count > 0 || e.Node.Nodes.Count == 0)
                return;
            // A load-on-demand node: drop the placeholder and let the handler load the children
            // at once, as callers read them right after expanding.
            e.Cancel = true;
            e.Node.Nodes.Clear();
            RaiseAfterExpand(node);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            if (e.Node is RadTreeNode)
                RaiseAfterExpand((RadTreeNode)e.Node);
        }

        private void RaiseAfterExpand(RadTreeNode node)
        {
            if (AfterExpand != null)
                AfterExpand(this, new RadTreeViewEventArgs(node));
        }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            CancelEventArgs args = new CancelEventArgs();
            if (Editing != null)
                Editing(e.Node, args);
            e.CancelEdit = args.Cancel;
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            if (e.Label == null)
                return;
            // The text is set here and the handler runs after the edit box has closed, since it
            // may move the node.
            e.CancelEdit = true;
            TreeNode node = e.Node;
            node.Text = e.Label;
            if (Edited == null)
                return;
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(delegate { Edited(node, EventArgs.Empty); }));
            else
                Edited(node, EventArgs.Empty);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            RadTreeNode node = e.Item as RadTreeNode;
            if (node == null || !AllowDrop)
                return;
            RadTreeViewDragCancelEventArgs args = new RadTreeViewDragCancelEventArgs(node);
            if (DragStarting != null)
                DragStarting(this, args);
            if (!args.Cancel)
                DoDragDrop(node, DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = e.Data.GetDataPresent(typeof(RadTreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            RadTreeNode node = e.Data.GetData(typeof(RadTreeNode)) as RadTreeNode;
            RadTreeNode target = GetNodeAt(PointToClient(new Point(e.X, e.Y))) as RadTreeNode;
            // The tree itself is left as it is: the handler moves the node.
            if (node != null && target != null && target != node && DragEnded != null)
                DragEnded(this, new RadTreeViewDragEventArgs(node, target));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
