/*
 * Wraps a native particle group in managed objects for the editor. The constructor walks three
 * native lists that start at fixed byte offsets inside the group (buffers, spawners and light
 * plugins) and builds one wrapper per entry, in native order, passing itself as parent. Later
 * edits change the managed lists and call into Module1 for the native side. Index-based calls such
 * as GetBuffer(int) and the swap methods therefore rely on wrapper positions matching native
 * positions. Buffers are found by index or by name, and spawners by index or by identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenvoTiaR;

namespace ParticleEditor
{
    public class PEGroupWrapperClass : PERenderableWrapperClass
    {
        /// <summary>
        /// Byte offsets from the start of the native group to the header of each native list; the
        /// constructor reads counts and entries through them.
        /// </summary>
        private const int SpawnerListOffset = 884;
        private const int BufferListOffset = 900;
        private const int LightPluginListOffset = 928;

        /// <summary>
        /// Filled by the constructor in native order; the positions in these lists are the indexes
        /// that the getters and swap methods use.
        /// </summary>
        protected List<PESpawnerWrapperClass> Spawners;
        protected List<PEBufferWrapperClass> Buffers;
        protected List<PEPluginWrapperClass> LightPlugins;

        /// <summary>
        /// Builds buffers first, then spawners, then light plugins. The native count is read again
        /// on each loop pass.
        /// </summary>
        public unsafe PEGroupWrapperClass(alPGParticleGroup* group, PEEmitterWrapperClass parent) : base((alPGPRenderable*)group, parent)
        {
            Spawners = new List<PESpawnerWrapperClass>();
            Buffers = new List<PEBufferWrapperClass>();

            // The group pointer plus the offset gives the native buffer list header that
            // GetNativeListCount reads.
            Standard.NativeBufferList* buffers = (Standard.NativeBufferList*)((byte*)group + BufferListOffset);
            for (int index = 0; index < GetNativeListCount(buffers); ++index)
            {
                PEBufferWrapperClass item = new PEBufferWrapperClass(Module1.GetGroupBuffer(group, index), this);

                Buffers.Add(item);
            }

            Standard.NativeSpawnerList* spawners = (Standard.NativeSpawnerList*)((byte*)group + SpawnerListOffset);
            for (int index = 0; index < GetNativeListCount(spawners); ++index)
            {
                PESpawnerWrapperClass item = new PESpawnerWrapperClass(Module1.GetGroupSpawner(group, index), this);

                Spawners.Add(item);
            }

            LightPlugins = new List<PEPluginWrapperClass>();
            Standard.NativePluginList* lights = (Standard.NativePluginList*)((byte*)group + LightPluginListOffset);
            for (int index = 0; index < GetNativeListCount(lights); ++index)
            {
                PEPluginWrapperClass item = new PEPluginWrapperClass((alPGPPlugin*)Module1.GetGroupLightPlugin(group, index), this);

                LightPlugins.Add(item);
            }
        }

        // Number of pointer entries between the first and last element of a native list.
        private static unsafe int GetNativeListCount(void* list)
        {
            int* bounds = (int*)list;

            // The header holds begin and end as 32-bit values, and the byte distance shifted right
            // by two (divided by four) is the entry count. Example: begin 0x1000 and end 0x1010
            // differ by 16 bytes, and 16 >> 2 = 4 entries. An empty list has begin equal to end
            // and gives 0.
            return (bounds[1] - bounds[0]) >> 2;
        }

        public override PEDataWrapperType GetType()
        {
            return PEDataWrapperType.GROUP;
        }

        public unsafe alPGParticleGroup* GetGroup()
        {
            return (alPGParticleGroup*)Renderable;
        }

        public int GetSpawnerCount()
        {
            return Spawners.Count;
        }

        /// <summary>
        /// Returns the position of the first entry equal to spawner under ==, or -1 when nothing
        /// matches.
        /// </summary>
        public int GetSpawnerIndex(PESpawnerWrapperClass spawner)
        {
            for (int index = 0; index < Spawners.Count; ++index)
            {
                if (Spawners[index] == spawner)
                {
                    return index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Only the upper bound is checked. An index at or past Count gives null, while a negative
        /// index reaches the List indexer, which throws ArgumentOutOfRangeException.
        /// </summary>
        public PESpawnerWrapperClass? GetSpawner(int index)
        {
            if (index < Spawners.Count)
            {
                return Spawners[index];
            }

            return null;
        }

        public int GetBufferCount()
        {
            return Buffers.Count;
        }


        /// <summary>
        /// Linear search by exact, case-sensitive string equality, unlike the upper-cased match in
        /// BufferSelectionDialog. With duplicate names the first buffer wins, and null comes back
        /// when none matches.
        /// </summary>
        public PEBufferWrapperClass? GetBuffer(string? name)
        {
            for (int index = 0; index < Buffers.Count; ++index)
            {
                PEBufferWrapperClass buffer = Buffers[index];

                if (buffer.GetName() == name)
                {
                    return buffer;
                }
            }

            return null;
        }

        /// <summary>
        /// Same bounds rule as GetSpawner(int).
        /// </summary>
        public PEBufferWrapperClass? GetBuffer(int index)
        {
            if (index < Buffers.Count)
            {
                return Buffers[index];
            }

            return null;
        }

        public unsafe PESpawnerWrapperClass AddSpawner(alPGParticleSpawner* spawner)
        {
            Module1.RemoveGroupSpawner((alPGParticleGroup*)Renderable, spawner);

            PESpawnerWrapperClass item = new PESpawnerWrapperClass(spawner, this);

            Spawners.Add(item);

            return item;
        }

        public unsafe void RemoveBuffer(PEBufferWrapperClass buffer)
        {
            // List.Remove drops only the first entry equal to buffer and leaves the list unchanged
            // if it is absent.
            Buffers.Remove(buffer);

            Module1.HasGroupBuffer((alPGParticleGroup*)Renderable, buffer.GetBuffer());
        }

        public unsafe void RemoveSpawner(PESpawnerWrapperClass spawner)
        {
            // Same List.Remove rule as RemoveBuffer.
            Spawners.Remove(spawner);

            Module1.HasGroupSpawner((alPGParticleGroup*)Renderable, spawner.GetSpawner());
        }

        /// <summary>
        /// Swaps the two wrappers in place. An out-of-range index makes the List indexer throw
        /// before any native call, and equal indexes leave the list as it was.
        /// </summary>
        public unsafe void SwapBuffers(int buffer_index_1, int buffer_index_2)
        {
            PEBufferWrapperClass buffer1 = Buffers[buffer_index_1];

            Buffers[buffer_index_1] = Buffers[buffer_index_2];
            Buffers[buffer_index_2] = buffer1;

            Module1.ClampGroupRange((alPGParticleGroup*)Renderable, buffer_index_1, buffer_index_2);
        }

        /// <summary>
        /// Same in-place swap for spawners, with the same exception on a bad index.
        /// </summary>
        public unsafe void SwapSpawners(int spawner_index_1, int spawner_index_2)
        {
            PESpawnerWrapperClass spawner1 = Spawners[spawner_index_1];

            Spawners[spawner_index_1] = Spawners[spawner_index_2];
            Spawners[spawner_index_2] = spawner1;

            Module1.SetGroupRange((alPGParticleGroup*)Renderable, spawner_index_1, spawner_index_2);
        }

        public int GetLightPluginCount()
        {
            return LightPlugins.Count;
        }

        public PEPluginWrapperClass? GetLightPlugin(int index)
        {
            if (index < LightPlugins.Count)
            {
                return LightPlugins[index];
            }

            return null;
        }

        public unsafe PEPluginWrapperClass AddLightPlugin(alPGPLightPlugin* plugin)
        {
            PEPluginWrapperClass wrapper = new PEPluginWrapperClass((alPGPPlugin*)plugin, this);

            LightPlugins.Add(wrapper);

            Module1.RemoveLightPlugin((alPGParticleGroup*)Renderable, plugin);

            return wrapper;
        }

        public unsafe void RemoveLightPlugin(PEPluginWrapperClass plugin)
        {
            LightPlugins.Remove(plugin);

            Module1.AddLightPlugin((alPGParticleGroup*)Renderable, (alPGPLightPlugin*)plugin.GetPlugin());
        }

        /// <summary>
        /// Base plugins come first, then light plugins in list order. They go into a new list, so
        /// callers can change it without touching the group's own lists.
        /// </summary>
        public override List<PEPluginWrapperClass> GetPlugins()
        {
            List<PEPluginWrapperClass> plugins = new List<PEPluginWrapperClass>();

            plugins.AddRange(base.GetPlugins());
            plugins.AddRange(LightPlugins);

            return plugins;
        }

        public override string GetDescription()
        {
            return "ParticleGroup - A grouping of Spawners that determines its overall movement.\nYou can think of groups as a Photoshop \"group\" allowing you to effect all the layers contained inside.";
        }

        public override unsafe string GetName()
        {
            // Copies the native group name into a managed string, up to its terminating null.
            return new string(GetGroup()->Particle.Name);
        }

        /// <summary>
        /// The group takes the buffer at its end; the buffer is public when the group is.
        /// </summary>
        public unsafe PEBufferWrapperClass AddBuffer(alPGParticleBuffer* buffer)
        {
            // The native group takes the buffer before the wrapper is appended, so both lists end
            // with the same buffer and their indexes keep matching.
            alPGParticleGroup.Add_Buffer(GetGroup(), buffer);
            PEBufferWrapperClass item = new PEBufferWrapperClass(buffer, this);
            Buffers.Add(item);
            return item;
        }
    }
}
