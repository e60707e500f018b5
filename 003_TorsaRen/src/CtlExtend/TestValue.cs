namespace TorsaRen.CtlExtend
{
    /// <summary>
    /// 测试值
    /// </summary>
    public delegate bool TestValue(string Value);
}
