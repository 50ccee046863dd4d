using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Soldalio.Tools
{
    /// <summary>
    /// This class represents the event data passed between the controls.
    /// This class extends the TreeViewEventArgs class and adds
    /// a few things.
    /// </summary>
    public class MultiSelectTreeViewEventArgs : TreeViewEventArgs 
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="node">Node where the event is originating from.</param>
        /// <param name="action">Action that we are performing currently.</param>
        public MultiSelectTreeViewEventArgs(TreeNode node, MultiSelectActions action) : base(node)        
        {
            TreeViewAction = action;
            // This replaces the list made by the field initializer; the list then holds exactly
            // the originating node.
            NodeList = new List<TreeNode>();
            NodeList.Add(node);
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="nodes">List of nodes that are selected.</param>
        /// <param name="action">Action that we are performing currently.</param>
        public MultiSelectTreeViewEventArgs(List<TreeNode> nodes, MultiSelectActions action) : 
                                                    base(null)
        {
            TreeViewAction = action;
            // The list already exists from the field initializer, so the nodes are added to it.
            // The base receives null, so the inherited Node is null for list-based events, and a
            // null list throws here.
            NodeList.AddRange(nodes);            
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="node">Node where the event is originating from.</param>
        /// <param name="action">Action that we are performing currently.</param>
        /// <cancel>Set this property to true if you want to cancel the action else set
        /// it to false to continue doing the action even after the event.</cancel>
        public MultiSelectTreeViewEventArgs(TreeNode node, MultiSelectActions action, bool cancel) : base(node)        
        {
            TreeViewAction = action;
            NodeList = new List<TreeNode>();
            NodeList.Add(node);
            // A handler can still change Cancel after construction; this only sets its starting
            // value.
            Cancel = cancel;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="nodes">List of nodes that are selected.</param>
        /// <param name="action">Action that we are performing currently.</param>
        /// <cancel>Set this property to true if you want to cancel the action else set
        /// it to false to continue doing the action even after the event.</cancel>
        public MultiSelectTreeViewEventArgs(List<TreeNode> nodes, MultiSelectActions action, bool cancel) : 
                                                    base(null)
        {
            TreeViewAction = action;
            // The nodes are copied into this event's own list, so later changes to the caller's
            // list do not show up in Nodes.
            NodeList.AddRange(nodes);
            Cancel = cancel;
        }
        /// <summary>
        /// List of nodes that are selected.
        /// </summary>
        public List<TreeNode> Nodes
        {
            get
            {
                // This returns the live list, so callers that change it change the event's data.
                return NodeList;
            }
        }
        /// <summary>
        /// Action that was attempted when the event was called.
        /// </summary>
        public MultiSelectActions MultiSelectAction
        {
            get
            {
                // This mirrors the public TreeViewAction field, so writing that field changes this
                // value too.
                return TreeViewAction;
            }
        }
        /// <summary>
        /// Action that was attempted when the event was called.
        /// </summary>
        public MultiSelectActions TreeViewAction;
        /// <summary>
        /// If set to true will cancel the attempted action.
        /// If set to false will allow the attempted action.
        /// </summary>
        public bool Cancel;
        /// <summary>
        /// List of nodes that reflect the select action.
        /// </summary>
        private List<TreeNode> NodeList = new List<TreeNode>();
    }
    /// <summary>
    /// TabPage extension with a new Closable property
    /// </summary>
    public class TabPageEx : TabPage
    {
        #region DESIGNER GENERATED CODE
        private System.ComponentModel.Container components = null;


        public TabPageEx (System.ComponentModel.IContainer container) 
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // The page is registered with the container before its own components exist.
            InitializeComponent();
        }

        public TabPageEx ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose, not during finalization.
            if( disposing )
            {
                if( components != null ) 
                    components.Dispose();
            }
            base.Dispose( disposing );
        }


        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container ();
            this.closeable = true;
        }
        #endregion

        #region Properties

        private bool closeable;
        /// <summary>
        /// Holds the current closable status.
        /// </summary>
        public bool Closeable
        {
            get
            {
                return this.closeable;
            }
            set
            {
                this.closeable = value;
            }
        }
        public ToolTip toolTip;

        public override string Text
        {
            get
            {
                string spaces = "";
                // Each feature adds seven spaces, so "Log" on a closable page with a menu reads
                // back as "Log" followed by fourteen spaces.
                if(this.closeable) spaces += "       ";
                if(this.ctxtMenu != null) spaces += "       ";
                return base.Text + spaces;
            }
            set
            {
                // Only the unpadded text is stored, so reading Text back can return more than was
                // set.
                base.Text = value;
            }
        }

        private ContextMenu ctxtMenu;
        public ContextMenu Menu
        {
            get
            {
                return this.ctxtMenu;
            }
            set
            {
                // Setting a menu also widens Text, and setting null removes that padding.
                this.ctxtMenu = value;
            }
        }
        #endregion
    }
}
