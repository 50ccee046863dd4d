/*
 * Wraps the nodes of a particle-effect tree for the editor. Each node reports its kind, name,
 * description, parent and owning emitter, and the base class adds searches over that tree.
 * Searches go up through GetParent, which returns null at the top. They go down through an
 * emitter's renderables and a group's buffers and spawners. A node is editable if its parent is,
 * unless a subclass overrides this.
 */
namespace ParticleEditor
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public abstract class PEDataWrapperClass : IDisposable
    {
        public PEDataWrapperClass()
        {
        }

        /// <summary>
        /// Subclasses override this to release what they hold; the U1 attribute marshals the flag
        /// as a single byte.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        /// <summary>
        /// Runs the subclass cleanup and then suppresses finalization, so a finalizer defined by a
        /// subclass won't run after explicit disposal.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public abstract PEEmitterWrapperClass GetOwningEmitter();

        /// <summary>
        /// Checks this node, then each ancestor up to the root. Only if none of them matches does
        /// it search downward from this node, so an ancestor match always wins over any descendant.
        /// </summary>
        public PEDataWrapperClass Get_Best_Child_Or_Parent_Of_Type(PEDataWrapperType node_type)
        {
            if (this.GetType() == node_type)
            {
                return this;
            }
            for (PEDataWrapperClass parent = this; parent != null; parent = parent.GetParent())
            {
                if (parent.GetType() == node_type)
                {
                    return parent;
                }
            }
            return this.Get_First_Child_Of_Type(node_type);
        }

        /// <summary>
        /// Depth-first, pre-order search that returns the first match or null. It descends only
        /// through EMITTER_FILE and GROUP nodes, and within a group it searches every buffer before
        /// any spawner.
        /// </summary>
        public PEDataWrapperClass Get_First_Child_Of_Type(PEDataWrapperType node_type)
        {
            if (this.GetType() == node_type)
            {
                return this;
            }
            switch (this.GetType())
            {
                case PEDataWrapperType.EMITTER_FILE:
                {
                    // The cast depends on GetType returning EMITTER_FILE only for a
                    // PEEmitterWrapperClass; otherwise it throws InvalidCastException.
                    PEEmitterWrapperClass emitter = (PEEmitterWrapperClass) this;
                    for (int index = 0; index < emitter.GetRenderableCount(); index++)
                    {
                        PEDataWrapperClass child = emitter.GetRenderable(index).Get_First_Child_Of_Type(node_type);
                        if (child != null)
                        {
                            return child;
                        }
                    }
                    return null;
                }
                case PEDataWrapperType.GROUP:
                {
                    PEGroupWrapperClass group = (PEGroupWrapperClass) this;
                    for (int bufferIndex = 0; bufferIndex < group.GetBufferCount(); bufferIndex++)
                    {
                        PEDataWrapperClass child = group.GetBuffer(bufferIndex).Get_First_Child_Of_Type(node_type);
                        if (child != null)
                        {
                            return child;
                        }
                    }
                    for (int spawnerIndex = 0; spawnerIndex < group.GetSpawnerCount(); spawnerIndex++)
                    {
                        PEDataWrapperClass child = group.GetSpawner(spawnerIndex).Get_First_Child_Of_Type(node_type);
                        if (child != null)
                        {
                            return child;
                        }
                    }
                    return null;
                }
            }
            // Every other node kind is a leaf here, so a non-matching one yields null.
            return null;
        }

        /// <summary>
        /// Returns a new empty list on each call, so adding to it changes no node.
        /// </summary>
        public virtual List<PEPluginWrapperClass> GetPlugins()
        {
            return new List<PEPluginWrapperClass>();
        }

        /// <summary>
        /// The answer comes from the nearest ancestor that overrides this. A node whose GetParent
        /// returns null must override it, or this throws NullReferenceException.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEditable()
        {
            return this.GetParent().IsEditable();
        }

        public abstract string GetDescription();
        public abstract string GetName();
        public abstract PEDataWrapperClass GetParent();
        public override string ToString()
        {
            return this.GetName();
        }

        /// <summary>
        /// Hides object.GetType and returns the node kind that the searches above compare, not the
        /// runtime type.
        /// </summary>
        public abstract PEDataWrapperType GetType();
    }
}
