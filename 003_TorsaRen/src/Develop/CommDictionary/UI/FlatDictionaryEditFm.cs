/*
 * Dialog that adds or edits one dictionary node. The caller sets Value (null to add a new node,
 * otherwise the node being edited), sets NodeMng, and may set Config. On load the fields are
 * filled from Value, and OK is enabled only while the key and the name are both non-empty. Edits
 * to the key or the name re-check this, and so does a change of the checkbox's text. On closing
 * with OK, the entered node is checked by NodeMng, and Value holds the result for the caller to
 * read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.CtlExtend;
using TorsaRen.Framework.Config;

namespace TorsaRen.Develop.CommDictionary.UI
{
    public partial class FlatDictionaryEditFm : Form
    {
        public FlatDictionaryEditFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 字典节点
        ///     设置 需要显示的DictionaryNode
        ///     返回 true OK　用户按了确定新建 false　 用户取消
        /// </summary>
        public TorsaRen.Develop.CommDictionary.DictionaryNode Value
        {
            get { return node; }
            set { node = value; }
        }

        private DictionaryNode node;

        /// <summary>
        /// 字典Manage
        /// </summary>
        public IDictionaryNodeMng NodeMng
        {
            get { return nodeMng; }
            set { nodeMng = value; }
        }

        private IDictionaryNodeMng nodeMng;

        public TorsaRen.Framework.Config.IConfig Config
        {
            get { return config; }
            set { config = value; }
        }

        private IConfig config;

        /// <summary>
        /// 设置显示内容
        /// </summary>
        /// <param name="value"></param>
        private void SetValue(DictionaryNode value)
        {
            // Reads the Value property, not the parameter. The only caller, Load, passes Value, so
            // both refer to the same node.
            KeyTb.Text = Value.Key.Trim();
            DescriptionTb.Text = Value.Description;
            IsActiveCb.Checked = Value.IsActive;
        }

        /// <summary>
        /// GetValue 获得值
        /// </summary>
        /// <returns></returns>
        private DictionaryNode GetValue()
        {
            // Builds a new node from the trimmed fields. Id is left unset here, and FormClosing
            // copies it in when an existing node is being edited.
            DictionaryNode p = new DictionaryNode();
            p.Key = KeyTb.Text.Trim();
            p.Description = DescriptionTb.Text.Trim();
            p.IsActive = IsActiveCb.Checked;   
            return p;
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            SetControlEnabled();
        }

        private void FlatDictionaryEditFm_Load(object sender, EventArgs e)
        {
            if (Config != null)
                new FormRem(this, Config);
            if (Value != null)
                SetValue(Value);
            SetControlEnabled();
        }

        /// <summary>
        /// 关闭窗体时
        ///     1、得到输入域的值
        ///     2、判断可否加入或修改如果否会显示相应的信息
        ///     3、取消关闭操作以便让用户修改完善该单元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlatDictionaryEditFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK, such as Cancel or closing the window, leaves Value null
            // for the caller.
            if (DialogResult != DialogResult.OK)
            {
                Value = null;
            }
            else
            {
                DictionaryNode DictionaryNode = GetValue();
                string Msg = "";
                //编辑则保留此条信息的id
                if (Value != null)
                    DictionaryNode.Id = Value.Id;
                // A null Value means the node is new, so CanAdd is asked; otherwise CanUpdate is
                // asked. NodeMng must already be set. Msg is filled by the manager and shown if
                // the check fails.
                if (((Value == null) && NodeMng.CanAdd(DictionaryNode, out Msg)) ||
                    ((Value != null) && NodeMng.CanUpdate(DictionaryNode, out Msg)))
                {
                    Value = DictionaryNode;
                }
                else
                {
                    ExUI.showErrInfo(Msg);
                    // Cancelling the close keeps the dialog open with the user's input, and Value
                    // still holds the node it had before.
                    e.Cancel = true;
                }
            }
        }

        private void SetControlEnabled()
        {
            // Uses the trimmed values. A key of "  " becomes "", which disables OK.
            DictionaryNode DictionaryNode = GetValue();
            OkBtn.Enabled = !string.IsNullOrEmpty(DictionaryNode.Key) &&
                !string.IsNullOrEmpty(DictionaryNode.Description);
        }
    }
}
