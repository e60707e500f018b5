/*
 * Content alignment for where controls: middle left or middle right only.
 */
namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// 条件控件内容对齐方式
    /// </summary>
    public enum WhereContentAlignment
    {
        MiddleLeft = 16,
        MiddleRight = 64
    }
}
