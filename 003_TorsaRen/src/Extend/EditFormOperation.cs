namespace TorsaRen.Extend
{
    /// <summary>
    /// 编辑窗体的操作类型
    /// </summary>
    public enum EditFormOperation
    {
        /// <summary>
        /// Without explicit values, New is the default, being zero.
        /// </summary>
        New, Edit, View, Confirm
    }
}
