// Stand-in for the particle engine's renderable settings (stubs/ParticleEngine): what the particle
// editor's group panel edits on a particle group, laid over the group (alPGParticleGroup) in its
// free bytes: start delay, seed, sort bias, velocity alignment and the group's offset transform;
// with the group's renderable modifiers (group colour, opacity and scale plug-ins, at 856) and light
// plug-ins. In the emitter file they are attributes of the group's <Particle> element and its
// <Plugin Slot="Light"> and <Plugin Slot="RenderableModifier"> children:
//   <Particle Name="spark" StartDelay="0.5" StartDelayVariation="0.1" RandomSeed="7" SortBias="2"
//             VelocityAligned="4" Translation="1 2 3" Rotation="0 90 0" Scale="1">
// A missing attribute keeps the engine's default.
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;

[StructLayout(LayoutKind.Explicit, Size = 944)]
public unsafe partial struct alPGPRenderable
{
    // Bit 2 (value 4): particles face along their velocity.
    [FieldOffset(44)] public byte velocity_aligned;
    [FieldOffset(48)] public float start_delay;
    [FieldOffset(52)] public float start_delay_variation;
    [FieldOffset(56)] public int random_seed;
    [FieldOffset(60)] public float sort_bias;
    [FieldOffset(64)] public fixed float translation[3];
    [FieldOffset(76)] public fixed float rotation[3];
    [FieldOffset(88)] public float scale;
    [FieldOffset(856)] public NativeList Modifiers;
    [FieldOffset(928)] public NativeList LightPlugins;

    internal static void Initialize(alPGPRenderable* renderable)
    {
        renderable->scale = 1.0f;
    }

    internal static void Destroy_Plugins(alPGPRenderable* renderable)
    {
        for (int i = 0; i < renderable->Modifiers.Count; i++)
        {
            alPGPPlugin.Destroy((alPGPPlugin*)renderable->Modifiers.Items[i]);
        }
        for (int i = 0; i < renderable->LightPlugins.Count; i++)
        {
            alPGPPlugin.Destroy((alPGPPlugin*)renderable->LightPlugins.Items[i]);
        }
        NativeHeap.Free(renderable->Modifiers.Items);
        NativeHeap.Free(renderable->LightPlugins.Items);
    }

    internal static void Save(XmlElement node, alPGPRenderable* renderable)
    {
        Write(node, "StartDelay", renderable->start_delay);
        Write(node, "StartDelayVariation", renderable->start_delay_variation);
        node.SetAttribute("RandomSeed", renderable->random_seed.ToString(CultureInfo.InvariantCulture));
        Write(node, "SortBias", renderable->sort_bias);
        node.SetAttribute("VelocityAligned", renderable->velocity_aligned.ToString(CultureInfo.InvariantCulture));
        node.SetAttribute("Translation", Vector(renderable->translation));
        node.SetAttribute("Rotation", Vector(renderable->rotation));
        Write(node, "Scale", renderable->scale);
        for (int i = 0; i < renderable->LightPlugins.Count; i++)
        {
            alPGPPlugin.Save(node, "Light", (alPGPPlugin*)renderable->LightPlugins.Items[i]);
        }
        for (int i = 0; i < renderable->Modifiers.Count; i++)
        {
            alPGPPlugin.Save(node, "RenderableModifier", (alPGPPlugin*)renderable->Modifiers.Items[i]);
        }
    }

    // Throws FormatException or OverflowException for a value that isn't a number of its kind.
    internal static void Load(XmlElement node, alPGPRenderable* renderable)
    {
        renderable->start_delay = Read(node, "StartDelay", renderable->start_delay);
        renderable->start_delay_variation = Read(node, "StartDelayVariation", renderable->start_delay_variation);
        renderable->random_seed = node.HasAttribute("RandomSeed") ? int.Parse(node.GetAttribute("RandomSeed"), CultureInfo.InvariantCulture) : renderable->random_seed;
        renderable->sort_bias = Read(node, "SortBias", renderable->sort_bias);
        renderable->velocity_aligned = node.HasAttribute("VelocityAligned") ? byte.Parse(node.GetAttribute("VelocityAligned"), CultureInfo.InvariantCulture) : renderable->velocity_aligned;
        Read_Vector(node, "Translation", renderable->translation);
        Read_Vector(node, "Rotation", renderable->rotation);
        renderable->scale = Read(node, "Scale", renderable->scale);
        foreach (IntPtr plugin in alPGPPlugin.Load(node, "Light"))
        {
            renderable->LightPlugins.Add((void*)plugin);
        }
        foreach (IntPtr plugin in alPGPPlugin.Load(node, "RenderableModifier"))
        {
            renderable->Modifiers.Add((void*)plugin);
        }
    }

