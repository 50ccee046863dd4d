// Stand-in for the native particle engine (the alPG* particle objects) that the particle optimizer
// (008/009) and the particle editor (007) drive; the engine itself is not part of this project.
// Emitters, their particles, spawners and visualizers are plain structs in native memory, allocated
// below 2 GB because code casts their pointers to 32-bit ints (Mono here is 64-bit). Each emitter
// is loaded from and saved to an emitter file (.alo) in this stand-in's own format, an XML text:
//   <Emitter>
//     <Particle Name="spark">
//       <Spawner GlobalLOD="4" MinimumDynamicLOD="0.5" NearDistance="100" FarDistance="2000" />
//       <Visualizer Type="Billboard" />
//     </Particle>
//   </Emitter>
// A particle without <Spawner> gets a spawner with the engine's defaults; one without <Visualizer>
// has none. A visualizer of Type "HeatAndSaturation" also holds the attributes HeatDistanceCutoff,
// HeatDistortionScale and SaturationScale.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

// Reference count that the engine's shared objects carry at byte offset 8; the object is freed when
// the last reference is released (Module1.bsh).
public unsafe struct RefCountClass
{
    public int RefCount;
    public int Kind;

    internal const int EmitterKind = 1;
    internal const int ParticleKind = 2;

    public static void Add_Ref(RefCountClass* ref_count)
    {
        ref_count->RefCount++;
    }

    public static void Release_Ref(RefCountClass* ref_count)
    {
        if (--ref_count->RefCount > 0)
        {
            return;
        }
        byte* owner = (byte*)ref_count - 8;
        if (ref_count->Kind == EmitterKind)
        {
            alPGParticleEmitter.Destroy((alPGParticleEmitter*)owner);
        }
        else
        {
            alPGParticle.Destroy((alPGParticle*)owner);
        }
    }
}

public struct alPGPSpawner
{
    public int GlobalLOD;
    public float MinimumDynamicLOD;
    public float DynamicLODNearDistance;
    public float DynamicLODFarDistance;
}

public unsafe partial struct alPGPVisualizer
{
    public sbyte* Type;
}

public unsafe struct alPGPHeatAndSaturationVisualizer
{
    public const string TypeName = "HeatAndSaturation";

    public alPGPVisualizer Visualizer;
    public float HeatDistanceCutoff;
    public float HeatDistortionScale;
    public float SaturationScale;

    public static alPGPHeatAndSaturationVisualizer* Create()
    {
        alPGPHeatAndSaturationVisualizer* visualizer = (alPGPHeatAndSaturationVisualizer*)NativeHeap.Alloc(sizeof(alPGPHeatAndSaturationVisualizer));
        visualizer->Visualizer.Type = NativeHeap.New_String(TypeName);
        visualizer->HeatDistanceCutoff = 1000.0f;
        visualizer->HeatDistortionScale = 1.0f;
        visualizer->SaturationScale = 1.0f;
        return visualizer;
    }

    // The visualizer as a heat and saturation visualizer, or null when it is of another type.
    public static alPGPHeatAndSaturationVisualizer* Cast(alPGPVisualizer* visualizer)
    {
        if (visualizer != null && NativeHeap.Get_String(visualizer->Type) == TypeName)
        {
            return (alPGPHeatAndSaturationVisualizer*)visualizer;
        }
        return null;
    }
}

public unsafe struct alPGParticle
{
    private long Header;
    public RefCountClass RefCountClass;
    public sbyte* Name;
    public alPGPSpawner* Spawner;
    public alPGPVisualizer* Visualizer;

    public static alPGParticle* Create(string name)
    {
        alPGParticle* particle = (alPGParticle*)NativeHeap.Alloc(sizeof(alPGParticle));
        particle->RefCountClass.RefCount = 1;
        particle->RefCountClass.Kind = RefCountClass.ParticleKind;
        particle->Name = NativeHeap.New_String(name);
        particle->Spawner = (alPGPSpawner*)NativeHeap.Alloc(sizeof(alPGPSpawner));
        particle->Spawner->GlobalLOD = 4;
        particle->Spawner->MinimumDynamicLOD = 1.0f;
        particle->Spawner->DynamicLODNearDistance = 0.0f;
        particle->Spawner->DynamicLODFarDistance = 10000.0f;
        return particle;
    }

    // Replaces the particle's visualizer; the old one is freed.
    public static void Set_Visualizer(alPGParticle* particle, alPGPVisualizer* visualizer)
    {
        Free_Visualizer(particle->Visualizer);
        particle->Visualizer = visualizer;
    }

    internal static void Destroy(alPGParticle* particle)
    {
        Free_Visualizer(particle->Visualizer);
        NativeHeap.Free(particle->Spawner);
        NativeHeap.Free(particle->Name);
        NativeHeap.Free(particle);
    }

