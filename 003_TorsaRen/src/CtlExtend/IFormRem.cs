namespace TorsaRen.CtlExtend
{
    /// <summary>
    /// 窗体备注接口
    /// </summary>
    public interface IFormRem
    {
        /// <summary>
        /// 获得标识
        /// </summary>
        string GetIdentify();

        /// <summary>
        /// 获得窗体备注
        /// </summary>
        string GetRemValue();

        /// <summary>
        /// 设置窗体备注
        /// </summary>
        void SetRemValue(string Value);
    }
}
