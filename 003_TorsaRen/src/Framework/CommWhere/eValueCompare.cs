/*
 * Value comparison kinds, with the same members in the same order as eStringCompare.
 */
namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// 值比较
    /// </summary>
    public enum eValueCompare
    {
        Invalid,
        Equal,
        Contains,
        UnEqual,
        StartsWith,
        EndsWith
    }
}
