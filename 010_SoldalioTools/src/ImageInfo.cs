using System;
using System.Drawing;

namespace Soldalio.Tools {
    /// <summary>
    /// Plain holder for a file's path, display label, date, description and optional image; every
    /// field may be left unset.
    /// </summary>
    public class ImageInfo {
        // can really use this class for more than images but too lazy to change it yet
        public string m_path;       // File path
        public string m_label;      // Name displayed
        public DateTime m_date;     // File date time... I think
        public string m_description;// The comments in the XML file... can have tabs
        public Image m_image = null;// The image
    }
}
