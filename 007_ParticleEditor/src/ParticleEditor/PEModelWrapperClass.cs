/*
 * Wraps a native model renderable and its optional killer plugin. The killer is found through a
 * pointer stored at a fixed byte offset in the native model. GetPlugins adds the killer wrapper
 * after the base class plugins.
 */
using System;
using System.Collections.Generic;
using ZenvoTiaR;

namespace ParticleEditor
{
    public class PEModelWrapperClass : PERenderableWrapperClass
    {
        private const int KillerOffset = 884;

        protected PEPluginWrapperClass? Killer;

        public unsafe PEModelWrapperClass(alPGPModel* model, PEEmitterWrapperClass parent) : base((alPGPRenderable*)model, parent)
        {
            // Reads the killer pointer stored in the native model. Null leaves Killer null, so
            // GetKiller and GetPlugins report no killer.
            alPGPRenderableKiller* killer = *(alPGPRenderableKiller**)((byte*)model + KillerOffset);

            if (killer != null)
            {
                Killer = new PEPluginWrapperClass((alPGPPlugin*)killer, this);
            }
        }

        public override PEDataWrapperType GetType()
        {
            return PEDataWrapperType.MODEL;
        }

        public unsafe alPGPModel* GetModel()
        {
            return (alPGPModel*)Renderable;
        }

        public override string GetDescription()
        {
            return "Model - Geometry loaded from a \".alo\" file.";
        }

        public override unsafe string GetName()
        {
            return new string(GetModel()->Particle.Name);
        }

        public PEPluginWrapperClass? GetKiller()
        {
            return Killer;
        }

        public unsafe PEPluginWrapperClass SetKiller(alPGPRenderableKiller* plugin)
        {
            // The new wrapper replaces any earlier one. The native slot at the same offset is then
            // passed to Module1 together with the plugin.
            PEPluginWrapperClass wrapper = new PEPluginWrapperClass((alPGPPlugin*)plugin, this);

            Killer = wrapper;

            Module1.SetModelKiller((NativeKillerSlot*)((byte*)Renderable + KillerOffset), plugin);

            return wrapper;
        }

        public override List<PEPluginWrapperClass> GetPlugins()
        {
            List<PEPluginWrapperClass> plugins = new List<PEPluginWrapperClass>();

            plugins.AddRange(base.GetPlugins());
            // The killer, when present, comes after every base plugin.
            if (Killer != null)
            {
                plugins.Add(Killer);
            }

            return plugins;
        }
    }
}
