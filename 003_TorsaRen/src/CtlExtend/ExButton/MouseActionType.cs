/*
 * Lists mouse states for a button: None, Hover or Click.
 */
namespace TorsaRen.CtlExtend.ExButton
{
    /// <summary>
    /// 鼠标动作类型
    /// </summary>
    public enum MouseActionType
    {
        None = 0,
        Hover = 1,
        Click = 2
    }
}
