using System;

namespace TorsaRen.Extend
{
    /// <summary>
    /// 扩展系统数学模型，包含一些自定义的数学方程
    /// </summary>
    public static class ExMath
    {
        /// <summary>
        /// 将数值正确安放到正确的边界上(整数)
        /// </summary>
        /// <param name="Value"> 预计算数值</param>
        /// <param name="Min"> 最小值</param>
        /// <param name="Max"> 最大值</param>
        /// <param name="Default">超出边界的设定值</param>
        /// <returns>处理好的值</returns>
        public static int Bound(int Value, int Min, int Max, int Default)
        {
            // Both ends are inclusive. An out-of-range value falls back to Default rather than to
            // the nearer bound.
            if (Value < Min || Value > Max)
                return Default;
            else
                return Value;
        }

        /// <summary>
        /// 将数值正确安放到正确的边界上(整数)
        /// </summary>
        /// <param name="Value"> 预计算数值</param>
        /// <param name="Min"> 最小值</param>
        /// <param name="Max"> 最大值</param>
        /// <returns>处理好的值</returns>
        public static int Bound(int Value, int Min, int Max)
        {
            if (Value < Min)
                return Min;
            else if (Value > Max)
                return Max;
            else
                return Value;
        }

        /// <summary>
        /// 获取该值在十进制下某个位的数值，位置在(0--16)区间
        /// </summary>
        /// <param name="value">查询的值</param>
        /// <param name="site"> 位置，0为小位</param>
        /// <returns></returns>
        public static int GetDecimalBit(long value,int site)
        {
            if (site < 0 || site > 16)
                throw new Exception("sit必须在0--16间");

            long mul = 1;
            for (int i = 0; i < site; i++)
                mul *= 10;

            // With site capped at 16, mul*10 is at most 10^17, which stays inside long. For
            // example, value 12345 and site 2 give mul 100, then 12345 % 1000 = 345 and 345 / 100
            // = 3. For a negative value, C# % keeps the dividend's sign, so the digit comes back
            // negative.
            return (int)((value % (mul * 10)) / mul);
        }

        /// <summary>
        /// 扩展系统进制数值计算
        /// </summary>
        /// <param name="value">当前值</param>
        /// <param name="site">位置(0--16)</param>
        /// <param name="bitValue">新值</param>
        /// <returns></returns>
        public static Int64 SetDecimalBit(Int64 value, int site, int bitValue)
        {
            if (site < 0 || site > 16)
                throw new Exception("sit必须在0--16间");

            if (bitValue < 0 || bitValue > 9)
                throw new Exception("bitValue必须在0--9");

            long mul = 1;
            for (int i = 0; i < site; i++)
                mul *= 10;

            //P = D / (M * 10) * (M * 10) + B * M + D % M
            return value / (mul * 10) * (mul * 10) + bitValue * mul + value % mul;
        }
    }
}
