/*
 * Wraps one native particle buffer for the editor and mirrors its plug-in slots in managed
 * wrappers: a modifier list plus single buffer, visualizer, transformer and stomper plug-ins. The
 * constructor wraps whatever the native buffer already holds. Each add, set or remove method then
 * records the change here and passes the native plug-in to the native buffer through Module1, so
 * the managed fields and the native buffer change together. GetPlugins flattens the slots in a
 * fixed order, and Dispose releases the persistent parameter lists before disposing the base.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ParticleEditor
{
    public partial class PEBufferWrapperClass : PEDataWrapperClass
    {
        protected unsafe alPGParticleBuffer* ParticleBuffer;
        /// <summary>
        /// Filled in the native buffer's order at construction, then changed alongside the native
        /// list by AddModifier, RemoveModifier and SwapModifiers.
        /// </summary>
        protected List<PEPluginWrapperClass> Modifiers;
        protected PEPluginWrapperClass BufferPlugin;
        protected PEPluginWrapperClass Visualizer;
        protected PEPluginWrapperClass Transformer;
        protected PEPluginWrapperClass Stomper;
        protected PEGroupWrapperClass ParentGroup;
        protected unsafe ParameterListClass *PersistentVisualizerParameters;
        protected unsafe ParameterListClass *PersistentStomperParameters;

        public override PEDataWrapperType GetType() { return PEDataWrapperType.BUFFER; }
        public unsafe alPGParticleBuffer *GetBuffer() { return ParticleBuffer; }
        /// <summary>
        /// The buffer must be non-null, since its modifier list and plug-in slots are read at once.
        /// </summary>
        public unsafe PEBufferWrapperClass(alPGParticleBuffer* buffer, PEGroupWrapperClass group)
        {
            ParticleBuffer = buffer;
            ParentGroup = group;
            Modifiers = new List<PEPluginWrapperClass>();
            // The plug-ins that the native buffer already holds (a loaded emitter's).
            for (int index = 0; index < buffer->Modifiers.Count; index++)
            {
                // Each native item is cast to the common plug-in type, and its wrapper gets this
                // buffer as its parent.
                Modifiers.Add(new PEPluginWrapperClass((alPGPPlugin*)buffer->Modifiers.Items[index], this));
            }
            // An empty native slot leaves the matching field null, and the getters and GetPlugins
            // pass that on.
            if (buffer->BufferPlugin != null) { BufferPlugin = new PEPluginWrapperClass(buffer->BufferPlugin, this); }
            if (buffer->VisualizerPlugin != null) { Visualizer = new PEPluginWrapperClass(buffer->VisualizerPlugin, this); }
            if (buffer->TransformerPlugin != null) { Transformer = new PEPluginWrapperClass(buffer->TransformerPlugin, this); }
            if (buffer->StomperPlugin != null) { Stomper = new PEPluginWrapperClass(buffer->StomperPlugin, this); }
        }
        // The parameters kept across plug-in changes.
        public unsafe void StorePersistentParameters(ParameterListClass* definition, ParameterListClass* parameters, bool visualizer) { }
        /// <summary>
        /// Frees the native data this wrapper owns, the renderer's and killer's parameters kept
        /// across plug-in changes (the native buffer is its group's). Nulling the pointers makes a
        /// repeat call do nothing.
        /// </summary>
        public unsafe void ReleaseBuffer()
        {
            if (PersistentVisualizerParameters != null)
            {
                Module1.DestroyParameterList(PersistentVisualizerParameters);
                Module1.FreeObject(PersistentVisualizerParameters);
                PersistentVisualizerParameters = null;
            }
            if (PersistentStomperParameters != null)
            {
                Module1.DestroyParameterList(PersistentStomperParameters);
                Module1.FreeObject(PersistentStomperParameters);
                PersistentStomperParameters = null;
            }
        }

        [ // So .NET doesn't think this is actually a bool
        return: MarshalAs(UnmanagedType.U1),
        ]
        public unsafe bool IsPublic() { return ParticleBuffer->IsPublic(); }
        /// <summary>
        /// The wrapper is appended here and the modifier is handed to the native buffer, so both
        /// lists grow by one; the new wrapper is returned.
        /// </summary>
        public unsafe PEPluginWrapperClass AddModifier(alPGPModifier *modifier)
        {
            PEPluginWrapperClass plugin = new PEPluginWrapperClass((alPGPPlugin*)modifier, this);
            Modifiers.Add(plugin);
            Module1.AddBufferModifier(ParticleBuffer, modifier);
            return plugin;
        }
        /// <summary>
        /// Each of the four set methods overwrites one slot. The previous wrapper reference is
        /// dropped, and the native buffer is given the new plug-in.
        /// </summary>
        public unsafe PEPluginWrapperClass SetBufferPlugin(alPGPBufferPlugin *plugin)
        {
            PEPluginWrapperClass newPlugin = new PEPluginWrapperClass((alPGPPlugin*)plugin, this);
            BufferPlugin = newPlugin;
            Module1.AddBufferPlugin(ParticleBuffer, plugin);
            return newPlugin;
        }
        public unsafe PEPluginWrapperClass SetVisualizer(alPGPVisualizer* visualizer)
        {
            PEPluginWrapperClass newPlugin = new PEPluginWrapperClass((alPGPPlugin*)visualizer, this);
            Visualizer = newPlugin;
            Module1.AddBufferVisualizer(ParticleBuffer, visualizer);
            return newPlugin;
        }
        public unsafe PEPluginWrapperClass SetTransformer(alPGPTransformer* transformer)
        {
            PEPluginWrapperClass newPlugin = new PEPluginWrapperClass((alPGPPlugin*)transformer, this);
            Transformer = newPlugin;
            Module1.AddBufferTransformer(ParticleBuffer, transformer);
            return newPlugin;
        }
        public unsafe PEPluginWrapperClass SetStomper(alPGPStomper* stomper)
        {
            PEPluginWrapperClass newPlugin = new PEPluginWrapperClass((alPGPPlugin*)stomper, this);
            Stomper = newPlugin;
            Module1.AddBufferStomper(ParticleBuffer, stomper);
            return newPlugin;
        }
        public int GetModifierCount() { return Modifiers.Count; }
        /// <summary>
        /// Only the upper bound is checked. Index 5 with 3 modifiers returns null, but a negative
        /// index reaches the list indexer, which throws ArgumentOutOfRangeException.
        /// </summary>
        public PEPluginWrapperClass GetModifier(int index)
        {
            if (index < Modifiers.Count)
            { return Modifiers[index]; }
            return null;
        }
        /// <summary>
        /// List.Remove drops only the first matching wrapper and ignores one that is not in the
        /// list. The native removal still runs with that plug-in's pointer.
        /// </summary>
        public unsafe void RemoveModifier(PEPluginWrapperClass plugin)
        {
            Modifiers.Remove(plugin);
            Module1.RemoveBufferModifier(ParticleBuffer, (alPGPModifier*)plugin.GetPlugin());
        }
        /// <summary>
        /// Both indices must be in range. If either is invalid, the list indexer throws before any
        /// assignment or Module1 call, so neither side changes.
        /// </summary>
        public unsafe void SwapModifiers(int index_1, int index_2)
        {
            PEPluginWrapperClass temp = Modifiers[index_1];
            Modifiers[index_1] = Modifiers[index_2];
            Modifiers[index_2] = temp;
            Module1.SetBufferRange(ParticleBuffer, index_1, index_2);
        }
        public PEPluginWrapperClass GetBufferPlugin() { return BufferPlugin; }
        public PEPluginWrapperClass GetVisualizer() { return Visualizer; }
        public PEPluginWrapperClass GetTransformer() { return Transformer; }
        public PEPluginWrapperClass GetStomper() { return Stomper; }
        /// <summary>
        /// The order is buffer plug-in, then modifiers in list order, then visualizer, transformer
        /// and stomper, with empty slots left out. For example, with two modifiers and only a
        /// visualizer set, the result is [m0, m1, visualizer].
        /// </summary>
        public override List<PEPluginWrapperClass> GetPlugins()
        {
            List<PEPluginWrapperClass> list = new List<PEPluginWrapperClass>();
            if (BufferPlugin != null)
                list.Add(BufferPlugin);
            list.AddRange(Modifiers);
            if (Visualizer != null)
                list.Add(Visualizer);
            if (Transformer != null)
                list.Add(Transformer);
            if (Stomper != null)
                list.Add(Stomper);
            return list;
        }
        public PEGroupWrapperClass GetParentGroup() { return ParentGroup; }
        public override PEDataWrapperClass GetParent() { return ParentGroup; }
        public override PEEmitterWrapperClass GetOwningEmitter() { return ((PERenderableWrapperClass)ParentGroup).GetOwningEmitter(); }
        /// <summary>
        /// Each list is stored only when both the native plug-in and its persistent list exist. The
        /// bool tells StorePersistentParameters which list it gets: false for the stomper, true for
        /// the visualizer.
        /// </summary>
        public unsafe void StoreAllPersistentParameters()
        {
            if (ParticleBuffer->Stomper != null && PersistentStomperParameters != null)
            {
                StorePersistentParameters(ParticleBuffer->Stomper->GetDefinition(), PersistentStomperParameters, false);
            }
            if (ParticleBuffer->Visualizer != null && PersistentVisualizerParameters != null)
            {
                StorePersistentParameters(ParticleBuffer->Visualizer->GetDefinition(), PersistentVisualizerParameters, true);
            }
        }
        /// <summary>
        /// new string(char*) copies the native characters up to the first null into a managed
        /// string.
        /// </summary>
        public override unsafe string GetName() { return new string(Module1.GetBufferName(ParticleBuffer)); }
        public override string GetDescription() { return "Buffer - Controls the properties of individual buffers.\nIt behaves like a reverse-order version of a Photoshop \"layer\":\nBuffers at the bottom of the list bottom draw on top, while buffers at the top draw on bottom.";  }
        /// <summary>
        /// This attribute lets corrupted-state exceptions from the native release reach this
        /// method's handlers. The finally block makes the base dispose run even if ReleaseBuffer
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit dispose frees the native parameter lists; the finalizer path goes
            // straight to the base.
            if(disposing)
            {
                try
                {
                    ReleaseBuffer();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            { base.Dispose(false); }
        }
    }
}
