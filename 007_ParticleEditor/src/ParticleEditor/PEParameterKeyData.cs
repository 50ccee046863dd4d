using System.Drawing;
using ZedGraph;

namespace ParticleEditor
{
    /// <summary>
    /// What the key frame graph keeps for a keyed parameter: its curve, drawn in GraphColor, over
    /// the parameter's keys. The graph's points are read from the native keys, and written back
    /// into them whenever the graph changes them.
    /// </summary>
    public class PEParameterKeyData : PriroNor.KeyFrameData
    {
        protected PEParameterWrapperClass ParameterWrapper;

        public PEParameterKeyData(PEParameterWrapperClass param_wrapper)
            : base("", KeyFrameTypes.KEYFRAMETYPE_FLOAT, Color.Red)
        {
            ParameterWrapper = param_wrapper;
        }

        // Each key is its time and then its value, a key's stride apart.
        public unsafe PointPairList Get_Points()
        {
            timeValueClass* keyed = (timeValueClass*)ParameterWrapper.GetParameter();
            int stride = Module1.GetJvKeyStride(keyed) / sizeof(float);
            PointPairList points = new PointPairList();
            for (int i = 0; i < keyed->Count; i++)
            {
                points.Add(keyed->Keys[i * stride], keyed->Keys[i * stride + 1]);
            }
            return points;
        }

        public override unsafe void Update_Parameter()
        {
            float[] keys = new float[2 * GraphPointList.Count];
            for (int i = 0; i < GraphPointList.Count; i++)
            {
                keys[2 * i] = (float)GraphPointList[i].X;
                keys[2 * i + 1] = (float)GraphPointList[i].Y;
            }
            timeValueClass.Set_Keys((timeValueClass*)ParameterWrapper.GetParameter(), keys);
        }

        public override void Set_Modified(bool value)
        {
            ParameterWrapper.GetOwningEmitter().Modified = value;
        }
    }
}