    private static void Free_Visualizer(alPGPVisualizer* visualizer)
    {
        if (visualizer != null)
        {
            NativeHeap.Free(visualizer->Type);
            NativeHeap.Free(visualizer);
        }
    }
}

public unsafe partial struct alPGParticleEmitter
{
    private long Header;
    public RefCountClass RefCountClass;
    public int ParticleCount;
    public alPGParticle** Particles;

    public static int Get_Particle_Count(alPGParticleEmitter* emitter)
    {
        return emitter->ParticleCount;
    }

    // The particle at index, with a reference added that the caller releases.
    public static alPGParticle* Get_Particle(alPGParticleEmitter* emitter, int index)
    {
        alPGParticle* particle = emitter->Particles[index];
        RefCountClass.Add_Ref(&particle->RefCountClass);
        return particle;
    }

    internal static void Destroy(alPGParticleEmitter* emitter)
    {
        for (int i = 0; i < emitter->ParticleCount; i++)
        {
            RefCountClass.Release_Ref(&emitter->Particles[i]->RefCountClass);
        }
        NativeHeap.Free(emitter->Particles);
        NativeHeap.Free(emitter);
    }

    // Loads an emitter file; null when it can't be read or isn't an emitter. The caller holds the
    // one reference.
    public static alPGParticleEmitter* Load(string file_name)
    {
        XmlDocument document = new XmlDocument();
        try
        {
            document.Load(file_name);
        }
        catch (Exception)
        {
            return null;
        }
        if (document.DocumentElement.Name != "Emitter")
        {
            return null;
        }
        XmlNodeList particle_nodes = document.DocumentElement.SelectNodes("Particle");
        alPGParticleEmitter* emitter = (alPGParticleEmitter*)NativeHeap.Alloc(sizeof(alPGParticleEmitter));
        emitter->RefCountClass.RefCount = 1;
        emitter->RefCountClass.Kind = RefCountClass.EmitterKind;
        emitter->Particles = (alPGParticle**)NativeHeap.Alloc(sizeof(alPGParticle*) * particle_nodes.Count);
        try
        {
            foreach (XmlElement particle_node in particle_nodes)
            {
                alPGParticle* particle = alPGParticle.Create(particle_node.GetAttribute("Name"));
                emitter->Particles[emitter->ParticleCount++] = particle;
                XmlElement spawner_node = particle_node["Spawner"];
                if (spawner_node != null)
                {
                    particle->Spawner->GlobalLOD = int.Parse(spawner_node.GetAttribute("GlobalLOD"), CultureInfo.InvariantCulture);
                    particle->Spawner->MinimumDynamicLOD = Read_Float(spawner_node, "MinimumDynamicLOD");
                    particle->Spawner->DynamicLODNearDistance = Read_Float(spawner_node, "NearDistance");
                    particle->Spawner->DynamicLODFarDistance = Read_Float(spawner_node, "FarDistance");
                }
                XmlElement visualizer_node = particle_node["Visualizer"];
                if (visualizer_node == null)
                {
                    continue;
                }
                string type = visualizer_node.GetAttribute("Type");
                if (type == alPGPHeatAndSaturationVisualizer.TypeName)
                {
                    alPGPHeatAndSaturationVisualizer* heat = alPGPHeatAndSaturationVisualizer.Create();
                    particle->Visualizer = &heat->Visualizer;
                    heat->HeatDistanceCutoff = Read_Float(visualizer_node, "HeatDistanceCutoff");
                    heat->HeatDistortionScale = Read_Float(visualizer_node, "HeatDistortionScale");
                    heat->SaturationScale = Read_Float(visualizer_node, "SaturationScale");
                }
                else
                {
                    particle->Visualizer = (alPGPVisualizer*)NativeHeap.Alloc(sizeof(alPGPVisualizer));
                    particle->Visualizer->Type = NativeHeap.New_String(type);
                }
            }
        }
        catch (Exception)
        {
            // A value that isn't a number, or is out of range.
            RefCountClass.Release_Ref(&emitter->RefCountClass);
            return null;
        }
        return emitter;
    }

