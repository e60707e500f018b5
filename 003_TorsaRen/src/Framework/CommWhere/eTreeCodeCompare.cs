/*
 * Tree code compare: Invalid, Equal, Include or UnInclude; Invalid is zero.
 */
namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// 树编码比较
    /// </summary>
    public enum eTreeCodeCompare
    {
        Invalid,

        Equal,

        Include,

        UnInclude
    }
}