    private static void Write(XmlElement node, string name, float value)
    {
        node.SetAttribute(name, value.ToString("R", CultureInfo.InvariantCulture));
    }

    private static float Read(XmlElement node, string name, float value)
    {
        return node.HasAttribute(name) ? float.Parse(node.GetAttribute(name), CultureInfo.InvariantCulture) : value;
    }

    private static string Vector(float* values)
    {
        return string.Format(CultureInfo.InvariantCulture, "{0:R} {1:R} {2:R}", values[0], values[1], values[2]);
    }

    private static void Read_Vector(XmlElement node, string name, float* values)
    {
        if (!node.HasAttribute(name))
        {
            return;
        }
        string[] parts = node.GetAttribute(name).Split(' ');
        if (parts.Length != 3)
        {
            throw new FormatException(name + " is not three numbers");
        }
        for (int i = 0; i < 3; i++)
        {
            values[i] = float.Parse(parts[i], CultureInfo.InvariantCulture);
        }
    }
}

// A model of an emitter (the editor's model renderable): a renderable with a group's settings and
// flags (at 581) and no spawners or buffers, its killer plug-in at 884 and the parameters of the
// model that it shows.
// In the emitter file it is a <Particle Type="Model"> element with an <AttachedModel> child:
//   <AttachedModel Attached="1" Model="/art/models/tree.alo" Animation="IDLE_00" AffectedByFOW="1" LOD="2" />
[StructLayout(LayoutKind.Explicit, Size = 944)]
public unsafe partial struct alPGPModel
{
    [FieldOffset(0)] public alPGParticle Particle;
    [FieldOffset(120)] public alPGPAttachedModelParameters* attached_params;
    [FieldOffset(581)] public byte Flags;
    [FieldOffset(884)] public alPGPPlugin* Killer;

    public const int ModelKind = 4;

    public static alPGPModel* Create(string name)
    {
        alPGPModel* model = (alPGPModel*)NativeHeap.Alloc(sizeof(alPGPModel));
        alPGParticle.Initialize(&model->Particle, name, ModelKind);
        alPGPRenderable.Initialize((alPGPRenderable*)model);
        model->attached_params = (alPGPAttachedModelParameters*)NativeHeap.Alloc(sizeof(alPGPAttachedModelParameters));
        return model;
    }

    // Frees the model with its plug-ins, its killer and the parameters of the model it shows (its
    // strings' text, set empty, goes back to the heap).
    internal static void Destroy(alPGPModel* model)
    {
        alPGPRenderable.Destroy_Plugins((alPGPRenderable*)model);
        alPGPPlugin.Destroy(model->Killer);
        alPGPAttachedModelParameters* attached = model->attached_params;
        BasicString.Set(&attached->animation_str, "");
        BasicString.Set(&attached->model_name, "");
        ModelAsset.Free((ModelAsset*)attached->model);
        NativeHeap.Free(attached);
        alPGParticle.Destroy(&model->Particle);
    }

    internal static bool Is_Model(XmlElement node)
    {
        return node.GetAttribute("Type") == "Model";
    }

    // Writes the model's settings into its <Particle> element; other particles are left alone.
    internal static void Save(XmlElement node, alPGParticle* particle)
    {
        if (particle->RefCountClass.Kind != ModelKind)
        {
            return;
        }
        alPGPAttachedModelParameters* attached = ((alPGPModel*)particle)->attached_params;
        node.SetAttribute("Type", "Model");
        node.SetAttribute("Flags", ((alPGPModel*)particle)->Flags.ToString(CultureInfo.InvariantCulture));
        alPGPRenderable.Save(node, (alPGPRenderable*)particle);
        XmlElement attached_node = node.OwnerDocument.CreateElement("AttachedModel");
        attached_node.SetAttribute("Attached", attached->attached.ToString(CultureInfo.InvariantCulture));
        attached_node.SetAttribute("Model", BasicString.Get(&attached->model_name));
        attached_node.SetAttribute("Animation", BasicString.Get(&attached->animation_str));
        attached_node.SetAttribute("AffectedByFOW", attached->affected_by_fow.ToString(CultureInfo.InvariantCulture));
        attached_node.SetAttribute("LOD", attached->lod.ToString(CultureInfo.InvariantCulture));
        node.AppendChild(attached_node);
    }

