// Stand-in for the native particle engine's copies of its objects (see ParticleEngine.cs beside
// this file), which the particle editor's Edit menu takes: each object is written in the emitter
// file format and read back as a new native object, so a copy holds all that a file keeps (its
// plug-ins with their parameter values among it). A group goes through an emitter file of its own,
// a spawner or buffer through such a file of a group of its own, a plug-in through its element.
using System.IO;
using System.Xml;

public unsafe partial struct alPGParticleGroup
{
    // A new group like the group, with new spawners, buffers and plug-ins; the caller holds its one
    // reference. Null when the copy can't be written or read.
    public static alPGParticleGroup* Copy(alPGParticleGroup* group)
    {
        alPGParticleEmitter* holder = alPGParticleEmitter.Create();
        RefCountClass.Add_Ref(&group->Particle.RefCountClass);
        alPGParticleEmitter.Add_Particle(holder, &group->Particle);
        string file_name = Path.GetTempFileName();
        alPGParticleEmitter* copy = null;
        try
        {
            if (alPGParticleEmitter.Save(holder, file_name))
            {
                copy = alPGParticleEmitter.Load(file_name);
            }
        }
        finally
        {
            File.Delete(file_name);
            RefCountClass.Release_Ref(&holder->RefCountClass);
        }
        if (copy == null)
        {
            return null;
        }
        alPGParticleGroup* group_copy = (alPGParticleGroup*)alPGParticleEmitter.Get_Particle(copy, 0);
        RefCountClass.Release_Ref(&copy->RefCountClass);
        return group_copy;
    }

    // A group of the buffer's publicity holding only the spawner or buffer, copied; the copy's one
    // spawner or buffer is taken out of it and the rest freed.
    private static void* Copy_Member(void* member, bool buffer)
    {
        alPGParticleGroup* holder = Create("");
        holder->Flags = (byte)(buffer && ((alPGParticleBuffer*)member)->IsPublic() ? 8 : 0);
        NativeList* list = buffer ? &holder->Buffers : &holder->Spawners;
        list->Add(member);
        alPGParticleGroup* copy = Copy(holder);
        list->Remove(member);
        RefCountClass.Release_Ref(&holder->Particle.RefCountClass);
        if (copy == null)
        {
            return null;
        }
        list = buffer ? &copy->Buffers : &copy->Spawners;
        void* member_copy = list->Items[0];
        list->Remove(member_copy);
        RefCountClass.Release_Ref(&copy->Particle.RefCountClass);
        return member_copy;
    }

    public static alPGParticleSpawner* Copy(alPGParticleSpawner* spawner)
    {
        return (alPGParticleSpawner*)Copy_Member(spawner, false);
    }

    public static alPGParticleBuffer* Copy(alPGParticleBuffer* buffer)
    {
        return (alPGParticleBuffer*)Copy_Member(buffer, true);
    }
}

public unsafe partial struct alPGPPlugin
{
    // A new plug-in of the plug-in's type, with its values.
    public static alPGPPlugin* Copy(alPGPPlugin* plugin)
    {
        XmlElement node = new XmlDocument().CreateElement("Copy");
        Save(node, "Copy", plugin);
        return Load_One(node, "Copy");
    }
}
