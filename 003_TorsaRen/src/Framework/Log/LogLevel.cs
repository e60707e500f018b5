/*
 * Log levels ordered from Off at 0 up to All at 5.
 */
namespace TorsaRen.Framework.Log
{    
    public enum LogLevel
    {
        /// <summary>
        /// 报警日志级别
        /// </summary>
        Off = 0, 

        Fatal = 1,

        Error = 2,

        Warn = 3,

        Info = 4, 

        All = 5, 
    }   
}
