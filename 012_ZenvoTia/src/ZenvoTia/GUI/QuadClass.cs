using System;
using System.Runtime.InteropServices;

using ZenvoTia;
using ZenvoTia.GUI;
using ZenvoTia.Graphics;

namespace ZenvoTia.GUI
{
    using Math = System.Math;
    /// <summary>
    /// Managed wrapper for a textured quad whose texture data is embedded in its native renderable.
    /// </summary>
    [
    Serializable,
    EditorDrawn ("Quad", "icon_quad")
    ]
    public class QuadClass : ComponentClass
    {
        /// <summary>
        /// Initializes a new instance of the QuadClass class.
        /// </summary>
        public unsafe QuadClass (GUIGenericComponentClass* component) : base (component)
        {
            bool success = false;
            try	 {
                GUITextureDataClass* native = &(Get_Quad_Ptr ()->Renderable->TextureDataInfo);
                // Init runs only in the parameterless constructor, which creates a new native component;
                // this constructor wraps the existing texture data without calling it.
                textureData = new TextureDataClass (native);

                success = true;
            } finally {
                // If wrapping fails, the base is disposed so the native component is not left
                // half-initialized, and the exception still propagates.
                if (! success)
                    base.Dispose (true);
            }
        }

        /// <summary>
        /// Initializes a new instance of the QuadClass class.
        /// </summary>
        public unsafe QuadClass () : base (GUIComponentType.GUI_COMPONENT_ANIMATION_QUAD)
        {
            bool success = false;

            try
            {
                GUIRectangleRenderableClass* renderable = Get_Quad_Ptr ()->Renderable;
                GUITextureDataClass* native = &renderable->TextureDataInfo;
                native->Init ();
                textureData = new TextureDataClass (native);
            
                success = true;
            } finally {
                if (! success)
                    base.Dispose (true);
            }
        }

        /// <summary>
        /// Gets or sets a value that determines how the Quad will render its texture to the screen.
        /// </summary>
        public unsafe RenderModeType RenderMode {
            get { return (RenderModeType) Get_Quad_Ptr ()->Get_RenderMode (); }
            set {
                // Set and the animation update only happen on an actual change, so assigning the
                // current mode does not mark animated properties as changed.
                if ((int) value != (int) Get_Quad_Ptr ()->Get_RenderMode ()) {
                    Get_Quad_Ptr ()->Set_RenderMode ((alPrimRenderMode) value);
                    Handle_Animated_Property_Change (GUIAnimationApplicationType.APPLY_TEXTURE_INTERPOLATION);
                }
			}
        }

        /// <summary>
        /// Gets/sets a bool stating whether or not texture name-based alpha collision should be enabled.
        /// </summary>
        public unsafe bool UseAlphaCollision {
            [return: MarshalAs (UnmanagedType.U1)]
            get { return ((Get_Quad_Ptr ()->AttributesField1 & 0x04) >> 2) == 1; }

            [param: MarshalAs (UnmanagedType.U1)]
            set {
                int value_bit = value ? 1 : 0;
                Get_Quad_Ptr ()->AttributesField1 ^= (sbyte) (((Get_Quad_Ptr ()->AttributesField1 ^ (value_bit << 2)) & 0x04));
            }
        }

        /// <summary>
        /// Gets or sets the Quad world rotation in degrees.
        /// </summary>
        public unsafe float Rotation {
            // Stored in radians natively and exposed in degrees, for example pi/2 reads as 90.
            get { return (float) (Get_Quad_Ptr ()->UVRotationAngle * (double) (180.0F / (float) Math.PI)); }
            set {
                Get_Quad_Ptr ()->Set_UV_Rotation (value * ((float) Math.PI / 180.0F));
                // Unlike RenderMode, this applies even when the angle is unchanged.
                Handle_Animated_Property_Change (GUIAnimationApplicationType.APPLY_UV_ANGLE);
            }
        }

        /// <summary>
        /// Gets or sets the texture rotation mode for this Quad.  This is internally
        /// mapped to the texture coordinates, not the vertex coords, hence the name...
        /// (i.e.:  texels and pixels are not the same.)
        /// </summary>
        public unsafe TextureRotation TextureRotationMode {
            get { return (TextureRotation)(Get_Quad_Ptr ()->Get_Base_Texture_Render_Info()->Orientation); }
            set {
                Get_Quad_Ptr ()->Set_Orientation ((GUITextureDataClass.OrientationType) value);
                // Orientation changes both the UV mapping and the UV angle, so both animated
                // properties are refreshed.
                Handle_Animated_Property_Change (GUIAnimationApplicationType.APPLY_UV_MAPPING);
                Handle_Animated_Property_Change (GUIAnimationApplicationType.APPLY_UV_ANGLE);
            }
        }

        /// <summary>
        /// Gets a value that indicates whether or not the texture can be optimized for rendering with buffered geometry.
        /// </summary>
        public unsafe bool HasNonOptimizableProperties {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                // animation index
                if (Get_Quad_Ptr ()->RenderInfo.AnimationIndex != -1) return true;

                // rotation
                if (Get_Quad_Ptr ()->UVRotationAngle != 0.0F) return true;

                // render mode
                if (Get_Quad_Ptr ()->RenderInfo.Get_RenderMode () != (int) RenderModeType.RENDER_WRAP) return true;

                // is collidable
                if ((Get_Quad_Ptr ()->AttributesField2 & 0x02) != 0) return true;

                // is visible
                if ((Get_Quad_Ptr ()->AttributesField1 & 0x02) != 0) return true;

                // uses alpha collision
                return ((Get_Quad_Ptr ()->AttributesField1 & 0x04) >> 2) == 1;
            }
        }

        /// <summary>
        /// Gets an instance of a TextureDataClass that represents the base texture for this Quad.
        /// </summary>
        public TextureDataClass TextureData
        {
            get {
                return textureData;
            }
        }

        /// <summary>
        /// Tiles this Quad on a given direction.
        /// </summary>
        public unsafe void Tile ([MarshalAs (UnmanagedType.U1)] bool tile_x, [MarshalAs (UnmanagedType.U1)] bool tile_y)
        {
            Get_Quad_Ptr ()->Renderable->Tile (tile_x, tile_y);
        }

        protected unsafe GUITexturedQuadClass* Get_Quad_Ptr ()
        {
            // Valid only when Component is a textured quad.
            return (GUITexturedQuadClass*) Component;
        }

        #region Instance Variables

        protected TextureDataClass textureData;

        #endregion
    }
}
