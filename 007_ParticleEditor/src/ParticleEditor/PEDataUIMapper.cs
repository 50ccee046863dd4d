/*
 * Process-wide two-way registry linking data wrappers to the tree nodes and controls that show
 * them, plus a name-to-buffer table for public buffers. Get lazily creates the single instance,
 * and Shutdown clears and drops it, so the next Get starts empty. Each wrapper maps to at most one
 * tree node but to a list of components, and every map is paired with a reverse map. The Map and
 * Remove methods update both sides together. Lookups return null rather than throwing when nothing
 * is mapped.
 */
using System; 
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ParticleEditor
{
    public class PEDataUIMapper
    {
        /// <summary>
        /// The single instance, set both by Get and by the constructor.
        /// </summary>
        private static PEDataUIMapper TheMapper;

        /// <summary>
        /// One node per wrapper, mirrored by TreeNodeToData; keep the pair in step.
        /// </summary>
        private Dictionary<PEDataWrapperClass, TreeNode> DataToTreeNode;
        private Dictionary<TreeNode, PEDataWrapperClass> TreeNodeToData;

        /// <summary>
        /// A wrapper can be shown by several components, while each component points back to one
        /// wrapper.
        /// </summary>
        private Dictionary<PEDataWrapperClass, List<Component>> DataToComponent;
        private Dictionary<Component, PEDataWrapperClass> ComponentToData;

        /// <summary>
        /// Keys are buffer names; adding a name again replaces its buffer.
        /// </summary>
        private Dictionary<string, PEBufferWrapperClass> NameToPublicBuffer;

        public static PEDataUIMapper Get()
        {
            if (TheMapper == null)
            {
                TheMapper = new PEDataUIMapper();
            }

            return (TheMapper);
        }

        /// <summary>
        /// After this, Get builds a fresh, empty mapper.
        /// </summary>
        public static void Shutdown()
        {
            if (TheMapper != null)
            {
                TheMapper.ClearAll();
                TheMapper = null;
            }
        }

        public void ClearAll()
        {
            DataToComponent.Clear();
            ComponentToData.Clear();

            DataToTreeNode.Clear();
            TreeNodeToData.Clear();

            NameToPublicBuffer.Clear();
        }

        private PEDataUIMapper()
        {
            DataToTreeNode = new Dictionary<PEDataWrapperClass, TreeNode>();
            TreeNodeToData = new Dictionary<TreeNode, PEDataWrapperClass>();

            DataToComponent = new Dictionary<PEDataWrapperClass, List<Component>>();
            ComponentToData = new Dictionary<Component, PEDataWrapperClass>();

            NameToPublicBuffer = new Dictionary<string, PEBufferWrapperClass>();

            TheMapper = this;
        }

        /// <summary>
        /// Overwrites any existing entry for either key. A node previously mapped to this wrapper
        /// loses its reverse entry.
        /// </summary>
        public void MapDataToUI(PEDataWrapperClass data, TreeNode node)
        {
            TreeNode oldNode;
            // Example: if the wrapper was on node A and is now mapped to node B, A's reverse entry
            // is dropped, so GetData(A) returns null.
            if (DataToTreeNode.TryGetValue(data, out oldNode) && oldNode != node)
            {
                TreeNodeToData.Remove(oldNode);
            }

            DataToTreeNode[data] = node;
            TreeNodeToData[node] = data;
        }

        public void MapDataToUI(PEDataWrapperClass data, Component component)
        {
            // The list is created on first use and removed again when its last component is
            // unmapped.
            if (!DataToComponent.ContainsKey(data))
            {
                DataToComponent[data] = new List<Component>();
            }

            DataToComponent[data].Add(component);
            ComponentToData[component] = data;
        }

        public void RemoveMapping(TreeNode node)
        {
            // Children are unmapped first, depth-first, so removing a node clears its whole
            // subtree from both maps.
            RemoveMapping(node.Nodes);

            if (TreeNodeToData.ContainsKey(node))
            {
                PEDataWrapperClass data = TreeNodeToData[node];
                TreeNodeToData.Remove(node);
                DataToTreeNode.Remove(data);
            }
        }

        /// <summary>
        /// Takes a TreeNodeCollection or any list of TreeNodes; an element of another type makes
        /// the cast throw InvalidCastException.
        /// </summary>
        public void RemoveMapping(IList treenodes)
        {
            int i;
            TreeNode node;

            for (i = 0; i < treenodes.Count; i++)
            {
                node = (TreeNode)(treenodes[i]);
                RemoveMapping(node.Nodes);

                if (TreeNodeToData.ContainsKey(node))
                {
                    PEDataWrapperClass data = TreeNodeToData[node];
                    TreeNodeToData.Remove(node);
                    DataToTreeNode.Remove(data);
                }
            }
        }

        public void RemoveMapping(Component component)
        {
            if (ComponentToData.ContainsKey(component))
            {
                PEDataWrapperClass data = ComponentToData[component];
                ComponentToData.Remove(component);
                DataToComponent[data].Remove(component);

                // An emptied list is dropped, so GetComponents then returns null rather than an
                // empty list.
                if (DataToComponent[data].Count <= 0)
                {
                    DataToComponent.Remove(data);
                }
            }
        }

        /// <summary>
        /// Unmaps every component of the wrapper in both directions; the tree node mapping is left
        /// alone.
        /// </summary>
        public void RemoveComponentMapping(PEDataWrapperClass data)
        {
            if (DataToComponent.ContainsKey(data))
            {
                foreach (Component component in DataToComponent[data])
                {
                    ComponentToData.Remove(component);
                }

                DataToComponent.Remove(data);
            }
        }

        public void RemoveTreeNodeMapping(PEDataWrapperClass data)
        {
            if (DataToTreeNode.ContainsKey(data))
            {
                TreeNode node = DataToTreeNode[data];
                DataToTreeNode.Remove(data);
                TreeNodeToData.Remove(node);
            }
        }

        /// <summary>
        /// Returns the mapper's own list, not a copy, so changes to it change the mapping.
        /// </summary>
        public List<Component> GetComponents(PEDataWrapperClass data)
        {
            if (DataToComponent.ContainsKey(data))
            {
                return (DataToComponent[data]);
            }

            return (null);
        }

        public TreeNode GetTreeNode(PEDataWrapperClass data)
        {
            if (DataToTreeNode.ContainsKey(data))
            {
                return (DataToTreeNode[data]);
            }

            return (null);
        }

        public PEDataWrapperClass GetData(TreeNode node)
        {
            // A null node is rejected explicitly here; the other lookups pass their key straight
            // to the dictionary.
            if (node == null)
            {
                throw new Exception("Tried to access wrapper data of null tree node");
            }

            if (TreeNodeToData.ContainsKey(node))
            {
                return (TreeNodeToData[node]);
            }

            return (null);
        }

        public PEDataWrapperClass GetData(Component component)
        {
            if (ComponentToData.ContainsKey(component))
            {
                return (ComponentToData[component]);
            }

            return (null);
        }

        /// <summary>
        /// The list includes the component passed in, along with every other component showing the
        /// same wrapper.
        /// </summary>
        public List<Component> GetLinkedComponents(Component component)
        {
            PEDataWrapperClass data;

            if (ComponentToData.ContainsKey(component))
            {
                data = ComponentToData[component];
            }
            else
            {
                data = null;
            }

            List<Component> components;

            if (data != null && DataToComponent.ContainsKey(data))
            {
                components = DataToComponent[data];
            }
            else
            {
                components = null;
            }

            return (components);
        }

        /// <summary>
        /// Returns the first component showing the same wrapper that isn't this one. Example: for
        /// list [A, B, C] and component B, it returns A. It returns null when the component is
        /// unmapped or is the only one.
        /// </summary>
        public Component GetLinkedComponent(Component component)
        {
            List<Component> components;
            PEDataWrapperClass data;

            if (ComponentToData.ContainsKey(component))
            {
                data = ComponentToData[component];
            }
            else
            {
                data = null;
            }

            if (data != null && DataToComponent.ContainsKey(data))
            {
                components = DataToComponent[data];
            }
            else
            {
                components = null;
            }

            if (components == null || components.Count <= 1)
            {
                return (null);
            }

            foreach (Component check in components)
            {
                if (check != component)
                {
                    return (check);
                }
            }


            return (null);
        }


        public void AddPublicBuffer(string name, PEBufferWrapperClass wrapper)
        {
            NameToPublicBuffer[name] = wrapper;
        }

        public void RemovePublicBuffer(string name)
        {
            // Removing an unknown name does nothing.
            NameToPublicBuffer.Remove(name);
        }

        public PEBufferWrapperClass GetPublicBuffer(string name)
        {
            if (NameToPublicBuffer.ContainsKey(name))
            {
                return NameToPublicBuffer[name];
            }

            return null;
        }
    }
}
