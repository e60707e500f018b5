/*
 * Produces the next code in a letter sequence, carrying from right to left like base-26 digits.
 */
namespace TorsaRen.Extend
{
    /// <summary>
    /// 树编码
    /// </summary>
    public static class ExTreeCode
    {
        /// <summary>
        /// 下一个字母编码：A->B，Z->AA，AZ->BA
        /// </summary>
        public static string GetNextStringCode(string code)
        {
            char[] c = code.ToCharArray();
            for (int i = c.Length - 1; i >= 0; i--)
            {
                if (c[i] != 'Z')
                {
                    c[i]++;
                    return new string(c);
                }
                // A Z becomes A and the carry moves one letter left; any other char simply steps
                // to the next char.
                c[i] = 'A';
            }
            // Every letter was Z, so ZZ gives AAA here; an empty code gives A.
            return "A" + new string(c);
        }
    }
}
