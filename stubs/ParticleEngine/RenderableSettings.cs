// Stand-in for the particle engine's renderable settings (stubs/ParticleEngine): what the particle
// editor's group panel edits on a particle group, laid over the group (alPGParticleGroup) in its
// free bytes: start delay, seed, sort bias, velocity alignment, off-screen simulation, the group's
// offset transform, its renderable modifiers (group colour, opacity and scale plug-ins) beside its
// light plug-ins. In the emitter file they are attributes of the group's <Particle> element and its
// <Plugin Slot="Light"> and <Plugin Slot="RenderableModifier"> children:
//   <Particle Name="spark" StartDelay="0.5" StartDelayVariation="0.1" RandomSeed="7" SortBias="2"
//             VelocityAligned="4" ForceOffscreen="1" Translation="1 2 3" Rotation="0 90 0" Scale="1">
// A missing attribute keeps the engine's default.
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;

[StructLayout(LayoutKind.Explicit, Size = 944)]
public unsafe partial struct alPGPRenderable
{
    [FieldOffset(40)] public int force_offscreen;
    // Bit 2 (value 4): particles face along their velocity.
    [FieldOffset(44)] public byte velocity_aligned;
    [FieldOffset(48)] public float start_delay;
    [FieldOffset(52)] public float start_delay_variation;
    [FieldOffset(56)] public int random_seed;
    [FieldOffset(60)] public float sort_bias;
    [FieldOffset(64)] public fixed float translation[3];
    [FieldOffset(76)] public fixed float rotation[3];
    [FieldOffset(88)] public float scale;
    [FieldOffset(96)] public NativeList Modifiers;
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
    }

    internal static void Save(XmlElement node, alPGPRenderable* renderable)
    {
        Write(node, "StartDelay", renderable->start_delay);
        Write(node, "StartDelayVariation", renderable->start_delay_variation);
        node.SetAttribute("RandomSeed", renderable->random_seed.ToString(CultureInfo.InvariantCulture));
        Write(node, "SortBias", renderable->sort_bias);
        node.SetAttribute("VelocityAligned", renderable->velocity_aligned.ToString(CultureInfo.InvariantCulture));
        node.SetAttribute("ForceOffscreen", renderable->force_offscreen.ToString(CultureInfo.InvariantCulture));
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
        renderable->force_offscreen = node.HasAttribute("ForceOffscreen") ? int.Parse(node.GetAttribute("ForceOffscreen"), CultureInfo.InvariantCulture) : renderable->force_offscreen;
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
