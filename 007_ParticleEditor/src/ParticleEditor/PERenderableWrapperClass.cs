/*
 * Abstract base for editor wrappers around a native renderable under a parent emitter, holding its
 * modifier list and a single physics plug-in. The constructor wraps the modifiers already on the
 * native renderable. After that, each add, remove or set call updates the managed wrapper and then
 * the native renderable through Module1. GetPlugins lists physics first, then the modifiers.
 */
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;

namespace ParticleEditor
{
    public abstract class PERenderableWrapperClass : PEDataWrapperClass
    {
        protected unsafe alPGPRenderable* Renderable;
        protected PEEmitterWrapperClass ParentEmitter;
        protected List<PEPluginWrapperClass> Modifiers;
        protected PEPluginWrapperClass Physics;
        public override PEDataWrapperClass GetParent() { return ParentEmitter; }
        /// <summary>
        /// The renderable must be non-null. Only its modifiers are read, so Physics stays null
        /// until SetPhysics runs.
        /// </summary>
        protected unsafe PERenderableWrapperClass(alPGPRenderable* renderable, PEEmitterWrapperClass parent)
        {
            Renderable = renderable;
            ParentEmitter = parent;
            Modifiers = new List<PEPluginWrapperClass>();
            for (int index = 0; index < renderable->Modifiers.Count; ++index)
            {
                Modifiers.Add(new PEPluginWrapperClass((alPGPPlugin*)renderable->Modifiers.Items[index], this));
            }
        }
        public unsafe alPGPRenderable* GetRenderable() { return Renderable; }
        public override PEEmitterWrapperClass GetOwningEmitter() { return ParentEmitter; }
        public int GetModifierCount() { return Modifiers.Count; }
        /// <summary>
        /// As with buffers, only the upper bound is checked, so a negative index throws instead of
        /// returning null.
        /// </summary>
        public PEPluginWrapperClass GetModifier(int index)
        {
            if (index < Modifiers.Count)
            { return Modifiers[index]; }
            return null;
        }
        public unsafe PEPluginWrapperClass AddModifier(alPGPRenderableModifier* modifier)
        {
            PEPluginWrapperClass plugin = new PEPluginWrapperClass((alPGPPlugin*)modifier, this);
            Modifiers.Add(plugin);
            Module1.AddRenderableModifier(Renderable, modifier);
            return plugin;
        }
        public unsafe void RemoveModifier(PEPluginWrapperClass plugin)
        {
            // Only the first matching wrapper is removed, but the native removal runs regardless.
            Modifiers.Remove(plugin);
            Module1.RemoveRenderableModifier(Renderable, (alPGPRenderableModifier*)plugin.GetPlugin());
        }
        public PEPluginWrapperClass GetPhysics() { return Physics; }
        public unsafe PEPluginWrapperClass SetPhysics(alPGPRenderablePhysics *plugin)
        {
            PEPluginWrapperClass newPlugin = new PEPluginWrapperClass((alPGPPlugin*)plugin, this);
            Physics = newPlugin;
            // The physics reference is reached at a fixed byte offset into the native renderable
            // and cast to RenderablePhysicsRef, so this depends on that exact native layout.
            Module1.AssignRenderablePhysics((RenderablePhysicsRef*)(((byte *)Renderable) + 836),plugin);
            return newPlugin;
        }
        public override List<PEPluginWrapperClass> GetPlugins()
        {
            List<PEPluginWrapperClass> list = new List<PEPluginWrapperClass>();
            if (Physics != null)
                list.Add(Physics);
            list.AddRange(Modifiers);
            return list;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsPublic() { return Renderable->IsPublic(); }
    }
}
