using ZedGraph;

namespace Soldalio.Tools.Controls
{
    public partial class CurveContext
    {
        /// <summary>
        /// True when a point of the curve already sits at the X (frame) of the given point.
        /// </summary>
        public bool Has_Duplicate_Point_X(PointPair point)
        {
            foreach (PointPair existing in Points)
            {
                if (existing.X == point.X) return true;
            }
            return false;
        }
    }
}
