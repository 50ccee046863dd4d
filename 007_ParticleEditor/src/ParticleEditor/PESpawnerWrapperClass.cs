/*
 * Wraps a native particle spawner that belongs to a group wrapper, together with its optional
 * spawner plugin and a helper object that tracks the spawner's buffer by name. Buffer changes go
 * through SetBufferAndUpdateTreeNode, which attaches the native buffer or a null pointer and then
 * refreshes the helper's tree node. UpdateBufferReference resolves the buffer through the helper
 * before doing the same. Native parameters kept across plug-in changes are freed by
 * ReleaseNativeData, which Dispose calls when disposing.
 */
using ZenvoTiaR;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ParticleEditor
{
    public partial class PESpawnerWrapperClass : PEDataWrapperClass
    {
        /// <summary>
        /// Byte offsets of the plugin pointer inside the native spawner and of the parameter list
        /// inside that plugin; StoreAllPersistentParameters uses both.
        /// </summary>
        private const int SpawnerPluginOffset = 20;
        private const int PluginParametersOffset = 8;

        protected unsafe alPGParticleSpawner* ParticleSpawner;
        protected PEGroupWrapperClass ParentGroup;
        protected unsafe ParameterListClass* PersistentSpawnerParameters;
        protected PEPluginWrapperClass? SpawnerPlugin;
        protected PEBufferNameWrapperClass BufferNameReference; // A reference to the buffer is actually stored as a string, so we will need to find the buffer at times.

        public override PEDataWrapperType GetType()
        {
            return PEDataWrapperType.SPAWNER;
        }

        public unsafe PESpawnerWrapperClass(alPGParticleSpawner* spawner, PEGroupWrapperClass group)
        {
            ParticleSpawner = spawner;
            ParentGroup = group;
            BufferNameReference = new PEBufferNameWrapperClass(this);
            // A spawner without a plugin leaves SpawnerPlugin null, so GetPlugin returns null and
            // GetPlugins returns an empty list.
            if (spawner->Plugin != null)
            {
                SpawnerPlugin = new PEPluginWrapperClass((alPGPPlugin*)spawner->Plugin, this);
            }
        }

        // The parameters kept across plug-in changes.
        public unsafe void StorePersistentParameters(ParameterListClass* definition, ParameterListClass* parameters, bool keep) { }

        /// <summary>
        /// Frees the native data this wrapper owns, the parameters kept across plug-in changes (the
        /// native spawner is its group's). Nulling the pointer makes a repeat call do nothing.
        /// </summary>
        public unsafe void ReleaseNativeData()
        {
            if (PersistentSpawnerParameters != null)
            {
                Module1.DestroyParameterList(PersistentSpawnerParameters);
                Module1.FreeObject(PersistentSpawnerParameters);
                PersistentSpawnerParameters = null;
            }
        }

        public unsafe alPGParticleSpawner* GetSpawner()
        {
            return ParticleSpawner;
        }

        public PEGroupWrapperClass GetParentGroup()
        {
            return ParentGroup;
        }

        public override PEDataWrapperClass GetParent()
        {
            return ParentGroup;
        }

        public override PEEmitterWrapperClass? GetOwningEmitter()
        {
            return ParentGroup.GetOwningEmitter();
        }

        public unsafe void SetBufferAndUpdateTreeNode(PEBufferWrapperClass buffer)
        {
            // A null wrapper passes a null native pointer instead of calling GetBuffer on it. The
            // tree node is refreshed in both cases.
            if (buffer != null)
            {
                Module1.AttachSpawnerBuffer(ParticleSpawner, buffer.GetBuffer());
            }
            else
            {
                Module1.AttachSpawnerBuffer(ParticleSpawner, (alPGParticleBuffer*)0);
            }

            BufferNameReference.UpdateTreeNode();
        }

        public PEBufferWrapperClass FindBuffer()
        {
            return BufferNameReference.FindBuffer();
        }

        public void UpdateBufferReference()
        {
            // Looks the buffer up again through the name helper and attaches whatever it finds,
            // null included.
            SetBufferAndUpdateTreeNode(FindBuffer());
        }

        public unsafe string GetBufferName()
        {
            return new string(Module1.GetSpawnerBufferName(ParticleSpawner));
        }

        public PEBufferNameWrapperClass GetBufferNameWrapper()
        {
            return BufferNameReference;
        }

        public unsafe PEPluginWrapperClass SetPlugin(alPGPSpawnerPlugin* plugin)
        {
            // Replaces any earlier plugin wrapper before Module1 is given the native spawner and
            // the plugin.
            PEPluginWrapperClass wrapper = new PEPluginWrapperClass((alPGPPlugin*)plugin, this);

            SpawnerPlugin = wrapper;

            Module1.AddSpawnerPlugin(ParticleSpawner, plugin);

            return wrapper;
        }

        public PEPluginWrapperClass? GetPlugin()
        {
            return SpawnerPlugin;
        }

        /// <summary>
        /// Returns a new list on each call, holding at most the one spawner plugin.
        /// </summary>
        public override List<PEPluginWrapperClass> GetPlugins()
        {
            List<PEPluginWrapperClass> plugins = new List<PEPluginWrapperClass>();

            if (SpawnerPlugin != null)
            {
                plugins.Add(SpawnerPlugin);
            }

            return plugins;
        }

        public unsafe void StoreAllPersistentParameters()
        {
            // Reads the plugin pointer straight from the native spawner rather than from
            // SpawnerPlugin, and only acts when that pointer is set.
            alPGPSpawnerPlugin* plugin = *(alPGPSpawnerPlugin**)((byte*)ParticleSpawner + SpawnerPluginOffset);

            if (plugin != null)
            {
                StorePersistentParameters((ParameterListClass*)((byte*)plugin + PluginParametersOffset), PersistentSpawnerParameters, false);
            }
        }

        public override unsafe string? GetName()
        {
            return new string(Module1.GetSpawnerName(ParticleSpawner));
        }

        public override string GetDescription()
        {
            return "Spawner - Controls the properties of individual spawners.";
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The return keeps the disposing path from also reaching base.Dispose(false), and the
            // finally still runs base.Dispose(true) when ReleaseNativeData throws.
            if (disposing)
            {
                try
                {
                    ReleaseNativeData();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            base.Dispose(false);
        }
    }
}
