/*
 * Code compare: Invalid, Equal or UnEqual; Invalid is zero, the default.
 */
namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// 编码比较
    /// </summary>
    public enum eCodeCompare
    {
        Invalid, 
        Equal,
        UnEqual
    }
}
