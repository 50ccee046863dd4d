/*
 * Selects a rendering path: none by default, forward, or light pre-pass.
 */
namespace ZenvoTia.Graphics
{
    public enum RendererType
    {
        Renderer_Light_Pre_Pass = 2,
        Renderer_Forward = 1,
        Renderer_None = 0,
    }
}
