/*
 * Database kinds, with Unknow as zero, the default for unset values.
 */
namespace TorsaRen.DB
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum eDBKind
    {
        Unknow = 0,
        MicrosoftAccess = 1,
        MicrosoftSqlServer = 2,
        Oracle = 3
    }
}
