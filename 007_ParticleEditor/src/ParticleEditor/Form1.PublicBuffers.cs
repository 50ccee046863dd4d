using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ParticleEditor
{
    // Reading the public buffer library at start.
    public partial class Form1
    {
        /// <summary>
        /// The emitter files that the library file lists (beside it) become the public emitters, their
        /// buffers known by name, and the library's tree shows them. A file that can't be loaded is
        /// left out, with a message.
        /// </summary>
        private void Load_Public_Buffers(string filename)
        {
            if (!File.Exists(filename))
            {
                return;
            }
            PublicParticleBufferSettingsClass listed;
            try
            {
                using (StreamReader reader = new StreamReader(filename))
                {
                    listed = (PublicParticleBufferSettingsClass)new XmlSerializer(typeof(PublicParticleBufferSettingsClass)).Deserialize(reader);
                }
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(String.Format("Unable to read public buffers file {0}: {1}", filename, e.Message), "Error");
                return;
            }
            foreach (string file in listed.Files)
            {
                PEEmitterWrapperClass emitter_wrapper = new PEEmitterWrapperClass();
                if (!emitter_wrapper.Load(Path.Combine(Path.GetDirectoryName(filename), file)))
                {
                    MessageBox.Show("Unable to load public emitter file " + file, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    continue;
                }
                PublicBufferSettings.Get_Public_Emitters().Add(emitter_wrapper);
                for (int count = 0; count < emitter_wrapper.GetRenderableCount(); count++)
                {
                    PEGroupWrapperClass group_wrapper = emitter_wrapper.GetRenderable(count) as PEGroupWrapperClass;
                    for (int index = 0; group_wrapper != null && index < group_wrapper.GetBufferCount(); index++)
                    {
                        PEDataUIMapper.Get().AddPublicBuffer(group_wrapper.GetBuffer(index).GetName(), group_wrapper.GetBuffer(index));
                    }
                }
            }
            Make_Public_Buffer_Wrapper_Display();
        }
    }
}
