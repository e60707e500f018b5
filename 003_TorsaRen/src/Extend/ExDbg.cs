/*
 * Provides static debugging helpers: a yes/no prompt that stands in for a method's success, a
 * dialog for showing text, assertion wrappers, stack walks that name the method outside ExDbg that
 * called in (or its caller), and a listing of running processes with their modules. Members marked
 * Conditional("DEBUG") have their calls removed when DEBUG is not defined. Assert depends on this,
 * because its result changes when the SetVl call is dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using TorsaRen.CtlExtend;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace TorsaRen.Extend
{
    public static class ExDbg
    {
        /// <summary>
        /// 模拟方法执行结果
        /// </summary>
        public static bool ImitateMethod(string methodName)
        {
            // Returns true only when the user clicks Yes, so closing the box counts as failure.
            return System.Windows.Forms.MessageBox.Show("方法 <" + methodName + "> 执行成功否？", "模拟方法执行", MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        /// <summary>
        /// 显示字符串（调用对话框）
        /// </summary>
        public static void ShowStr(string info)
        {
            ShowStrFm.Show("调试", info);
        }


        public static bool IsAttached { get { return Debugger.IsAttached; } }

        #region Debug.Assert 规范化使用

        /// <summary>
        /// Debug.Assert包装函数
        /// </summary>
        /// <param name="condition">返回bool值的表达式</param>
        /// <param name="message">表达式表明条件的文本</param>
        /// <returns>条件的执行结果</returns>
        public static bool Assert(bool condition, string message)
        {
            // vl starts true, so when DEBUG is undefined and the SetVl call is removed, Assert
            // always returns true. With DEBUG defined, it returns condition after Debug.Assert has
            // reported any failure.
            bool vl = true;
            System.Diagnostics.Debug.Assert(condition, message);
            SetVl(condition, ref vl);
            return vl;
        }

        /// <summary>
        /// Debug.Assert包装函数
        /// 检查字符串是否大于指定的长度
        /// </summary>
        /// <param name="aValue">要检查的字符串表达式</param>
        /// <param name="aMaxLen">字符串的最大长度</param>
        /// <param name="aValueSource">表达式说明</param>
        [Conditional("DEBUG")]
        public static void AssertStrMaxLength(string aValue, int aMaxLen, string aValueSource)
        {
            // A null string always passes. Only a string longer than aMaxLen fails, for example 51
            // characters against a limit of 50.
            System.Diagnostics.Debug.Assert(aValue == null || aValue.Length <= aMaxLen, aValueSource + ".Lenght > " + aMaxLen.ToString() + ": " + aValue);
        }

        /// <summary>
        /// 给vl赋值
        /// </summary>
        /// <param name="condition">Condition值</param>
        /// <param name="aVl">要被赋值的对象</param>
        [Conditional("DEBUG")]
        private static void SetVl(bool condition, ref bool aVl)
        {
            aVl = condition;
        }
        #endregion


        #region 获取调用者相关信息


        /// <summary>
        /// 获取调用者的调用方法头。
        /// </summary>
        /// <returns>调用者的调用方法头</returns>
        public static string GetCallerInfo()
        {
            // Frames run from innermost outward, and the first ones belong to ExDbg itself. The
            // loop finds the first frame outside ExDbg, which is the method that called in, and
            // returns the frame after it, which is that method's caller. It returns "" if that
            // frame is the outermost.
            StackTrace st = new StackTrace(true);


            //类名前为请求执行方法的执行者
            for (int i = 0; i < st.FrameCount; i++)
            {
                System.Reflection.MethodBase method = st.GetFrame(i).GetMethod();
                Type type = method.DeclaringType;


                if (type != typeof(ExDbg))
                {
                    if (i + 1 < st.FrameCount)
                    {
                        method = st.GetFrame(i + 1).GetMethod();
                        type = method.DeclaringType;
                        return type.Name + "." + method.Name;

                    }
                }
            }
            return "";
        }


        /// <summary>
        /// 获取被执行方法对象名称
        /// </summary>
        /// <returns>获取被执行方法对象名称</returns>
        public static string GetExecuteInfo()
        {
            // Like GetCallerInfo, but it returns the first method outside ExDbg itself, which is
            // the direct caller of GetExecuteInfo.
            StackTrace st = new StackTrace(true);

            //类名前为请求执行方法的执行者
            for (int i = 0; i < st.FrameCount; i++)
            {
                System.Reflection.MethodBase method = st.GetFrame(i).GetMethod();
                Type type = method.DeclaringType;

                if (type != typeof(ExDbg))
                {
                    return type.Name + "." + method.Name;
                }
            }
            return "";
        }


        #endregion



        #region 辅助开发

        /// <summary>
        /// 输出执行程序的位置。
        /// </summary>
        [Conditional("DEBUG")]
        public static void ShowExecutivePoint()
        {
            // Both ShowExecutivePoint overloads are in ExDbg, so the stack walk skips both frames
            // and still names the outside caller.
            ShowExecutivePoint(true);
        }

        /// <summary>
        /// 调试会否提示执行的位置。
        /// </summary>
        /// <param name="PopInfo">是否提示。</param>
        [Conditional("DEBUG")]
        public static void ShowExecutivePoint(bool PopInfo)
        {
            StackTrace st = new StackTrace(true);

            for (int i = 0; i < st.FrameCount; i++)
            {
                System.Reflection.MethodBase method = st.GetFrame(i).GetMethod();
                Type type = method.DeclaringType;

                if (type != typeof(ExDbg))
                {
                    string s = "程序正在执行：" + type.Name + "." + method.Name + " 方法";
                    Console.Out.WriteLine(s);
                    // The message always goes to the console, and a pop-up is added only when
                    // PopInfo is true.
                    if (PopInfo) ExUI.showInfo(s);
                    break;
                }
            }
        }






        /// <summary>
        /// 获取操作系统中进程及其模块信息的测试方法。
        /// 主模块记录Id；其它模块记录ParentId。
        /// </summary>
        public static IList<ProcessesInfo> GetProcessesInfo()
        {
            List<ProcessesInfo> r = new List<ProcessesInfo>();
            // Takes a snapshot of the running processes, and processes that start or exit
            // afterwards are not reflected.
            Process[] processs = Process.GetProcesses();

            foreach (Process p in processs)
            {
                //跳过system的进程
                if (p.Id != 0 && p.Id != 4)
                {
                    // A process whose modules this user may not read is skipped too.
                    try
                    {
                        // Main-module entries keep ParentId at 0, and the module entries below
                        // keep Id at 0, so which field is non-zero tells the two kinds apart.
                        r.Add(new ProcessesInfo { Id = p.Id, Name = p.MainModule.ModuleName, FileName = p.MainModule.FileName });

                        // MainModule may be a new object on each call, so the main module is known
                        // by its base address.
                        foreach (ProcessModule pModulo in p.Modules)
                        {
                            // If reading the modules throws partway through, the entries already
                            // added for this process stay in the result.
                            if (pModulo.BaseAddress != p.MainModule.BaseAddress)
                                r.Add(new ProcessesInfo { ParentId = p.Id, Name = pModulo.ModuleName, FileName = pModulo.FileName });
                        }
                    }
                    catch (Win32Exception)
                    {
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Holds one row of the GetProcessesInfo result, describing either a process's main module
        /// or one of its other modules.
        /// </summary>
        public class ProcessesInfo
        {
            public long Id { get; set; }
            public long ParentId { get; set; }
            public string Name { get; set; }
            public string FileName { get; set; }
        }
        #endregion


    }
}
