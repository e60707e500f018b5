/*
 * A control holding one WhereAtom value, with a Clear method.
 */
namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// 1个表达式源的用户控件
    /// </summary>
    public interface IWhereControl
    {
        WhereAtom Value { get; set; }

        void Clear();
    }
}
