/*
 * Holds a typed key with a display string; ToString returns Value, so list controls that show
 * items through ToString display it.
 */
namespace TorsaRen.Extend.Collections
{
    /// <summary>
    /// 键和显示值，列表控件显示Value
    /// </summary>
    public class KeyValue<T>
    {
        public T Key;
        public string Value;

        public KeyValue(T key, string value)
        {
            Key = key;
            Value = value;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
