/*
 * Powers of two that combine with bitwise or to choose what a scene import or export covers.
 */
namespace ZenvoTia.Graphics
{
    public enum SceneImportExportOption
    {
        /// <summary>
        /// 27 is 1+2+8+16: every Include bit, but not Keep_Current_Scene_Objects (4).
        /// </summary>
        Include_All = 27,
        Include_PostFxs = 16,
        Include_Environment_Settings = 8,
        Keep_Current_Scene_Objects = 4,
        Include_Objects = 2,
        Include_Terrain = 1,
        None = 0,
    }
}
