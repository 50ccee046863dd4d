/*
 * Represents one spawner's buffer name as its own node in the editor's data tree. The name and the
 * public flag are not stored here; each call reads them live from the parent spawner. FindBuffer
 * turns the name into a buffer wrapper.
 */
using System.Runtime.InteropServices;

namespace ParticleEditor
{
    public class PEBufferNameWrapperClass : PEDataWrapperClass
    {
        protected PESpawnerWrapperClass ParentSpawner;

        public PEBufferNameWrapperClass(PESpawnerWrapperClass spawner)
        {
            ParentSpawner = spawner;
        }

        /// <summary>
        /// The node shows the name of the buffer the spawner spawns into.
        /// </summary>
        public void UpdateTreeNode()
        {
            // A null node is skipped, so calling this before the node exists changes nothing.
            System.Windows.Forms.TreeNode node = PEDataUIMapper.Get().GetTreeNode(this);
            if (node != null)
            {
                string name = GetName();
                node.Text = string.IsNullOrEmpty(name) ? "UNASSIGNED" : name;
            }
        }

        public override PEDataWrapperType GetType() { return PEDataWrapperType.BUFFER_NAME; }
        public override PEDataWrapperClass GetParent() { return ParentSpawner; }
        /// <summary>
        /// Delegates through the spawner, so the owning emitter is whichever one owns that spawner.
        /// </summary>
        public override PEEmitterWrapperClass GetOwningEmitter() { return GetParent().GetOwningEmitter(); }
        public override string GetName() { return ParentSpawner.GetBufferName(); }
        public override string GetDescription() { return "This is the buffer this spawner spawns into."; }
        public PESpawnerWrapperClass GetParentSpawner() { return ParentSpawner; }
        [ // So .NET doesn't think this is actually a bool
        return: MarshalAs(UnmanagedType.U1),
        ]
        public unsafe bool IsPublic() { return ParentSpawner.GetSpawner()->IsPublicBuffer(); }

        public unsafe PEBufferWrapperClass FindBuffer()
        {
            PESpawnerWrapperClass spawner = ParentSpawner;
            PEBufferWrapperClass buffer;
            // The spawner's public flag picks where the name is looked up. A private name is
            // searched only among the parent group's buffers, and a public name through the
            // mapper's shared set. The same name can therefore resolve to different buffers
            // depending on the flag.
            if(!spawner.GetSpawner()->IsPublicBuffer())
            {
                string name = GetName();
                buffer = spawner.GetParentGroup().GetBuffer(name);
            }
            else
            {
                string name = GetName();
                buffer = PEDataUIMapper.Get().GetPublicBuffer(name);
            }
            return buffer;
        }
    }
}
