/*
 * Callbacks a parent receives when a string item list is cleared, or an item is inserted, removed
 * or replaced.
 */
namespace TorsaRen.CtlExtend
{
    /// <summary>
    /// 字符串项集合父窗口
    /// </summary>
    public interface IStrItemsParent
    {
        void ItemClear();

        void ItemInsert(int index, object value);

        void ItemRemove(int index, object value);

        void ItemSet(int index, object oldValue, object newValue);
    }
}
