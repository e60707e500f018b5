/*
 * List form modes: query, single select, multi select and manage; Query is zero.
 */
namespace TorsaRen.Extend
{
    /// <summary>
    /// 列表窗体的操作类型
    /// </summary>
    public enum ListFormOperation
    {
        Query,        
        SingleSelect,
        MultiSelect,
        Manage
    }
}
