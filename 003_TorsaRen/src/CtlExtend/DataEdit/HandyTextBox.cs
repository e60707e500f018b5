/*
 * Holds an object value apart from the text it shows, and derives the text from the value through
 * EvtGetKeyStr, or through ToString when no handler is attached. The user picks a value by
 * pressing HandyKey or by double-clicking, which raises EvtSelect. On leaving with typed text that
 * differs from the value's text, EvtBlurrySelect resolves that text to a value, unless the topmost
 * sibling under the pointer is a Cancel button. Every assignment to Value raises EvtValueChange,
 * refreshes Text, and checks that a null value shows empty text and a non-null value shows
 * non-empty text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace TorsaRen.CtlExtend.DataEdit
{
    /// <summary>
    /// 使用键盘选择编辑框保存的值类型 
    /// </summary>
    [DefaultEvent("EvtSelect")]
    public class HandyTextBox : TextBox
    {
        /// <summary>
        /// 暴力键，默认为F4键
        /// </summary>
        public static Keys HandyKey = Keys.F4;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        public HandyTextBox()
        {
            this.BackColor = Color.SkyBlue;
            InitializeComponent();
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private object value;
        public event EventHandler<ValueEventArgs> EvtValueChange;
        public event EventHandler<ValueEventArgs> EvtSelect;
        public event EventHandler<KeyStrEventArgs> EvtBlurrySelect;
        /// <summary>
        /// 获取类型取得KeyStr 返回为 null 则不交战查询
        /// </summary>
        public event EventHandler<KeyStrEventArgs> EvtGetKeyStr;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                // Handlers run after the field is assigned but before Text is refreshed and
                // checked, so they still see the old text, and a failed check below leaves the new
                // value in place.
                if (EvtValueChange != null) EvtValueChange(this, new ValueEventArgs(value));
                this.Text = GetText();
                // For example, if EvtGetKeyStr returns "  " for a non-null value, the trimmed text
                // is "" and the second check throws.
                if (value == null && !string.IsNullOrEmpty(this.Text))
                    throw new Exception("空对象必须显示空串");
                if (value != null && string.IsNullOrEmpty(this.Text))
                    throw new Exception("非空对象不可显示空串");
            }
        }
        private string GetText()
        {            
            if (EvtGetKeyStr == null) return value == null ? "" : value.ToString();
            // The handler receives the current value and fills KeyStr, which is passed through
            // SafeTrim before display.
            KeyStrEventArgs e = new KeyStrEventArgs(value);
            EvtGetKeyStr(this, e);
            return TorsaRen.Extend.ExString.SafeTrim(e.KeyStr);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                // Enter hands focus on with the parent's control collection, so the box must have
                // a Parent when Enter is pressed.
                TorsaRen.Ctl.ExCtls.ToNextTab(this, this.Parent.Controls);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape throws away typed text and shows the text derived from the current Value
                // again.
                this.Text = GetText();
            }
            else if (e.KeyCode == HandyKey)
            {

                if (EvtSelect != null)
                {
                    ValueEventArgs qe = new ValueEventArgs(Value);
                    EvtSelect(this, qe);
                    // A null answer from the handler counts as no choice and leaves Value as it
                    // was, so EvtSelect cannot clear the value.
                    if (qe.Value != null) Value = qe.Value;
                }
            }
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if(EvtSelect!=null){
                ValueEventArgs qe = new ValueEventArgs(Value);
                EvtSelect(this, qe);
                if(qe.Value!=null) Value=qe.Value;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // The trimmed text is what the checks below compare, so text of spaces only counts as
            // empty.
            this.Text = this.Text.Trim();
            // Emptying the box clears a held value.
            if ( Value!=null && string.IsNullOrEmpty(this.Text))
            {
                Value = null;
            }
            else if (!string.IsNullOrEmpty(this.Text) && this.Text != GetText() && EvtBlurrySelect != null)
            {
                Control cb = TorsaRen.Ctl.ExCtls.GetTopBrotherCtlAtPoint(this);
                // Leaving the box by clicking a sibling Cancel button skips the lookup, so the
                // user can cancel without being held here.
                if (cb is Button && (cb as Button).DialogResult == DialogResult.Cancel) return;
                KeyStrEventArgs ce = new KeyStrEventArgs(null);
                ce.KeyStr = this.Text;
                EvtBlurrySelect(this, ce);
                // A found value replaces Value; otherwise a message is shown and focus returns
                // with the text selected for retyping.
                if (ce.Value != null) Value = ce.Value;
                else
                {
                    Extend.ExUI.showInfo("不存在符合条件的数据");
                    this.SelectAll();
                    this.Focus();
                }
            }
        }    
    }
}
