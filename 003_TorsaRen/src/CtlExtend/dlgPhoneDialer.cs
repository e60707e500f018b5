namespace TorsaRen.CtlExtend
{
    /// <summary>
    /// 拨号器按键响应
    /// </summary>
    public delegate void dlgPhoneDialerClick(object sender, char value);

}
