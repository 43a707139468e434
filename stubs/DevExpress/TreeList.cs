// Stand-in for DevExpress XtraTreeList: an unbound tree of captioned nodes on a TreeView, with a focused node and FocusedNodeChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior
    {
        public bool AutoChangeParent { get; set; } = true;
        public bool AutoNodeHeight { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool CloseEditorOnLostFocus { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool KeepSelectedOnClick { get; set; } = true;
        public bool SmartMouseHover { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>
    /// Nodes get ids 0, 1, 2... in the order they are appended. The first node appended becomes the focused one;
    /// focusing a node, by the user or by code, raises FocusedNodeChanged.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        internal readonly TreeView Tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        readonly List<TreeListNode> allNodes = new List<TreeListNode>();
        TreeListNode focused;
        bool syncing;

        public TreeList()
        {
            Controls.Add(Tree);
            Tree.AfterSelect += (s, e) =>
            {
                if (!syncing && e.Node != null)
                {
                    SetFocused((TreeListNode)e.Node.Tag);
                }
            };
        }

        public DxCollection<TreeListColumn> Columns { get; } = new DxCollection<TreeListColumn>();
        public DxCollection<TreeListNode> Nodes { get; } = new DxCollection<TreeListNode>();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        /// <summary>The selected nodes: the focused node, if any.</summary>
        public DxCollection<TreeListNode> Selection
        {
            get
            {
                // Each get builds a new collection that holds at most the focused node, so adding
                // to it selects nothing. DevExpress keeps a live selection that can hold several
                // nodes when multi-select is on.
                DxCollection<TreeListNode> selection = new DxCollection<TreeListNode>();
                if (focused != null)
                {
                    selection.Add(focused);
                }
                return selection;
            }
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void BeginUnboundLoad()
        {
            Tree.BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            Tree.EndUpdate();
        }

        /// <summary>Adds a node under the node with id parentNodeId, or at the root for -1 or an unknown id.</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            object[] values = nodeData as object[] ?? new[] { nodeData };
            TreeListNode parent = parentNodeId >= 0 && parentNodeId < allNodes.Count ? allNodes[parentNodeId] : null;
            TreeListNode node = new TreeListNode(this, allNodes.Count, values);
            allNodes.Add(node);
            if (parent == null)
            {
                Nodes.Add(node);
                Tree.Nodes.Add(node.TreeNode);
            }
            else
            {
                parent.TreeNode.Nodes.Add(node.TreeNode);
            }
            if (focused == null)
            {
                SetFocused(node);
            }
            return node;
        }

        internal void SetFocused(TreeListNode node)
        {
            if (node == focused)
            {
                return;
            }
            focused = node;
            syncing = true;
            Tree.SelectedNode = node == null ? null : node.TreeNode;
            syncing = false;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(node));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Tree.Focus();
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public int MinWidth { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public bool Visible { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly TreeList owner;
        readonly object[] values;

        internal TreeListNode(TreeList owner, int id, object[] values)
        {
            this.owner = owner;
            this.values = values;
            Id = id;
            // Only the first value becomes the node's text, because the TreeView here has no
            // columns. DevExpress shows each column's value in its own cell.
            TreeNode = new TreeNode(values.Length > 0 && values[0] != null ? values[0].ToString() : "") { Tag = this };
        }

        internal TreeNode TreeNode { get; }

        public int Id { get; }
        public object Tag { get; set; }
        /// <summary>Setting true makes this the focused node.</summary>
        public bool Selected
        {
            get { return owner.Selection.Contains(this); }
            set
            {
                // Setting false is ignored in this stub. In DevExpress it takes the node out of
                // the selection.
                if (value)
                {
                    owner.SetFocused(this);
                }
            }
        }

        /// <summary>The value in the given column: a column index or a TreeListColumn.</summary>
        public object GetValue(object column)
        {
            // A field-name string gives null here, because only an int or a TreeListColumn is
            // looked up. DevExpress also accepts the column's field name.
            int index = column is int ? (int)column : owner.Columns.IndexOf(column as TreeListColumn);
            return index >= 0 && index < values.Length ? values[index] : null;
        }

        public void ExpandAll()
        {
            TreeNode.ExpandAll();
        }
    }
}
