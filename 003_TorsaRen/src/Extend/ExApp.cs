/*
 * Detects a desktop run by asking ASP.NET's HostingEnvironment whether the app domain is hosted.
 */
namespace TorsaRen.Extend
{
    /// <summary>
    /// 应用程序信息
    /// </summary>
    public static class ExApp
    {
        /// <summary>
        /// 是否为WinForm程序（不在ASP.NET中运行）
        /// </summary>
        public static bool IsWinFormApp()
        {
            return !System.Web.Hosting.HostingEnvironment.IsHosted;
        }
    }
}
