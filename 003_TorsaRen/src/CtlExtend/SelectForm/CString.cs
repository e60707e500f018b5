/*
 * Equality and hashing both follow Value, so two wrappers holding the same text count as one item.
 */
namespace TorsaRen.CtlExtend.SelectForm
{
    /// <summary>
    /// 字符串的包装，表格绑定Value属性；相等按Value比较
    /// </summary>
    public class CString
    {
        public CString(string value)
        {
            Value = value;
        }

        public string Value { get; set; }

        public override bool Equals(object obj)
        {
            return obj is CString && (obj as CString).Value == Value;
        }

        public override int GetHashCode()
        {
            // A null Value hashes to 0, and two null Values are also equal.
            return Value == null ? 0 : Value.GetHashCode();
        }
    }
}
