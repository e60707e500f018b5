/*
 * Boolean compare: Invalid as zero, then True and False.
 */
namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// 2位布尔值比较
    /// </summary>
    public enum eBooleanCompare
    {
        Invalid , 
        True ,
        False 
    }
}
