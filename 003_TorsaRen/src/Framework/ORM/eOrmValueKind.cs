namespace TorsaRen.Framework.ORM
{
    /// <summary>
    /// Common is zero and thus the default kind.
    /// </summary>
    public enum eOrmValueKind
    {
        /// <summary>
        /// 普通文本框
        /// </summary>
        Common,
        /// <summary>
        /// 只输入日期的文本框
        /// </summary>
        OnlyDate,
        /// <summary>
        /// 金钱文本框
        /// </summary>
        Money,
        /// <summary>
        /// 备注文本框
        /// </summary>
        Memo,
        /// <summary>
        /// 字节数组
        /// </summary>
        ByteArray,
        /// <summary>
        /// 允许截断的字符串
        /// </summary>
        AllowCutStr
    }
}
