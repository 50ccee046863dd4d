/*
 * Maps native GUI components to managed wrappers so that each native address has one wrapper
 * object. Classes picks the wrapper class from the component's native type, Constructors builds it
 * from the pointer, and Cache keeps the result by address until Remove_From_Cache drops it.
 * Unmapped native types fall back to ComponentClass. Wrapper classes without a pointer constructor
 * are created uninitialized and then attached. ComponentClass's parameterless constructor uses
 * this table in reverse to choose which native type to create.
 */
namespace ZenvoTia.GUI
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Gives one managed wrapper per native component, of the class that belongs to the component's
    /// native type, and keeps it until the component is removed.
    /// </summary>
    public static unsafe class ManagedWrapperFactory
    {
        /// <summary>
        /// Maps native type to wrapper class. Each class appears once, so Get_Component_Type finds
        /// at most one type for it. Four classes here (ComboBoxClass, EditBoxClass,
        /// Fullscreen3dSceneClass, ModelClass) have no entry in Constructors and take the Attach
        /// path.
        /// </summary>
        private static readonly Dictionary<GUIComponentType, Type> Classes = new Dictionary<GUIComponentType, Type>
        {
            { GUIComponentType.GUI_AALOGIC, typeof(AALogicClass) },
            { GUIComponentType.CARD_TICKER, typeof(AdvancedTickerClass) },
            { GUIComponentType.GUI_TYPE_APP_DRAWN, typeof(AppDrawnClass) },
            { GUIComponentType.BRANCHING_LINE_COMPONENT, typeof(BranchingLine) },
            { GUIComponentType.GUI_CAROUSEL, typeof(CarouselClass) },
            { GUIComponentType.GUI_TYPE_CLOCK_PROGRESS, typeof(ClockProgressClass) },
            { GUIComponentType.GUI_COMBO_BOX, typeof(ComboBoxClass) },
            { GUIComponentType.GUI_EDIT_BOX, typeof(EditBoxClass) },
            { GUIComponentType.Frame, typeof(FrameClass) },
            { GUIComponentType.GUI_FULLSCREEN_3D_SCENE, typeof(Fullscreen3dSceneClass) },
            { GUIComponentType.GUI_GROUP, typeof(GroupClass) },
            { GUIComponentType.GUI_ICON_BUTTON, typeof(IconButtonClass) },
            { GUIComponentType.GUI_TYPE_LINE, typeof(LineClass) },
            { GUIComponentType.ListBox, typeof(ListBoxClass) },
            { GUIComponentType.GUI_MENU, typeof(MenuClass) },
            { GUIComponentType.GUI_MODEL, typeof(ModelClass) },
            { GUIComponentType.GUI_MOVIE, typeof(MovieClass) },
            { GUIComponentType.GUI_PARTICLE, typeof(ParticleClass) },
            { GUIComponentType.GUI_TYPE_PROGRESS_BAR, typeof(ProgressBarClass) },
            { GUIComponentType.GUI_COMPONENT_ANIMATION_QUAD, typeof(QuadClass) },
            { GUIComponentType.GUI_SCENE, typeof(SceneClass) },
            { GUIComponentType.GUI_TYPE_SCENE_REFERENCE, typeof(SceneReferenceClass) },
            { GUIComponentType.GUI_TYPE_SLIDER_BAR, typeof(SliderBarClass) },
            { GUIComponentType.GUI_TYPE_TEXT_BUTTON, typeof(TextButtonClass) },
            { GUIComponentType.GUI_TYPE_TEXT, typeof(TextClass) },
            { GUIComponentType.GUI_TICKER, typeof(TickerClass) },
            { GUIComponentType.GUI_TOOLTIP, typeof(TooltipClass) },
            { GUIComponentType.GUI_TREE, typeof(TreeClass) },
        };

        /// <summary>
        /// Constructors from a native pointer (reflection can't hand a pointer to a constructor on Mono).
        /// </summary>
        private static readonly Dictionary<Type, Func<long, ComponentClass>> Constructors = new Dictionary<Type, Func<long, ComponentClass>>
        {
            { typeof(AALogicClass), p => new AALogicClass((GUIGenericComponentClass*) p) },
            { typeof(AdvancedTickerClass), p => new AdvancedTickerClass((GUIGenericComponentClass*) p) },
            { typeof(AppDrawnClass), p => new AppDrawnClass((GUIGenericComponentClass*) p) },
            { typeof(BranchingLine), p => new BranchingLine((GUIGenericComponentClass*) p) },
            { typeof(CarouselClass), p => new CarouselClass((GUIGenericComponentClass*) p) },
            { typeof(ClockProgressClass), p => new ClockProgressClass((GUIGenericComponentClass*) p) },
            { typeof(FrameClass), p => new FrameClass((GUIGenericComponentClass*) p) },
            { typeof(GroupClass), p => new GroupClass((GUIGenericComponentClass*) p) },
            { typeof(IconButtonClass), p => new IconButtonClass((GUIGenericComponentClass*) p) },
            { typeof(LineClass), p => new LineClass((GUIGenericComponentClass*) p) },
            { typeof(ListBoxClass), p => new ListBoxClass((GUIGenericComponentClass*) p) },
            { typeof(MenuClass), p => new MenuClass((GUIGenericComponentClass*) p) },
            { typeof(MovieClass), p => new MovieClass((GUIGenericComponentClass*) p) },
            { typeof(ParticleClass), p => new ParticleClass((GUIGenericComponentClass*) p) },
            { typeof(ProgressBarClass), p => new ProgressBarClass((GUIGenericComponentClass*) p) },
            { typeof(QuadClass), p => new QuadClass((GUIGenericComponentClass*) p) },
            { typeof(SceneClass), p => new SceneClass((GUIGenericComponentClass*) p) },
            { typeof(SceneReferenceClass), p => new SceneReferenceClass((GUIGenericComponentClass*) p) },
            { typeof(SliderBarClass), p => new SliderBarClass((GUIGenericComponentClass*) p) },
            { typeof(TextButtonClass), p => new TextButtonClass((GUIGenericComponentClass*) p) },
            { typeof(TextClass), p => new TextClass((GUIGenericComponentClass*) p) },
            { typeof(TickerClass), p => new TickerClass((GUIGenericComponentClass*) p) },
            { typeof(TooltipClass), p => new TooltipClass((GUIGenericComponentClass*) p) },
            { typeof(TreeClass), p => new TreeClass((GUIGenericComponentClass*) p) },
            { typeof(ComponentClass), p => new ComponentClass((GUIGenericComponentClass*) p) },
        };

        /// <summary>
        /// Keyed by the component's address as a long. An entry stays until Remove_From_Cache is
        /// called, so every lookup of that address returns the same wrapper.
        /// </summary>
        private static readonly Dictionary<long, ComponentClass> Cache = new Dictionary<long, ComponentClass>();

        public static GUIComponentType Get_Component_Type(Type wrapper_class)
        {
            // A linear search over the values. ComponentClass itself isn't a value, so it maps to
            // GUI_UNKNOWN.
            foreach (KeyValuePair<GUIComponentType, Type> pair in Classes)
            {
                if (pair.Value == wrapper_class)
                {
                    return pair.Key;
                }
            }
            return GUIComponentType.GUI_UNKNOWN;
        }

        public static ComponentClass Create_Component(long native_component)
        {
            // A null native pointer gives a null wrapper, so engine lookups that found nothing
            // pass through as null, as in ListBoxClass.Get_Entry_Component.
            if (native_component == 0)
            {
                return null;
            }
            ComponentClass wrapper;
            // A cached wrapper is returned as it is, so callers share one object per address,
            // along with its managed state such as KeyFrameDataCache and event subscribers.
            if (Cache.TryGetValue(native_component, out wrapper))
            {
                return wrapper;
            }
            GUIGenericComponentClass* component = (GUIGenericComponentClass*) native_component;
            Type type;
            // The native type field is read only on a cache miss. An unmapped type is wrapped as
            // plain ComponentClass, which has its own entry in Constructors.
            if (!Classes.TryGetValue(component->Type, out type))
            {
                type = typeof(ComponentClass);
            }
            Func<long, ComponentClass> constructor;
            if (Constructors.TryGetValue(type, out constructor))
            {
                // The lambda casts the long back to a component pointer and calls the class's
                // pointer constructor.
                wrapper = constructor(native_component);
            }
            else
            {
                // Classes without a constructor from a native pointer are attached after creation.
                wrapper = (ComponentClass) FormatterServices.GetUninitializedObject(type);
                // GetUninitializedObject runs no constructor or field initializer, so Attach does
                // the reference, pointer and cache setup that a constructor would have done; all
                // other fields keep their default values.
                wrapper.Attach(component);
            }
            // The wrapper is stored only after it is fully built, so a constructor that throws
            // leaves no entry.
            Cache[native_component] = wrapper;
            return wrapper;
        }

        public static void Remove_From_Cache(GUIGenericComponentClass* component)
        {
            // After removal, the next Create_Component for this address builds a new wrapper, even
            // if a different component now lives there.
            Cache.Remove((long) component);
        }
    }
}
