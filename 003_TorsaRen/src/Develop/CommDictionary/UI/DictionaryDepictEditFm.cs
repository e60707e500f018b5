/*
 * The caller sets Value (null to add), DictionaryMng and optionally Config, then shows the dialog.
 * Load fills the combo boxes and shows the old values. On an OK close, FormClosing builds a new
 * DictionaryDepict from the controls and checks it with DictionaryMng. It then either keeps the
 * dialog open with the error or stores the new object in Value.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.Collections;
using TorsaRen.CtlExtend;
using TorsaRen.Framework.Config;

namespace TorsaRen.Develop.CommDictionary.UI
{
    public partial class DictionaryDepictEditFm : Form
    {
        public DictionaryDepictEditFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 字典描述
        ///     设置 需要编辑的DictionaryDepict，null为新增
        ///     返回 按确定时为界面上的字典描述，取消时为null
        /// </summary>
        public DictionaryDepict Value
        {
            get { return depict; }
            set { depict = value; }
        }

        private DictionaryDepict depict;

        /// <summary>
        /// 字典Manage
        /// </summary>
        public IDictionaryMng DictionaryMng
        {
            get { return mng; }
            set { mng = value; }
        }

        private IDictionaryMng mng;

        public IConfig Config
        {
            get { return config; }
            set { config = value; }
        }

        private IConfig config;

        /// <summary>
        /// DictionaryMng must be set before the form loads: it decides which natures are offered
        /// and supplies the module list, which may be null.
        /// </summary>
        private void DictionaryDepictEditFm_Load(object sender, EventArgs e)
        {
            if (Config != null)
                new FormRem(this, Config);
            // A non-developer may define only user dictionaries.
            foreach (eDictNature n in new eDictNature[] { eDictNature.Fixed, eDictNature.System, eDictNature.User })
                if (DictionaryMng.IsDeveloper || n == eDictNature.User)
                    NatureCb.Items.Add(new KeyValue<eDictNature>(n, DictionaryDepict.cDictNatureStr[(int)n]));
            // Structure items are KeyValue pairs like the nature items; their text comes from
            // arrays indexed by the enum's integer value.
            foreach (eDictStructure s in new eDictStructure[] { eDictStructure.Small, eDictStructure.Abundance, eDictStructure.Tree })
                StructureCb.Items.Add(new KeyValue<eDictStructure>(s, DictionaryDepict.cDictStructureStr[(int)s]));
            if (DictionaryMng.ModuleList != null)
                foreach (string m in DictionaryMng.ModuleList)
                    ModuleCb.Items.Add(m);

            if (Value == null)
            {
                Text = "新增字典";
                // A non-developer is offered only the User nature, so it is preselected; a
                // developer has to choose.
                if (NatureCb.Items.Count == 1) NatureCb.SelectedIndex = 0;
            }
            else
            {
                Text = "编辑 -- " + Value.KindDescription;
                SetValue(Value);
            }
            SetControlEnabled();
        }

        /// <summary>
        /// Selects the item whose key equals key; if none matches, the selection is left as it was.
        /// </summary>
        private static void SelectKey<T>(ComboBox cb, T key)
        {
            foreach (object o in cb.Items)
                if (((KeyValue<T>)o).Key.Equals(key))
                    cb.SelectedItem = o;
        }

        private static T SelectedKey<T>(ComboBox cb)
        {
            // With nothing selected, default(T) is returned, which for an enum is its member
            // valued 0.
            return cb.SelectedItem == null ? default(T) : ((KeyValue<T>)cb.SelectedItem).Key;
        }

        /// <summary>
        /// 设置显示内容
        /// </summary>
        private void SetValue(DictionaryDepict value)
        {
            SelectKey(NatureCb, value.Nature);
            SelectKey(StructureCb, value.Structure);
            ModuleCb.SelectedItem = value.Module;
            KindTb.Text = value.Kind;
            KindDescriptionTb.Text = value.KindDescription;
            AllowBufferCb.Checked = value.AllowBuffer;
        }

        /// <summary>
        /// GetValue 获得值，编辑时保留原来的Id和版本
        /// </summary>
        private DictionaryDepict GetValue()
        {
            DictionaryDepict d = new DictionaryDepict();
            d.Nature = SelectedKey<eDictNature>(NatureCb);
            // Only user dictionaries take a module.
            if (d.Nature == eDictNature.User)
                d.Module = ModuleCb.SelectedItem as string;
            d.Structure = SelectedKey<eDictStructure>(StructureCb);
            d.Kind = KindTb.Text.Trim();
            d.KindDescription = KindDescriptionTb.Text.Trim();
            d.AllowBuffer = AllowBufferCb.Checked;
            // Keeping the edited record's Id and Verson makes the new object stand for the same
            // record when CanUpdate checks it.
            if (Value != null)
            {
                d.Id = Value.Id;
                d.Verson = Value.Verson;
            }
            return d;
        }

        private void NatureCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControlEnabled();
        }

        private void SetControlEnabled()
        {
            ModuleCb.Enabled = SelectedKey<eDictNature>(NatureCb) == eDictNature.User;
            // A nature other than User clears the module so no stale choice shows; GetValue
            // ignores the module in that case anyway.
            if (!ModuleCb.Enabled) ModuleCb.SelectedIndex = -1;
        }

        /// <summary>
        /// 关闭窗体时，按确定则检查可否加入或修改，否则显示信息并取消关闭
        /// </summary>
        private void DictionaryDepictEditFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than OK, including the title-bar close, discards the edit by setting
            // Value to null.
            if (DialogResult != DialogResult.OK)
            {
                Value = null;
                return;
            }
            DictionaryDepict d = GetValue();
            string Msg = "";
            // Value still holds the original here: null means a new description and calls CanAdd,
            // otherwise CanUpdate.
            if (((Value == null) && DictionaryMng.CanAdd(d, out Msg)) ||
                ((Value != null) && DictionaryMng.CanUpdate(d, out Msg)))
            {
                Value = d;
            }
            else
            {
                ExUI.showErrInfo(Msg);
                // Cancelling the close keeps the dialog open with the user's input so it can be
                // corrected.
                e.Cancel = true;
            }
        }
    }
}
