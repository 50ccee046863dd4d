/*
 * Exposes a native particle component. Its particle name is read through Module1 as a
 * null-terminated string, and it reports a fixed default size of 32 by 32.
 */
namespace ZenvoTia.GUI
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    [EditorDrawn("Particle", "icon_particle"), Serializable]
    public unsafe class ParticleClass : ComponentClass
    {
        public unsafe ParticleClass(GUIGenericComponentClass* component) : base(component)
        {
        }

        public ParticleClass() : base(GUIComponentType.GUI_PARTICLE)
        {
        }

        /// <summary>
        /// A constant 32 (0x20) for both DefaultHeight and DefaultWidth, not read from any
        /// component manager.
        /// </summary>
        public static int DefaultHeight
        {
            get
            {
                return 0x20;
            }
        }

        public static int DefaultWidth
        {
            get
            {
                return 0x20;
            }
        }

        public virtual string ParticleName
        {
            get
            {
                // The native name is copied into a new managed string on every read.
                return new string(Module1.GetParticleName(this.Get_Particle_Ptr()));
            }
        }

        /// <summary>
        /// Only the getter is overridden, and it returns base.WorldBounds; the setter is inherited.
        /// </summary>
        public override RectangleF WorldBounds
        {
            get
            {
                return base.WorldBounds;
            }
        }

        protected GUIParticleComponentClass* Get_Particle_Ptr()
        {
            return (GUIParticleComponentClass*) this.Component;
        }
    }
}
