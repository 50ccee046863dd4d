/*
 * Wraps a native GUI font through an unmanaged pointer and exposes its rendering settings as
 * properties that read and write fields of the native struct directly. Setting FontQuality,
 * PixelSize, Bold or Italic also has nGUI rebuild the font texture after the field is written.
 * Outline, DropShadow and DropShadowOffset only change the field. Fonts are ordered by Name
 * through IComparable. Disposal or finalization releases the wrapper's native reference once and
 * clears the pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using ZenvoTia.Math;
using System.Drawing;

namespace ZenvoTia.GUI {
    /*!
    * FontClass
    */
    public partial class FontClass : IDisposable, IComparable
    {
        // FontQualityType values - e.g. AntiAliased vs ClearType
        public enum FontQualityType
        {
            /// <summary>
            /// FontQuality casts between these members and the native int QualityType, so each
            /// member's number is the value the native side sees.
            /// </summary>
            AntiAliased     = 0,
            ClearType       = 1,
            Draft           = 2,
            NonAntiAliased  = 3,
            Proof           = 4,
        }

        protected unsafe GUIFontClass *Font;
        public FontQualityType FontQuality
        {
            get
            {
                unsafe
                {
                    return (FontQualityType)Font->QualityType;
                }
            }
            set
            {
                unsafe
                {
                    // The rebuild runs after the field is written, so it sees the new value; each
                    // assignment triggers a rebuild even when the value is unchanged.
                    Font->QualityType = (int)value;
                    nGUI.Font_Rebuild_Texture(Font);
                }
            }
        }
        public bool Outline
        {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    return Font->OutlineFlag;
                }
            }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    // No texture rebuild follows, unlike the size, style and quality setters.
                    Font->OutlineFlag = value;
                }
            }
        }
        public int PixelSize
        {
            get
            {
                unsafe
                {
                    return Font->PixelSize;
                }
            }
            set
            {
                unsafe
                {
                    // Narrowed to short without a range check: 70000 becomes 4464 (70000 - 65536),
                    // and the getter then reports that value.
                    Font->PixelSize = (short)value;
                    nGUI.Font_Rebuild_Texture(Font);
                }
            }
        }
        public bool Bold
        {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    return Font->BoldFlag;
                }
            }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    Font->BoldFlag = value;
                    nGUI.Font_Rebuild_Texture(Font);
                }
            }
        }
        public bool Italic
        {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    return Font->ItalicFlag;
                }
            }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    Font->ItalicFlag = value;
                    nGUI.Font_Rebuild_Texture(Font);
                }
            }
        }

        public bool DropShadow
        {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    return Font->DropShadowFlag;
                }
            }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    // Like Outline, this changes only the flag and does not rebuild the texture.
                    Font->DropShadowFlag = value;
                }
            }
        }
        public int DropShadowOffset
        {
            get
            {
                unsafe
                {
                    return Font->DropShadowOffset;
                }
            }
            set
            {
                unsafe
                {
                    // Narrowed to short the same way as PixelSize, and no rebuild follows.
                    Font->DropShadowOffset = (short)value;
                }
            }
        }

        // Other Functions
        public unsafe GUIFontClass* Get_Font()
        {
            // Returns the raw pointer without touching its reference count; after disposal the
            // field is null, so this returns null.
            return Font;
        }


        /*
        ** Comparable Interface
        */
        public virtual int CompareTo(object other)
        {
            // A non-FontClass argument makes this cast throw InvalidCastException; only null gets
            // past it to the ArgumentException below.
            FontClass other_font = (FontClass)(other);
            if (other_font == null) {
                throw new ArgumentException("object is not a PGManagerLayer.GUI.FontClass");
            }
            // Ordering is this font's Name compared with the other font's Name.
            return Name.CompareTo(other_font.Name);
        }
        
        /*
        ** Destructor - NOTE:  DO NOT PUT MEMBER VARIABLES IN THE DESTRUCTOR AS FINALIZE
        ** CAN BE CALLED ON DESTROYED OBJECTS!!
        */
        private unsafe void DestroyFont()
        {
            if (Font != null) {
                nRefCount.REF_PTR_RELEASE((RefCountClass*)Font);
                Font = null;
            }
        }
        private unsafe void FinalizeFont()
        {
            if (Font != null) {
                nRefCount.REF_PTR_RELEASE((RefCountClass*)Font);
                Font = null;
            }
        }
        ~FontClass() {
             Dispose(false);
        }
        [HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing) {
            // Dispose() passes true and the finalizer passes false; both branches release the same
            // single reference, and nulling Font inside the check makes repeated calls no-ops.
            if (disposing) {
                unsafe
                {
                    if (Font != null) {
                        nRefCount.REF_PTR_RELEASE((RefCountClass*)Font);
                        Font = null;
                    }
                }
            } else {
                FinalizeFont();
            }
        }
        public void Dispose() {
            Dispose(true);
            // Prevents the finalizer from releasing the reference again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }

}
