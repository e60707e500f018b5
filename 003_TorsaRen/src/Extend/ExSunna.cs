/*
 * Length limits as constants: 36 for keys, 50 for descriptions and values, and 50 and 4000 for
 * common keys and values.
 */
namespace TorsaRen.Extend
{
    /// <summary>
    /// 全局参数项
    /// </summary>
    public static class ExSunna
    {       
        public const int cKeyLen = 36;
        public const int cDescriptionLen = 50;
        public const int cValueLen = 50;

        public const int cCommKeyLen = 50;
        public const int cCommValueLen = 4000;
    }
}
