/*
 * Holds metadata attached to a WinForms TreeNode (a type code, name, description and the node
 * itself) with a standard IDisposable pattern whose cleanup hook is empty here.
 */
using System;

namespace PriroNor
{
    public class TreeNodeTagClass : IDisposable
    {
        /// <summary>
        /// Type codes are stored as a plain int in NodeTypeVar rather than as this enum.
        /// </summary>
        public enum BaseNodeTypes {BASE_TREENODE_MAX=3, BASE_TREENODE_CURVE=2, BASE_TREENODE_PARENT = 1, BASE_TREENODE_INVALID = 0 };

        #region MemberVariables
        protected int NodeTypeVar;
        protected System.Windows.Forms.TreeNode NodeVar;
        protected String NameVar;
        protected String DescriptionVar;
        #endregion MemberVariables

        #region Constructor
        public TreeNodeTagClass(System.Windows.Forms.TreeNode node)
        {
            // Every instance starts as INVALID (0); NodeType has no setter, so only code that can
            // reach the protected field can change it.
            NodeTypeVar = (int) BaseNodeTypes.BASE_TREENODE_INVALID;
            NodeVar = node;
        }
        #endregion Constructor

        #region PropertiesVariables
        public int NodeType
        {
            get
            {
                return NodeTypeVar;
            }
        }

        public String Description { get { return DescriptionVar; } set { DescriptionVar = value; } }

        public String Name { get { return NameVar; } set { NameVar = value; } }


        public System.Windows.Forms.TreeNode Node { get { return NodeVar; } set { NodeVar = value; } }
        #endregion PropertiesVariables

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Called after Dispose(true) so that any finalizer is skipped.
            GC.SuppressFinalize(this);
        }
    }
}
