/*
 * Static helpers for driving Windows Forms through Win32 messages and for managing MDI child
 * forms. Clicks, key input and closing are posted to a control's window handle, so they take
 * effect later on its UI thread; the line count is read synchronously with SendMessage. The MDI
 * helpers walk up the MdiParent chain from a starting form. The Find methods locate an open child
 * of an exact type or the nearest container, and GetSinglerMdiChildFm combines them to keep one
 * instance per type, creating it or bringing the existing one forward. StartProcess launches an
 * external program.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TorsaRen.Extend
{
    public static class ExWinFm
    {
        public const int WM_KEYDOWN = 0x100;
        public const int WM_KEYUP = 0x101;
        public const int WM_CHAR = 0x102;
        public const int WM_CLOSE = 0x10;
        public const int WM_LBUTTONDOWN = 0x201;
        public const int WM_LBUTTONUP = 0x202;
        public const int EM_GETLINECOUNT = 0xBA;
        public const int WM_PAINT = 0xF;
        public const int USERMESSAGE = 1280;

        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool FlashWindow(IntPtr hWnd, bool flash);

        #region 自动执行菜单栏按钮　new for 20110722

        /// <summary>
        /// 自动执行菜单栏按钮
        /// </summary>
        /// <param name="toolStrip">菜单栏对象</param>
        public static void ControlClick(ToolStripItem toolStrip)
        {
            // Disabled items are skipped; PerformClick raises the item's Click at once, on the
            // calling thread.
            if (toolStrip.Enabled)
                toolStrip.PerformClick();
        }
        #endregion

        #region 自动鼠标点击控件 new for 20090106
        /// <summary>
        /// 自动鼠标点击控件
        /// </summary>
        /// <param name="ctl">控件对象</param>
        public static void ControlClick(Control ctl)
        {
            if (ctl.Enabled)
            {
                // 调用Windows消息系统
                PostMessage(ctl.Handle, WM_LBUTTONDOWN, IntPtr.Zero, IntPtr.Zero);
                PostMessage(ctl.Handle, WM_LBUTTONUP, IntPtr.Zero, IntPtr.Zero);
            }
        }
        #endregion

        #region 自动关闭窗体 new for 20090106
        /// <summary>
        /// 自动关闭窗体
        /// </summary>
        /// <param name="fm">窗体对象</param>
        public static void FormClose(Form fm)
        {
            // Queued like a click, so the form closes later, and its FormClosing handlers can
            // still cancel the close.
            PostMessage(fm.Handle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
        }
        #endregion

        #region 按键输入 new for 20090106
        /// <summary>
        /// 按键输入
        /// </summary>
        /// <param name="ctl">控件对象</param>
        /// <param name="keys">输入字符串</param>
        public static void KeyPress(Control ctl, string keys)
        {
            // Each character is posted in order as its own WM_CHAR; an empty string posts nothing.
            foreach (char c in keys)
                KeyPress(ctl, c);
        }

        /// <summary>
        /// 按键输入
        /// </summary>
        /// <param name="ctl">控件对象</param>
        /// <param name="value">按键键值</param>
        public static void KeyPress(Control ctl, char value)
        {
            // The cast keeps the character code. 'a' becomes Keys value 97, which the receiver of
            // WM_CHAR reads back as 'a', not as the key with that number.
            KeyPress(ctl, (Keys)value);
        }

        /// <summary>
        /// 按键输入
        /// </summary>
        /// <param name="ctl">控件对象</param>
        /// <param name="value">按键枚举值</param>
        public static void KeyPress(Control ctl, Keys value)
        {
            // Only WM_CHAR is posted, with no WM_KEYDOWN or WM_KEYUP, so handlers that listen for
            // key down or key up do not see this input.
            PostMessage(ctl.Handle, WM_CHAR, new IntPtr((int)value), IntPtr.Zero);
        }
        #endregion
        
        #region 获取文本框行数 new for 20110706
        /// <summary>
        /// 获取文本框行数（2011-07-06）
        /// </summary>
        /// <param name="hWnd">文本框WND句柄</param>
        /// <returns></returns>
        public static int GetTextCount(IntPtr hWnd)
        {
            // 调用Windows消息系统
            return (int)SendMessage(hWnd, EM_GETLINECOUNT, IntPtr.Zero, IntPtr.Zero);
        }
        #endregion

        #region 查找MDI子窗体 new for 20100919
        /// <summary>
        /// 查找MDI子窗体 new for 20100919
        /// </summary>
        /// <param name="sender">起始父窗体对象</param>
        /// <param name="mdiChildType">子窗体类型</param>
        /// <returns></returns>
        public static Form FindShowMdiChild(Form sender, Type mdiChildType)
        {
            // Starting at sender itself, each MDI container on the way up is searched. The type
            // match is exact, so a subclass of mdiChildType is not found. A null sender, or a
            // chain with no container holding a match, gives null.
            while (sender != null)
            {
                if (sender.IsMdiContainer)
                    foreach (Form fm in sender.MdiChildren)
                        if (fm.GetType() == mdiChildType)
                            return fm;
                sender = sender.MdiParent;
            }

            return null;
        }

        /// <summary>
        /// 查找MDI子窗体 new for 20100919
        /// </summary>
        /// <typeparam name="T">子窗体泛型</typeparam>
        /// <param name="sender">起始父窗体对象</param>
        /// <returns></returns>
        public static T FindShowMdiChild<T>(Form sender) where T : Form
        {
            // Same walk as the Type overload, with T as the exact type; the as cast cannot fail
            // after that type check.
            while (sender != null)
            {
                if (sender.IsMdiContainer)
                    foreach (Form fm in sender.MdiChildren)
                        if (fm.GetType() == typeof(T))
                            return fm as T;
                sender = sender.MdiParent;
            }

            return null;
        }

        /// <summary>
        /// 查找顶层父框体(MdiParent)对象
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public static Form FindMdiParent(Form sender)
        {
            // Returns the first container found going up, which may be sender itself; a form with
            // no container above it gives null.
            while (sender != null)
            {
                if (sender.IsMdiContainer)
                    return sender;
                sender = sender.MdiParent;
            }

            return null;
        }
        #endregion

        #region 查找MDI窗体的唯一实例，如果不存在则生成
        /// <summary>
        /// 查找MDI子窗体的唯一实例(注意:o(∩_∩)o嵌套时,必须有无参构造函数!)
        /// </summary>
        /// <typeparam name="T">子窗体泛型</typeparam>
        /// <param name="sender">起始父窗体对象</param>
        /// <returns></returns>
        public static T GetSinglerMdiChildFm<T>(Form sender) where T : Form, new()
        {
            // A new form's MdiParent comes from FindMdiParent. If that is null, the form is shown
            // on its own rather than inside a container.
            T fm = FindShowMdiChild<T>(sender);
            if (fm == null)
            {
                fm = new T();
                fm.MdiParent = FindMdiParent(sender);
                fm.Show();
            }
            else
            {
                // An existing instance is only activated, so repeated calls keep one form of each
                // type in the chain.
                fm.Activate();
                //如果定位窗口最小化则将其升为合适大小!
                if (fm.WindowState == FormWindowState.Minimized)
                {
                    fm.WindowState = FormWindowState.Normal;
                }
            }

            return fm;
        }

        /// <summary>
        /// 查找MDI子窗体的唯一实例(注意:o(∩_∩)o嵌套时,必须有无参构造函数!)
        /// </summary>
        /// <param name="sender">起始父窗体对象</param>
        /// <param name="mdiChildType">子窗体类型</param>
        /// <returns></returns>
        public static Form GetSinglerMdiChildFm(Form sender, Type mdiChildType)
        {
            Form fm = FindShowMdiChild(sender, mdiChildType);
            if (fm == null)
            {
                bool hasDefaultConstructor = false;
                // GetConstructors lists public instance constructors, so a private parameterless
                // constructor counts as missing and the call throws instead of creating the form.
                System.Reflection.ConstructorInfo[] infos = mdiChildType.GetConstructors();
                foreach (System.Reflection.ConstructorInfo info in infos)
                    if (info.GetParameters().Length == 0)
                    {
                        hasDefaultConstructor = true;
                        break;
                    }
                if (!hasDefaultConstructor)
                    throw new Exception("必须有无参构造函数才能使用GetSinglerMdiChildFm方法！");
                // Activator.CreateInstance needs that same public parameterless constructor, which
                // the loop has just confirmed.
                fm = Activator.CreateInstance(mdiChildType) as Form;
                fm.MdiParent = FindMdiParent(sender);
                fm.Show();
            }
            else
            {
                fm.Activate();
                //如果定位窗口最小化则将其升为合适大小!
                if (fm.WindowState == FormWindowState.Minimized)
                    fm.WindowState = FormWindowState.Normal;
            }

            return fm;
        }
        #endregion

        #region 外放程序调用方法 new for 20091008（外放程序调用方法）
        /// <summary>
        /// 外放程序调用方法(普通窗体运行常规方式)
        /// </summary>
        /// <param name="processName"></param>
        public static void StartProcess(string processName)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = processName;
            process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            // Only FileName is given, with no arguments. Start throws if the program cannot be
            // launched, so Dispose is then not reached.
            process.Start();
            // Only the handle is let go; the started program runs on.
            process.Dispose();
        }
        #endregion
    }
}
