/*
 * Power-of-two flags choosing which maps to pre-render; no member has the value zero.
 */
namespace ZenvoTia.Graphics
{
    public enum ScenePreRenderOption
    {
        Render_Skycube_Map = 8,
        Render_Refraction_Map = 4,
        Render_Reflection_Map = 2,
        Render_Shadowmap = 1,
    }
}
