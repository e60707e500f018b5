/*
 * A root node extending IModifyNode with a settable dlgModified callback taking one object.
 */
namespace TorsaRen.Extend.Extend 
{
    /// <summary>
    /// 修改事件回调
    /// </summary>
    public delegate void dlgModified(object Value);

    public interface IModifyRoot:IModifyNode 
    {
        dlgModified  OnModified { get; set; }
         
    }
}
