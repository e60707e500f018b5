/*
 * Extension and helper methods for WinForms controls: climbing the Parent chain to the enclosing
 * Form or a given ancestor, moving focus to the next tab stop among sibling controls, renumbering
 * TabIndex by screen position, and finding the deepest control under the mouse cursor. The methods
 * keep no state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using TorsaRen.Extend;

namespace TorsaRen.Ctl
{
    public static class ExCtls
    {
        /// <summary>
        /// 获得控件的直属窗体
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        public static Form GetControlParentForm(this Control ctl)
        {
            // Stops at the first Form in the chain, which is ctl itself when ctl is a Form;
            // returns null when the chain ends without one.
            while(!(ctl is Form) && ctl != null)
            {
                ctl = ctl.Parent;
            }
            return ctl == null ? null : ctl as Form;
        }
        /// <summary>
        /// 判断一个UI元素是否属于一个Parent的子对象（可以是孙子）
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="Parent"></param>
        /// <returns></returns>
        public static bool ParentOf(object obj, Control Parent)
        {
            // Climbs until the current control's Parent equals the given Parent. A control with no
            // Parent ends the walk on null and gives false, unless Parent itself is null, which
            // any Control then matches.
            while(obj is Control && (obj as Control).Parent != Parent)
            {
                obj = (obj as Control).Parent;
            }
            return obj is Control;
        }

        /// <summary>
        /// 转到下一个焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="form"></param>
        public static void ToNextTab(object sender, Form form)
        {
            ToNextTab(sender, form.Controls);
        }

        /// <summary>
        /// 转到下一个焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Controls"></param>
        public static void ToNextTab(object sender, Control.ControlCollection Controls)
        {
            Debug.Assert((sender != null) && (sender is Control), "sender不可为空，且必须是Control");
            Control ctl = (sender as Control);
            int temp_idx = ctl.TabIndex;

            Control c_Next = null;
            Control c_First = null;

            foreach(Control c in Controls)
            {
                // Skips the sender and controls that cannot take focus. c_First keeps the lowest
                // TabIndex for wrap-around, c_Next the lowest TabIndex above the sender's. Sender
                // 3 with candidates 1, 5, 4 gives 4; sender 9 finds none and wraps to 1.
                if(c != ctl && c.TabStop && c.Enabled && c.Visible)
                {
                    if((c_First == null) || (c_First.TabIndex > c.TabIndex))
                        c_First = c;

                    if((c.TabIndex > ctl.TabIndex) && ((c_Next == null) || (c_Next.TabIndex > c.TabIndex)))
                        c_Next = c;
                }
            }

            if(c_Next == null)
                c_Next = c_First;

            if(c_Next != null)
                c_Next.Focus();
        }
        /// <summary>
        /// 将控件Field重新生成TableIndex
        /// </summary>
        /// <param name="Controls"></param>
        public static void SetTabIndex(Control.ControlCollection Controls)
        {
            int idx0 = Int32.MaxValue;
            SortedDictionary<long, Control> ctlList = new SortedDictionary<long, Control>();
            foreach(Control ctl in Controls)
            {
                if(ctl.TabStop)
                {
                    // Sorts by Left, then by Top: Left 10 Top 20 gives 327690, ahead of Left 11
                    // Top 0 at 360437. Two tab stops at the same position give the same key, and
                    // Add throws.
                    ctlList.Add(ctl.Left * 32767 + ctl.Top, ctl);
                    idx0 = idx0 > ctl.TabIndex ? ctl.TabIndex : idx0;
                }
            }
            // Numbering starts from the smallest TabIndex found, so the group keeps its starting
            // index.
            foreach(Control ctl in ctlList.Values)
            {
                ctl.TabIndex = idx0;
                idx0++;
            }
        }
        /// <summary>
        /// 获得某个控件，在当前位置，坐标最高的兄弟控件
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        public static Control GetTopBrotherCtlAtPoint(Control ctl)
        {
            Form p = GetControlParentForm(ctl);
            if(p == null) return null;

            Control top = null;
            Point location = Cursor.Position;
            // Descends from the form with GetChildAtPoint, converting the cursor's screen position
            // into each control's client coordinates. Returns the deepest control hit, or null
            // when the cursor is over no child.
            ctl = p.GetChildAtPoint(p.PointToClient(location));

            while(ctl != null)
            {
                top = ctl;
                ctl = ctl.GetChildAtPoint(ctl.PointToClient(location));
            }
            return top;
        }
    }
}
