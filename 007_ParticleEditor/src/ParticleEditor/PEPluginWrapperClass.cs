/*
 * Wraps a native plugin and builds one parameter wrapper for each entry of the plugin's native
 * parameter list, in list order, once at construction. Parent links lead up to the owning emitter.
 * Names and descriptions are read from native data on each call.
 */
using System;
using System.Collections.Generic;
using ZenvoTiaR;

namespace ParticleEditor
{
    public class PEPluginWrapperClass : PEDataWrapperClass
    {
        protected unsafe alPGPPlugin* Plugin;
        protected PEDataWrapperClass Parent;
        protected List<PEParameterWrapperClass> Parameters; // The parameters are used by the plugin.

        public unsafe PEPluginWrapperClass(alPGPPlugin* plugin, PEDataWrapperClass parent)
        {
            Plugin = plugin;
            Parent = parent;
            Parameters = new List<PEParameterWrapperClass>();
            ParameterListClass* list = Module1.GetParameterList(plugin);
            // Count is read again on each pass. Parameters added natively after construction are
            // not picked up by this wrapper.
            for (int index = 0; index < list->Get_Count(); index++)
            {
                Parameters.Add(new PEParameterWrapperClass(list->Get_Parameter(index), this));
            }
        }

        public override PEDataWrapperType GetType()
        {
            return PEDataWrapperType.PLUGIN;
        }

        public unsafe alPGPPlugin* GetPlugin()
        {
            return Plugin;
        }

        public override PEDataWrapperClass? GetParent()
        {
            return Parent;
        }

        public override PEEmitterWrapperClass? GetOwningEmitter()
        {
            return Parent.GetOwningEmitter();
        }

        public int GetParameterCount()
        {
            return Parameters.Count;
        }

        public PEParameterWrapperClass? GetParameter(int index)
        {
            if (index < Parameters.Count)
            {
                return Parameters[index];
            }

            return null;
        }

        public override unsafe string GetName() { return new string(Plugin->Name); }
        /// <summary>
        /// The description is the name of the plugin kind's enum member; a kind value with no
        /// matching member prints as its number.
        /// </summary>
        public override unsafe string GetDescription() { return ((alPGPPlugin.PluginType)Plugin->Kind).ToString(); }
    }
}
