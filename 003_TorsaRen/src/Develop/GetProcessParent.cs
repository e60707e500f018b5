/*
 * Finds the current process's parent name by passing the current process id to a native export
 * that returns the parent id, then resolving that id with Process.GetProcessById.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;


namespace TorsaRen.Develop
{
    /// <summary>
    /// 获取进程的父进程
    /// </summary>
    public static class GetProcessParent
    {
        /// <summary>
        /// EntryPoint names the native export because the managed method has a different name.
        /// </summary>
        [DllImport("LiveUpdate.WelmeNia.dll", EntryPoint = "GetProcessParent")]
        private static extern int GetProcessParentFun(int processId);

        //获取父进程的名称
        private static string GetProcessParentName()
        {
            int CurrentId = Process.GetCurrentProcess().Id;
            Process process = Process.GetProcessById(GetProcessParent.GetProcessParentFun(CurrentId));
            if (process == null)
                return null;
            return process.ProcessName;
        }
    }
}
