/*
 * Alignment choices left, middle or right, with undefinition as zero.
 */
using System.Windows.Forms;

namespace TorsaRen.Framework.GridBind 
{
    /// <summary>
    /// 排列
    /// </summary>
    public enum eAlignment 
    {
        undefinition,

        Left,

        Middle,

        Right
    }
}