    // Throws FormatException or OverflowException for a value that isn't a number of its kind.
    internal static alPGParticle* Load(XmlElement node)
    {
        alPGPModel* model = Create(node.GetAttribute("Name"));
        alPGPAttachedModelParameters* attached = model->attached_params;
        try
        {
            alPGPRenderable.Load(node, (alPGPRenderable*)model);
            model->Flags = node.HasAttribute("Flags") ? byte.Parse(node.GetAttribute("Flags"), CultureInfo.InvariantCulture) : (byte)0;
            XmlElement attached_node = node["AttachedModel"];
            if (attached_node != null)
            {
                attached->attached = int.Parse(attached_node.GetAttribute("Attached"), CultureInfo.InvariantCulture);
                attached->affected_by_fow = int.Parse(attached_node.GetAttribute("AffectedByFOW"), CultureInfo.InvariantCulture);
                attached->lod = int.Parse(attached_node.GetAttribute("LOD"), CultureInfo.InvariantCulture);
                BasicString.Set(&attached->animation_str, attached_node.GetAttribute("Animation"));
                alPGPAttachedModelParameters.Set_Model(attached, attached_node.GetAttribute("Model"));
            }
        }
        catch (Exception)
        {
            RefCountClass.Release_Ref(&model->Particle.RefCountClass);
            throw;
        }
        return &model->Particle;
    }
}

// The model that a model renderable shows: whether it is shown, the model file, the animation it
// plays, fog of war and the lowest detail level it is drawn at. The model itself (its file once
// loaded) is a ModelAsset.
public unsafe partial struct alPGPAttachedModelParameters
{
    public int attached;
    public BasicString animation_str;
    public alRenderable* model;
    public BasicString model_name;
    public int affected_by_fow;
    public int lod;

    // The model file the parameters name, loaded in place of the one before.
    public static void Set_Model(alPGPAttachedModelParameters* attached, string file_name)
    {
        BasicString.Set(&attached->model_name, file_name);
        ModelAsset.Free((ModelAsset*)attached->model);
        attached->model = (alRenderable*)ModelAsset.Load(file_name);
    }
}

public unsafe partial struct alRenderable { }

// A model file as the engine holds it once loaded: its path and its animations, which are the
// animation files (.ala) beside it named after it: model TREE.alo has animations TREE_SWAY.ala, ...
// (animation SWAY). The renderer's mesh data is not read.
public unsafe struct ModelAsset
{
    public sbyte* FileName;
    public int AnimationCount;
    public sbyte** Animations;

    // Null for a name that names no file.
    public static ModelAsset* Load(string file_name)
    {
        if (!System.IO.File.Exists(file_name))
        {
            return null;
        }
        string prefix = System.IO.Path.GetFileNameWithoutExtension(file_name) + "_";
        System.Collections.Generic.List<string> animations = new System.Collections.Generic.List<string>();
        foreach (string file in System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file_name))))
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(file);
            if (System.IO.Path.GetExtension(file).ToUpperInvariant() == ".ALA" && name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                animations.Add(name.Substring(prefix.Length));
            }
        }
        animations.Sort(StringComparer.Ordinal);
        ModelAsset* asset = (ModelAsset*)NativeHeap.Alloc(sizeof(ModelAsset));
        asset->FileName = NativeHeap.New_String(file_name);
        asset->Animations = (sbyte**)NativeHeap.Alloc(sizeof(sbyte*) * animations.Count);
        foreach (string animation in animations)
        {
            asset->Animations[asset->AnimationCount++] = NativeHeap.New_String(animation);
        }
        return asset;
    }

    public static void Free(ModelAsset* asset)
    {
        if (asset == null)
        {
            return;
        }
        for (int i = 0; i < asset->AnimationCount; i++)
        {
            NativeHeap.Free(asset->Animations[i]);
        }
        NativeHeap.Free(asset->Animations);
        NativeHeap.Free(asset->FileName);
        NativeHeap.Free(asset);
    }
}

// The engine's string as its 32-bit build lays it out: up to 15 characters in place, a longer one
// on the heap with its pointer first; the length at 16 and the capacity at 20.
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct BasicString
{
    [FieldOffset(0)] public fixed sbyte Chars[16];
    [FieldOffset(0)] public sbyte* Heap;
    [FieldOffset(16)] public int Length;
    [FieldOffset(20)] public int Capacity;

    public static void Set(BasicString* str, string text)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
        if (str->Capacity >= 16)
        {
            NativeHeap.Free(str->Heap);
        }
        sbyte* chars = (sbyte*)str;
        str->Capacity = 15;
        if (bytes.Length > 15)
        {
            str->Heap = chars = (sbyte*)NativeHeap.Alloc(bytes.Length + 1);
            str->Capacity = bytes.Length;
        }
        Marshal.Copy(bytes, 0, (IntPtr)chars, bytes.Length);
        chars[bytes.Length] = 0;
        str->Length = bytes.Length;
    }

    public static string Get(BasicString* str)
    {
        return str->Length == 0 ? "" : NativeHeap.Get_String(str->Capacity >= 16 ? str->Heap : (sbyte*)str);
    }
}
