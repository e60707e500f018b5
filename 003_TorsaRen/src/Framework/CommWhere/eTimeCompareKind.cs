namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// 时间段比较
    /// </summary>
    public enum eTimeCompareKind
    {
        /// <summary>
        /// Invalid is zero, meaning no time period is chosen.
        /// </summary>
        Invalid,
        Today,
        Yesterday,
        ThisWeek,
        LastWeek,
        ThisMonth,
        LastMonth,
        ThisYear,
        LastYear
    }
}
