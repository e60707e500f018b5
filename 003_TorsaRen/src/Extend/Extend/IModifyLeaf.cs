/*
 * A leaf that carries a settable parent node in the modify tree.
 */
namespace TorsaRen.Extend.Extend 
{
    public interface IModifyLeaf 
    {
        IModifyNode  Parent { get; set; }
         
    }
}
