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
// Each particle is a particle group of the particle editor (007): the group's buffers and spawners
// follow its <Spawner> and <Visualizer> (which hold its LOD settings and heat visualizer) as
//       <Buffer Name="trail" HeatShader="true" />
//       <ParticleSpawner Name="puff" Buffer="trail" PublicBuffer="false" Hidden="false" />
// and their plug-ins, by registry number, as <Plugin Slot="Modifier" Type="12" /> children (slots
// Creator of a spawner; BufferPlugin, Modifier, Renderer, Translator and Killer of a buffer);
// the editor's plug-ins hold their parameter values as <Parameter> children (described in
// stubs/NativeParticleEditor/PluginParameters.cs);
// and flag bits go in Flags attributes (the emitter's, and a group's); readers that don't know
// these elements skip them.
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
    internal const int GroupKind = 3;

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
        else if (ref_count->Kind == GroupKind)
        {
            alPGParticleGroup.Destroy((alPGParticleGroup*)owner);
        }
        else if (ref_count->Kind == alPGPModel.ModelKind)
        {
            alPGPModel.Destroy((alPGPModel*)owner);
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
        Initialize(particle, name, RefCountClass.ParticleKind);
        return particle;
    }

    internal static void Initialize(alPGParticle* particle, string name, int kind)
    {
        particle->RefCountClass.RefCount = 1;
        particle->RefCountClass.Kind = kind;
        particle->Name = NativeHeap.New_String(name);
        particle->Spawner = (alPGPSpawner*)NativeHeap.Alloc(sizeof(alPGPSpawner));
        particle->Spawner->GlobalLOD = 4;
        particle->Spawner->MinimumDynamicLOD = 1.0f;
        particle->Spawner->DynamicLODNearDistance = 0.0f;
        particle->Spawner->DynamicLODFarDistance = 10000.0f;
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
    private fixed byte Reserved[300];
    // Bit 0: remove on deplete; bit 2: default mesh; bit 7: public (a public buffer's emitter).
    public byte Flags;

    // A new emitter without particles; the caller holds the one reference.
    public static alPGParticleEmitter* Create()
    {
        alPGParticleEmitter* emitter = (alPGParticleEmitter*)NativeHeap.Alloc(sizeof(alPGParticleEmitter));
        emitter->RefCountClass.RefCount = 1;
        emitter->RefCountClass.Kind = RefCountClass.EmitterKind;
        return emitter;
    }

    // Adds a particle (a group) at the end; the emitter takes over the caller's reference.
    public static void Add_Particle(alPGParticleEmitter* emitter, alPGParticle* particle)
    {
        alPGParticle** particles = (alPGParticle**)NativeHeap.Alloc(sizeof(alPGParticle*) * (emitter->ParticleCount + 1));
        for (int i = 0; i < emitter->ParticleCount; i++)
        {
            particles[i] = emitter->Particles[i];
        }
        particles[emitter->ParticleCount++] = particle;
        NativeHeap.Free(emitter->Particles);
        emitter->Particles = particles;
    }

    // Takes a particle out of the emitter and releases the emitter's reference to it.
    public static void Remove_Particle(alPGParticleEmitter* emitter, alPGParticle* particle)
    {
        int count = 0;
        for (int i = 0; i < emitter->ParticleCount; i++)
        {
            if (emitter->Particles[i] != particle)
            {
                emitter->Particles[count++] = emitter->Particles[i];
            }
        }
        if (count < emitter->ParticleCount)
        {
            emitter->ParticleCount = count;
            RefCountClass.Release_Ref(&particle->RefCountClass);
        }
    }

    public bool GetRemoveOnDeplete()
    {
        return (Flags & 1) != 0;
    }

    public void SetRemoveOnDeplete(bool remove)
    {
        Flags = (byte)(remove ? Flags | 1 : Flags & ~1);
    }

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
        alPGParticleEmitter* emitter = Create();
        emitter->Particles = (alPGParticle**)NativeHeap.Alloc(sizeof(alPGParticle*) * particle_nodes.Count);
        try
        {
            emitter->Flags = Read_Flags(document.DocumentElement);
            foreach (XmlElement particle_node in particle_nodes)
            {
                if (alPGPModel.Is_Model(particle_node))
                {
                    // Read before it takes a slot: one that can't be read leaves no empty slot.
                    alPGParticle* model = alPGPModel.Load(particle_node);
                    emitter->Particles[emitter->ParticleCount++] = model;
                    continue;
                }
                alPGParticleGroup* group = alPGParticleGroup.Create(particle_node.GetAttribute("Name"));
                alPGParticle* particle = &group->Particle;
                emitter->Particles[emitter->ParticleCount++] = particle;
                group->Flags = Read_Flags(particle_node);
                alPGPRenderable.Load(particle_node, (alPGPRenderable*)group);
                foreach (XmlElement buffer_node in particle_node.SelectNodes("Buffer"))
                {
                    alPGParticleBuffer* buffer = alPGParticleBuffer.Create(buffer_node.GetAttribute("Name"));
                    alPGParticleGroup.Add_Buffer(group, buffer);
                    buffer->BufferPlugin = alPGPPlugin.Load_One(buffer_node, "BufferPlugin");
                    foreach (IntPtr modifier in alPGPPlugin.Load(buffer_node, "Modifier"))
                    {
                        buffer->Modifiers.Add((void*)modifier);
                    }
                    buffer->VisualizerPlugin = alPGPPlugin.Load_One(buffer_node, "Renderer");
                    buffer->TransformerPlugin = alPGPPlugin.Load_One(buffer_node, "Translator");
                    buffer->StomperPlugin = alPGPPlugin.Load_One(buffer_node, "Killer");
                    buffer->HeatShader = (byte)(buffer_node.GetAttribute("HeatShader") == "true" ? 1 : 0);
                }
                foreach (XmlElement emit_node in particle_node.SelectNodes("ParticleSpawner"))
                {
                    alPGParticleSpawner* spawner = alPGParticleSpawner.Create(emit_node.GetAttribute("Name"));
                    NativeHeap.Free(spawner->BufferName);
                    spawner->BufferName = NativeHeap.New_String(emit_node.GetAttribute("Buffer"));
                    spawner->Public = emit_node.GetAttribute("PublicBuffer") == "true";
                    spawner->Hidden = (byte)(emit_node.GetAttribute("Hidden") == "true" ? 1 : 0);
                    spawner->Plugin = alPGPPlugin.Load_One(emit_node, "Creator");
                    alPGParticleGroup.Add_Spawner(group, spawner);
                }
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
        Write_Flags(emitter_node, emitter->Flags);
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
        for (int i = 0; i < emitter->ParticleCount; i++)
        {
            alPGPModel.Save((XmlElement)emitter_node.ChildNodes[i], emitter->Particles[i]);
            if (emitter->Particles[i]->RefCountClass.Kind != RefCountClass.GroupKind)
            {
                continue;
            }
            alPGParticleGroup* group = (alPGParticleGroup*)emitter->Particles[i];
            XmlElement particle_node = (XmlElement)emitter_node.ChildNodes[i];
            Write_Flags(particle_node, group->Flags);
            alPGPRenderable.Save(particle_node, (alPGPRenderable*)group);
            for (int j = 0; j < group->Buffers.Count; j++)
            {
                XmlElement buffer_node = document.CreateElement("Buffer");
                alPGParticleBuffer* buffer = (alPGParticleBuffer*)group->Buffers.Items[j];
                buffer_node.SetAttribute("Name", NativeHeap.Get_String(buffer->Name));
                buffer_node.SetAttribute("HeatShader", buffer->HeatShader != 0 ? "true" : "false");
                alPGPPlugin.Save(buffer_node, "BufferPlugin", buffer->BufferPlugin);
                for (int k = 0; k < buffer->Modifiers.Count; k++)
                {
                    alPGPPlugin.Save(buffer_node, "Modifier", (alPGPPlugin*)buffer->Modifiers.Items[k]);
                }
                alPGPPlugin.Save(buffer_node, "Renderer", buffer->VisualizerPlugin);
                alPGPPlugin.Save(buffer_node, "Translator", buffer->TransformerPlugin);
                alPGPPlugin.Save(buffer_node, "Killer", buffer->StomperPlugin);
                particle_node.AppendChild(buffer_node);
            }
            for (int j = 0; j < group->Spawners.Count; j++)
            {
                alPGParticleSpawner* spawner = (alPGParticleSpawner*)group->Spawners.Items[j];
                XmlElement spawner_node = document.CreateElement("ParticleSpawner");
                spawner_node.SetAttribute("Name", NativeHeap.Get_String(spawner->Name));
                spawner_node.SetAttribute("Buffer", NativeHeap.Get_String(spawner->BufferName));
                spawner_node.SetAttribute("PublicBuffer", spawner->Public ? "true" : "false");
                spawner_node.SetAttribute("Hidden", spawner->Hidden != 0 ? "true" : "false");
                alPGPPlugin.Save(spawner_node, "Creator", (alPGPPlugin*)spawner->Plugin);
                particle_node.AppendChild(spawner_node);
            }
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

    private static byte Read_Flags(XmlElement node)
    {
        return node.HasAttribute("Flags") ? byte.Parse(node.GetAttribute("Flags"), CultureInfo.InvariantCulture) : (byte)0;
    }

    private static void Write_Flags(XmlElement node, byte flags)
    {
        if (flags != 0)
        {
            node.SetAttribute("Flags", flags.ToString(CultureInfo.InvariantCulture));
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

// A list inside a particle group, laid out as the editor reads it: 32-bit begin and end fields whose
// difference is 4 bytes an entry (the engine's 32-bit vector), then the entries themselves.
public unsafe struct NativeList
{
    public int Begin;
    public int End;
    public void** Items;

    public int Count
    {
        get { return (End - Begin) >> 2; }
    }

    public void Add(void* item)
    {
        void** items = (void**)NativeHeap.Alloc(sizeof(void*) * (Count + 1));
        for (int i = 0; i < Count; i++)
        {
            items[i] = Items[i];
        }
        items[Count] = item;
        NativeHeap.Free(Items);
        Items = items;
        End += 4;
    }

    // False when the item isn't in the list.
    public bool Remove(void* item)
    {
        int count = 0;
        for (int i = 0; i < Count; i++)
        {
            if (Items[i] != item)
            {
                Items[count++] = Items[i];
            }
        }
        if (count == Count)
        {
            return false;
        }
        End = Begin + count * 4;
        return true;
    }

    public void Swap(int index_1, int index_2)
    {
        void* item = Items[index_1];
        Items[index_1] = Items[index_2];
        Items[index_2] = item;
    }
}

// A particle group (the editor's renderable): a particle, as the optimizer sees it, with flags at
// byte 581 (bit 3: public) and the lists of its spawners, buffers and light plug-ins at 884, 900
// and 928.
[StructLayout(LayoutKind.Explicit, Size = 944)]
public unsafe partial struct alPGParticleGroup
{
    [FieldOffset(0)] public alPGParticle Particle;
    [FieldOffset(581)] public byte Flags;
    [FieldOffset(884)] public NativeList Spawners;
    [FieldOffset(900)] public NativeList Buffers;
    [FieldOffset(928)] public NativeList LightPlugins;

    public static alPGParticleGroup* Create(string name)
    {
        alPGParticleGroup* group = (alPGParticleGroup*)NativeHeap.Alloc(sizeof(alPGParticleGroup));
        alPGParticle.Initialize(&group->Particle, name, RefCountClass.GroupKind);
        alPGPRenderable.Initialize((alPGPRenderable*)group);
        return group;
    }

    // The group takes over the caller's reference; a buffer takes the group's public flag.
    public static void Add_Buffer(alPGParticleGroup* group, alPGParticleBuffer* buffer)
    {
        buffer->Public = (byte)((group->Flags & 8) != 0 ? 1 : 0);
        group->Buffers.Add(buffer);
    }

    public static void Add_Spawner(alPGParticleGroup* group, alPGParticleSpawner* spawner)
    {
        group->Spawners.Add(spawner);
    }

    internal static void Destroy(alPGParticleGroup* group)
    {
        for (int i = 0; i < group->Spawners.Count; i++)
        {
            alPGParticleSpawner.Destroy((alPGParticleSpawner*)group->Spawners.Items[i]);
        }
        for (int i = 0; i < group->Buffers.Count; i++)
        {
            alPGParticleBuffer.Destroy((alPGParticleBuffer*)group->Buffers.Items[i]);
        }
        NativeHeap.Free(group->Spawners.Items);
        NativeHeap.Free(group->Buffers.Items);
        alPGPRenderable.Destroy_Plugins((alPGPRenderable*)group);
        alPGParticle.Destroy(&group->Particle);
    }
}

// A spawner of a particle group: its plug-in at byte 20, its hidden flag at 37 (38 and 39 are
// the engine's other disabled flags), the name of the buffer it spawns into and that buffer once
// attached.
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe partial struct alPGParticleSpawner
{
    [FieldOffset(16)] public bool Public;
    [FieldOffset(20)] public void* Plugin;
    [FieldOffset(37)] public byte Hidden;
    [FieldOffset(40)] public sbyte* Name;
    [FieldOffset(48)] public sbyte* BufferName;
    [FieldOffset(56)] public alPGParticleBuffer* Buffer;

    public static alPGParticleSpawner* Create(string name)
    {
        alPGParticleSpawner* spawner = (alPGParticleSpawner*)NativeHeap.Alloc(sizeof(alPGParticleSpawner));
        spawner->Name = NativeHeap.New_String(name);
        spawner->BufferName = NativeHeap.New_String("");
        return spawner;
    }

    public bool IsPublicBuffer()
    {
        return Public;
    }

    internal static void Destroy(alPGParticleSpawner* spawner)
    {
        alPGPPlugin.Destroy((alPGPPlugin*)spawner->Plugin);
        NativeHeap.Free(spawner->Name);
        NativeHeap.Free(spawner->BufferName);
        NativeHeap.Free(spawner);
    }
}

// A buffer of a particle group: its name, whether it is public (it belongs to a public group), its
// plug-ins (the killer at 24 and the renderer at 32, where the editor reads them as stomper and
// visualizer; its buffer plug-in and translator) and its list of modifiers, in the order they run.
[StructLayout(LayoutKind.Explicit, Size = 80)]
public unsafe partial struct alPGParticleBuffer
{
    [FieldOffset(16)] public sbyte* Name;
    [FieldOffset(24)] public alPGPPlugin* StomperPlugin;
    [FieldOffset(32)] public alPGPPlugin* VisualizerPlugin;
    [FieldOffset(40)] public byte Public;
    [FieldOffset(48)] public alPGPPlugin* BufferPlugin;
    [FieldOffset(56)] public alPGPPlugin* TransformerPlugin;
    [FieldOffset(64)] public NativeList Modifiers;
    [FieldOffset(80)] public byte HeatShader;

    public static alPGParticleBuffer* Create(string name)
    {
        alPGParticleBuffer* buffer = (alPGParticleBuffer*)NativeHeap.Alloc(sizeof(alPGParticleBuffer));
        buffer->Name = NativeHeap.New_String(name);
        return buffer;
    }

    public bool IsPublic()
    {
        return Public != 0;
    }

    internal static void Destroy(alPGParticleBuffer* buffer)
    {
        alPGPPlugin.Destroy(buffer->StomperPlugin);
        alPGPPlugin.Destroy(buffer->VisualizerPlugin);
        alPGPPlugin.Destroy(buffer->BufferPlugin);
        alPGPPlugin.Destroy(buffer->TransformerPlugin);
        for (int i = 0; i < buffer->Modifiers.Count; i++)
        {
            alPGPPlugin.Destroy((alPGPPlugin*)buffer->Modifiers.Items[i]);
        }
        NativeHeap.Free(buffer->Modifiers.Items);
        NativeHeap.Free(buffer->Name);
        NativeHeap.Free(buffer);
    }
}

// A plug-in of a spawner (its creator) or of a buffer: one of the engine's 137 plug-in types, given
// by its number in the engine's registry, each of one of the 18 kinds (creator, modifier, killer,
// renderer, translator, ...) by turns. Its parameter list is at byte 8.
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct alPGPPlugin
{
    [FieldOffset(0)] public sbyte* Name;
    [FieldOffset(8)] public void* Parameters;
    [FieldOffset(16)] public int Number;
    [FieldOffset(20)] public int Kind;

    public const int TypeCount = 137;
    public const int KindCount = 18;

    // A new plug-in of the type; null for a number outside the registry.
    public static alPGPPlugin* Create(int number)
    {
        if (number < 0 || number >= TypeCount)
        {
            return null;
        }
        alPGPPlugin* plugin = (alPGPPlugin*)NativeHeap.Alloc(sizeof(alPGPPlugin));
        plugin->Number = number;
        plugin->Kind = number % KindCount;
        plugin->Name = NativeHeap.New_String("Plug-in " + number.ToString(CultureInfo.InvariantCulture));
        Create_Parameters(plugin);
        return plugin;
    }

    // The particle editor's parameters of a plug-in (stubs/NativeParticleEditor/PluginParameters.cs).
    static partial void Create_Parameters(alPGPPlugin* plugin);
    static partial void Destroy_Parameters(alPGPPlugin* plugin);
    static partial void Save_Parameters(XmlElement plugin_node, alPGPPlugin* plugin);
    static partial void Load_Parameters(XmlElement plugin_node, alPGPPlugin* plugin);

    internal static void Destroy(alPGPPlugin* plugin)
    {
        if (plugin != null)
        {
            Destroy_Parameters(plugin);
            NativeHeap.Free(plugin->Name);
            NativeHeap.Free(plugin);
        }
    }

    // The plug-in as a child element of node; nothing for an empty slot.
    internal static void Save(XmlElement node, string slot, alPGPPlugin* plugin)
    {
        if (plugin != null)
        {
            XmlElement plugin_node = node.OwnerDocument.CreateElement("Plugin");
            plugin_node.SetAttribute("Slot", slot);
            plugin_node.SetAttribute("Type", plugin->Number.ToString(CultureInfo.InvariantCulture));
            Save_Parameters(plugin_node, plugin);
            node.AppendChild(plugin_node);
        }
    }

    // The plug-ins in node's child elements of the slot, in their order.
    internal static List<IntPtr> Load(XmlElement node, string slot)
    {
        List<IntPtr> plugins = new List<IntPtr>();
        foreach (XmlElement plugin_node in node.SelectNodes("Plugin[@Slot='" + slot + "']"))
        {
            alPGPPlugin* plugin = Create(int.Parse(plugin_node.GetAttribute("Type"), CultureInfo.InvariantCulture));
            if (plugin == null)
            {
                throw new FormatException("No plug-in type " + plugin_node.GetAttribute("Type"));
            }
            Load_Parameters(plugin_node, plugin);
            plugins.Add((IntPtr)plugin);
        }
        return plugins;
    }

    internal static alPGPPlugin* Load_One(XmlElement node, string slot)
    {
        List<IntPtr> plugins = Load(node, slot);
        return plugins.Count == 0 ? null : (alPGPPlugin*)plugins[plugins.Count - 1];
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
