/*
 * String comparison kinds, with Invalid as the zero default.
 */
namespace TorsaRen.Framework.CommWhere
{
    public enum eStringCompare
    {
        Invalid, 
        Equal,
        Contains,
        UnEqual,
        StartsWith,
        EndsWith
    }
}
