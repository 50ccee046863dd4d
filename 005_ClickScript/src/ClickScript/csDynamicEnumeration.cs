/*
 * Base for enumeration-like values of type T that subclasses list, parse and assign from strings.
 */
namespace ClickScript
{
    public abstract class csDynamicEnumeration<T>
    {
        public T Value;
        abstract public string[] Get_Items();
        abstract public bool Set_From_String(string str);
        abstract public T FromString(string str);

        public virtual void Set(T new_val)
        {
            Value = new_val;
        }
    }
}