    // Writes the emitter to an emitter file; false when the file can't be written.
    public static bool Save(alPGParticleEmitter* emitter, string file_name)
    {
        XmlDocument document = new XmlDocument();
        XmlElement emitter_node = document.CreateElement("Emitter");
        document.AppendChild(emitter_node);
        for (int i = 0; i < emitter->ParticleCount; i++)
        {
            alPGParticle* particle = emitter->Particles[i];
            XmlElement particle_node = document.CreateElement("Particle");
            particle_node.SetAttribute("Name", NativeHeap.Get_String(particle->Name));
            emitter_node.AppendChild(particle_node);
            XmlElement spawner_node = document.CreateElement("Spawner");
            spawner_node.SetAttribute("GlobalLOD", particle->Spawner->GlobalLOD.ToString(CultureInfo.InvariantCulture));
            Write_Float(spawner_node, "MinimumDynamicLOD", particle->Spawner->MinimumDynamicLOD);
            Write_Float(spawner_node, "NearDistance", particle->Spawner->DynamicLODNearDistance);
            Write_Float(spawner_node, "FarDistance", particle->Spawner->DynamicLODFarDistance);
            particle_node.AppendChild(spawner_node);
            if (particle->Visualizer == null)
            {
                continue;
            }
            XmlElement visualizer_node = document.CreateElement("Visualizer");
            visualizer_node.SetAttribute("Type", NativeHeap.Get_String(particle->Visualizer->Type));
            alPGPHeatAndSaturationVisualizer* heat = alPGPHeatAndSaturationVisualizer.Cast(particle->Visualizer);
            if (heat != null)
            {
                Write_Float(visualizer_node, "HeatDistanceCutoff", heat->HeatDistanceCutoff);
                Write_Float(visualizer_node, "HeatDistortionScale", heat->HeatDistortionScale);
                Write_Float(visualizer_node, "SaturationScale", heat->SaturationScale);
            }
            particle_node.AppendChild(visualizer_node);
        }
        try
        {
            document.Save(file_name);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    private static float Read_Float(XmlElement node, string name)
    {
        return float.Parse(node.GetAttribute(name), CultureInfo.InvariantCulture);
    }

    private static void Write_Float(XmlElement node, string name, float value)
    {
        node.SetAttribute(name, value.ToString("R", CultureInfo.InvariantCulture));
    }
}

// The engine's heap: blocks in regions mapped below 2 GB, freed blocks reused by size.
internal static unsafe class NativeHeap
{
    [DllImport("libc")]
    private static extern IntPtr mmap(IntPtr address, UIntPtr length, int protection, int flags, int file, IntPtr offset);

    [DllImport("libc")]
    private static extern int munmap(IntPtr address, UIntPtr length);

    private const int RegionSize = 16 << 20;
    private const long Limit = 0x80000000L;
    private static long nextRegion = 0x10000000L;
    private static byte* next;
    private static byte* end;
    private static readonly Dictionary<int, Stack<IntPtr>> freeBlocks = new Dictionary<int, Stack<IntPtr>>();

    public static void* Alloc(int size)
    {
        lock (freeBlocks)
        {
            size = (size + 15) & ~15;
            Stack<IntPtr> free;
            byte* block;
            if (freeBlocks.TryGetValue(size, out free) && free.Count > 0)
            {
                block = (byte*)free.Pop();
            }
            else
            {
                if (next == null || next + size + 16 > end)
                {
                    Map_Region(Math.Max(size + 16, RegionSize));
                }
                block = next;
                next += size + 16;
                *(int*)block = size;
            }
            byte* memory = block + 16;
            for (int i = 0; i < size; i++)
            {
                memory[i] = 0;
            }
            return memory;
        }
    }

    public static void Free(void* memory)
    {
        if (memory == null)
        {
            return;
        }
        lock (freeBlocks)
        {
            byte* block = (byte*)memory - 16;
            Stack<IntPtr> free;
            if (!freeBlocks.TryGetValue(*(int*)block, out free))
            {
                free = freeBlocks[*(int*)block] = new Stack<IntPtr>();
            }
            free.Push((IntPtr)block);
        }
    }

    public static sbyte* New_String(string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        sbyte* memory = (sbyte*)Alloc(bytes.Length + 1);
        Marshal.Copy(bytes, 0, (IntPtr)memory, bytes.Length);
        return memory;
    }

    public static string Get_String(sbyte* text)
    {
        int length = 0;
        while (text[length] != 0)
        {
            length++;
        }
        return new string(text, 0, length, Encoding.UTF8);
    }

    // Asks the kernel for a region at each free address from 256 MB up, until one lands there.
    private static void Map_Region(int size)
    {
        for (; nextRegion + size <= Limit; nextRegion += RegionSize)
        {
            IntPtr region = mmap((IntPtr)nextRegion, (UIntPtr)(ulong)size, 3, 0x22, -1, IntPtr.Zero);
            if (region == (IntPtr)nextRegion)
            {
                next = (byte*)region;
                end = next + size;
                nextRegion += (size + RegionSize - 1) / RegionSize * RegionSize;
                return;
            }
            if (region != (IntPtr)(-1))
            {
                munmap(region, (UIntPtr)(ulong)size);
            }
        }
        throw new OutOfMemoryException("No native memory left below 2 GB for the particle engine.");
    }
}
