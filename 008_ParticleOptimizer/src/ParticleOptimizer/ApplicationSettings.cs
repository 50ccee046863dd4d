using System;
using System.Xml.Serialization;
using System.IO;
using ManagedUtility;
using System.Drawing;
using System.Windows.Forms;

namespace ParticleOptimizer
{
    // Settings class for the application.  Basically passed around as a global
    //  and loaded and saved to/from an xml file on startup and shutdown
    public class ApplicationSettings
    {
        public string WorkingDirectory;
        public bool AutoCheckout;

        public int ViewMode;
        public bool RenderAxes;

        public bool RenderBackground;
        public string BackgroundImageName;

        public bool EnableHeat;
        public bool EnableBloom;

        public bool MainFormLocationSet;
        public bool MainFormMaximized;
        public Point MainFormLocation;
        public Size MainFormSize;

        public bool ViewFormLocationSet;
        public bool ViewFormMaximized;
        public Point ViewFormLocation;
        public Size ViewFormSize;

        /// <summary>
        /// These defaults are used for a missing or unreadable file. XmlSerializer also runs this
        /// constructor before reading, so fields absent from the file keep these values.
        /// </summary>
        public ApplicationSettings()
        {
            // The path is resolved against the current directory at construction time, so it
            // depends on where the process was started.
            WorkingDirectory = System.IO.Path.GetFullPath(".." + System.IO.Path.DirectorySeparatorChar);
            AutoCheckout = true;


            ViewMode = 4;
            RenderAxes = true;

            RenderBackground = true;
            BackgroundImageName = "";

            EnableHeat = true;
            EnableBloom = true;

            // The location and size fields are only meaningful once the matching LocationSet flag
            // is true.
            MainFormLocationSet = false;
            ViewFormLocationSet = false;
            MainFormMaximized = false;
            ViewFormMaximized = false;
        }

        // Load a setings structure out of an xml file
        public static ApplicationSettings Load(string file_name)
        {
            // Any failure, including malformed XML, falls back to defaults. Load never throws.
            try
            {
                // If the file name doesn't exist, just use
                //  a default settings structure
                if(!File.Exists(file_name))
                {
                    return new ApplicationSettings();
                }

                // Open the file for reading
                StreamReader stream = new StreamReader(file_name);

                // Create a serializer instance, and convert
                //  the file xml contents to a settings object
                XmlSerializer serializer = new XmlSerializer(typeof(ApplicationSettings));
                // If deserialization throws, the reader is not closed before the fallback.
                ApplicationSettings settings = (ApplicationSettings)serializer.Deserialize(stream);
                stream.Close();

                // Return the resulting settings object
                return settings;
            }
            catch(Exception)
            {
                return new ApplicationSettings();
            }
        }

        // Save a settings structure out to an xml file
        public void Save(string file_name)
        {
            try
            {
                // StreamWriter overwrites an existing file. A failure part way can leave it
                // truncated.
                StreamWriter stream = new StreamWriter(file_name);
                XmlSerializer serializer = new XmlSerializer(typeof(ApplicationSettings));
                serializer.Serialize(stream, this);
                stream.Close();
            }
            catch(Exception)
            {
                // Failures are reported to the user but not rethrown.
                MessageBox.Show(string.Format("Unable to save settings file {0}!", file_name), "Particle Optimizer Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
