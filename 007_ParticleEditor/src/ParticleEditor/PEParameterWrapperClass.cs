/*
 * Wraps one native plugin parameter for the editor UI. Only time-float parameters get key data,
 * which carries the graph colour, and the colour accessors fall back when it is absent. A boolean
 * flag lets several UI controls bound to the same parameter take turns. A control calls
 * LockLinkedControls before changing the value, skips the change when that returns false, and
 * calls UnlockLinkedControls when done.
 */
using ZenvoTiaR;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ParticleEditor
{
    public class PEParameterWrapperClass : PEDataWrapperClass
    {
        /// <summary>
        /// Byte offset of the category value inside the native parameter; GetCategory reads a
        /// 32-bit int there and casts it to the category enum.
        /// </summary>
        private const int CategoryOffset = 20;

        protected unsafe ParameterClass* Parameter;
        protected PEParameterKeyData? KeyData;
        protected PEPluginWrapperClass ParentPlugin;
        protected bool LinkedControlUpdating;

        public unsafe PEParameterWrapperClass(ParameterClass* parameter, PEPluginWrapperClass parent_plugin)
        {
            Parameter = parameter;
            ParentPlugin = parent_plugin;
            // Other parameter types keep KeyData null, so SetUIColor does nothing for them and
            // GetUIColor returns red.
            if (parameter->Type == ParameterClass.ParameterType.TimeFloat)
            {
                KeyData = new PEParameterKeyData(this);
            }
        }

        public override PEDataWrapperType GetType()
        {
            return PEDataWrapperType.PARAMETER;
        }

        public unsafe ParameterClass* GetParameter()
        {
            return Parameter;
        }

        public unsafe alPGPPlugin.ParameterCategory GetCategory()
        {
            return (alPGPPlugin.ParameterCategory)(*(int*)((byte*)Parameter + CategoryOffset));
        }

        public PEPluginWrapperClass GetParentPlugin()
        {
            return ParentPlugin;
        }

        public override PEDataWrapperClass GetParent()
        {
            return ParentPlugin;
        }

        public override PEEmitterWrapperClass? GetOwningEmitter()
        {
            return ParentPlugin.GetOwningEmitter();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool LockLinkedControls()
        {
            // If the parameter is already being changed by another control, tell the calling method to return.
            if (LinkedControlUpdating)
            {
                return false;
            }

            // Setting "LinkedControlUpdating" prevents other controls from modifying the parameter while this is occurring.
            LinkedControlUpdating = true;
            return true;
        }

        /// <summary>
        /// Must follow each LockLinkedControls call that returned true; otherwise the flag stays
        /// set and every later lock returns false.
        /// </summary>
        public void UnlockLinkedControls()
        {
            LinkedControlUpdating = false;
        }

        public void SetUIColor(Color color)
        {
            if (KeyData != null)
            {
                KeyData.GraphColor = color;
            }
        }

        public Color GetUIColor()
        {
            if (KeyData != null)
            {
                return KeyData.GraphColor;
            }

            return Color.Red;
        }

        public PEParameterKeyData? GetKeyData()
        {
            return KeyData;
        }

        public override unsafe string? GetName()
        {
            // Copies the name that Module1 returns for the native parameter into a new managed
            // string.
            return new string(Module1.GetParameterName(Parameter));
        }

        public override unsafe string GetDescription()
        {
            return new string(Module1.GetParameterDescription(Parameter));
        }
    }
}
