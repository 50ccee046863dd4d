/*
 * Wraps a native component of type GUI_AALOGIC, either around an existing component pointer or
 * built from a component type. Get_AALogic_Ptr reinterprets the base Component pointer.
 */
namespace ZenvoTia.GUI
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class AALogicClass : ComponentClass
    {
        public unsafe AALogicClass(GUIGenericComponentClass* component) : base(component)
        {
        }

        /// <summary>
        /// Lets a derived type pass its own component type instead of GUI_AALOGIC.
        /// </summary>
        public AALogicClass(GUIComponentType component_type) : base(component_type)
        {
        }

        public AALogicClass() : base(GUIComponentType.GUI_AALOGIC)
        {
        }

        protected unsafe GUIAALogicClass* Get_AALogic_Ptr()
        {
            return (GUIAALogicClass*) this.Component;
        }
    }
}
