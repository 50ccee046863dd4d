using System;

namespace ParticleEditor
{
    /// <summary>
    /// Sent when a parameter panel collapses or expands: the height it lost or gained, and its
    /// height from before the change.
    /// </summary>
    public class CollapseEventArgs : EventArgs
    {
        public int SizeChange;
        public int OriginalSize;

        public CollapseEventArgs(int size_change, int original_size)
        {
            SizeChange = size_change;
            OriginalSize = original_size;
        }
    }
}
