/*
 * Binds a list of T to a DataGridView on a form and manages the grid's columns from a list of
 * ColumnProperty. The constructor only stores the grid, config and column properties and finds the
 * form. Init, which must run once, binds an empty list, applies the column properties and, when a
 * config exists, restores a saved layout and adds the context menu. The layout travels as a
 * ColumnCfgMng: GetColumnCfgMng reads it from the grid, SetDisplayCfg applies it, and config
 * stores it under a key built from the type and control names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaRen;
using TorsaRen.Ctl;
using TorsaRen.Extend;
using TorsaRen.Extend.Extend;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.GridBind;
using System.Collections;
using System.Runtime.InteropServices;

namespace TorsaRen.Framework.GridBind
{
    /// <summary>
    /// 数据的绑定，使用约定：实体属性类型必须事先由程序员设定；
    /// 另外数据的DataSource属性直接设置时，绑定清理工作需要自己重行设置；
    /// </summary>
    /// <typeparam name="T">实体类</typeparam>
    public partial class ExGridViewBind<T> : IGridViewBind<T> where T : class
    {
        /// <summary>
        /// This section name is used when cfgSection is empty after trimming.
        /// </summary>
        public const string cDefGridCustomSection = "GridCustomCfg";
        /// <summary>
        /// These texts label the menu items and also let InitPupMenu recognise items already added.
        /// </summary>
        private const string cSaveText = "保存表格当前状态";
        private const string cCustomClmText = "定制显示的列";
        private const string cClearText = "恢复默认状态";
        private const string cExportToExcelText = "导出数据到Excel";

        protected Form form;
        protected DataGridView grid;
        /// <summary>
        /// This is the list wrapper bound to the grid. It is null until Init and is replaced by
        /// each Binding with a new list.
        /// </summary>
        internal ExBindingList<T> BindingList;
        protected string cfgSection;
        protected bool allowCustom;
        protected bool Inited;
        protected IConfig config;
        protected IList<ColumnProperty> columnProperties;
        private string gridKey;
        /// <summary>
        /// This delegate backs the CountChanged event.
        /// </summary>
        protected EventHandler<TorsaRen.Extend.EventArgs<Int32>> countChanged;

        public ExGridViewBind(DataGridView grid)
            : this(grid, null, new ColumnPropertyMng<T>().GetColumnProperties())
        {
        }

        /// <summary>
        /// 绑定以后 Count无效果
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="ColumnProperties"></param>
        public ExGridViewBind(DataGridView grid, params ColumnProperty[] ColumnProperties)
            : this(grid, null, new Extend.Collections.ArrayToGIList<ColumnProperty>(ColumnProperties))
        {
        }

        public ExGridViewBind(DataGridView grid, IList<ColumnProperty> ColumnProperties)
            : this(grid, null, ColumnProperties)
        {
        }

        public ExGridViewBind(DataGridView grid, IConfig config)
            : this(grid, config, new ColumnPropertyMng<T>().GetColumnProperties())
        { }

        /// <summary>
        /// 通过这个方法可以决绝实体类太多了，一个个写比较麻烦的问题
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="config"></param>
        /// <param name="properties">要初始化哪些属性</param>
        public ExGridViewBind(DataGridView grid, IConfig config, params string[] properties)
            : this(grid, config, new ColumnPropertyMng<T>().GetColumnProperties(properties))
        { }

        /// <summary>
        /// 绑定以后 Count无效果
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="config"></param>
        /// <param name="ColumnProperties"></param>
        public ExGridViewBind(DataGridView grid, IConfig config, params ColumnProperty[] ColumnProperties)
            : this(grid, config, new Extend.Collections.ArrayToGIList<ColumnProperty>(ColumnProperties))
        { }


        /// <summary>
        /// The grid must sit on a form, because positions and refreshes use that form's
        /// BindingContext.
        /// </summary>
        public ExGridViewBind(DataGridView grid, IConfig config, IList<ColumnProperty> ColumnProperties)
        {
            this.grid = grid;
            Config = config;
            this.ColumnProperties = ColumnProperties;

            form = ExCtls.GetControlParentForm(grid);

            if (form == null)
                throw new Exception("只有Form上的grid才能被管理");

        }
        public IConfig Config
        {
            get { return config; }
            // The config can be set once: a constructor that passes null leaves it open for one
            // later assignment, and a second assignment throws.
            set
            {
                if (config == null)
                    config = value;
                else
                    throw new Exception("不允许重设Config");
            }
        }
        public IList<ColumnProperty> ColumnProperties
        {
            // Both the getter and the setter go through GetCopy instead of handing out or storing
            // the list passed in.
            get { return columnProperties.GetCopy(); }
            private set { columnProperties = value.GetCopy(); }
        }

        /// <summary>
        /// 需要在列首先添加进ColumnProperties；在调用
        /// </summary>
        public void Init()
        {

            // A second call throws, so a caller that is unsure whether Init has run should use
            // Binding, which checks Inited.
            if (Inited)
                throw new Exception("初始化方法Init不可以重复调用");
            Inited = true;

            // Layout customisation, saving and the context menu are on only when a config was
            // given.
            this.allowCustom = config != null;//配置不空可以定制

            if (allowCustom)
            {
                this.cfgSection = cfgSection.SafeTrim();
                if (string.IsNullOrEmpty(this.cfgSection))
                    this.cfgSection = cDefGridCustomSection;
            }

            //绑定清理事件（DataSource属性要直接设置的话需要先调用ClearBinding方法清除绑定）
            grid.DataError += new DataGridViewDataErrorEventHandler(this.GridDataError);
            //绑定BindingList， 
            BindingList = new ExBindingList<T>();
            // The grid is bound before InitColumns because the columns to configure are the ones
            // the grid generates for this list.
            grid.DataSource = BindingList;

            //调用时能初始化成功
            InitColumns();
            if (allowCustom)
            {
                // The saved layout is read before the menu is added and is applied at the end.
                ColumnCfgMng cfg = new ColumnCfgMng(config.ReadString(cfgSection, GetGridKey()));


                grid.AllowUserToResizeColumns = true;//宽度可以修改
                // Automatic sizing is turned off so that saved widths are kept.
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;//宽度自动调节
                //增加菜单
                InitPupMenu();

                //定义的列更多？
                if (cfg.Count == 0)
                    cfg = GetColumnCfgMng();

                SetDisplayCfg(cfg);
            }
        }

        /// <summary>
        /// 返回以实体名开头的表格名
        /// </summary>
        /// <returns></returns>
        protected String GetGridKey()
        {
            // The key is built once and cached.
            if (string.IsNullOrEmpty(gridKey))
            {
                //保证同一个实体，如过在多个父空件中的表格能区分
                this.gridKey = typeof(T).Name + "_" + grid.Name;
                // The key holds the type name, then the grid's name, then the names of the grid
                // and of each parent up to the top. This keeps the same entity in different
                // containers under separate keys.
                Control c = grid;

                do
                {
                    gridKey += "_" + c.Name;
                    c = c.Parent;
                }
                while (c != null);

                if (gridKey.Length > 50) //表格名字太长欧
                    gridKey = (gridKey.GetHashCode().ToString() + gridKey).Substring(0, 50);
            }
            return gridKey;
        }

        private void InitColumns()
        {
            // With no column properties, the grid's columns are left as they are.
            if (columnProperties != null && columnProperties.Count != 0)
            {
                //移出数据列中 未表明属性的数据
                for (int iClm = grid.Columns.Count - 1; iClm >= 0; iClm--)
                    if (string.IsNullOrEmpty(grid.Columns[iClm].DataPropertyName))
                        grid.Columns.RemoveAt(iClm);

                foreach (DataGridViewColumn clm in grid.Columns)
                {
                    // All columns are hidden first; only those named in columnProperties are shown
                    // again below.
                    clm.Visible = false;//绑定设置属性前不显示
                }

                for (Int32 iProp = 0; iProp < columnProperties.Count; iProp++)
                {
                    ColumnProperty prop = columnProperties[iProp];
                    // The lookup is by column Name, and a missing column throws with the names of
                    // all columns to help find a mismatch.
                    DataGridViewColumn clm = grid.Columns[prop.PropertyName];

                    if (clm == null)
                    {
                        throw new Exception("列：" + prop.PropertyName + "(" + prop.Title + ") 未发现，所有列：" + GetColumnsText());
                    }

                    clm.HeaderText = prop.Title;
                    // The result is ORed, so a column already read-only stays so even if the
                    // property does not ask for it.
                    clm.ReadOnly = clm.ReadOnly || prop.ReadOnly;

                    // A width of 0 or less keeps the grid's own sizing.
                    if (prop.Width > 0)
                    {
                        clm.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        clm.Width = prop.Width;
                    }
                    if (!string.IsNullOrEmpty(prop.FormatString))
                        clm.DefaultCellStyle.Format = prop.FormatString;

                    // Any other alignment value leaves the column's alignment unchanged.
                    switch (prop.Alignment)
                    {
                        case eAlignment.Left:
                            clm.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            break;
                        case eAlignment.Middle:
                            clm.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            break;
                        case eAlignment.Right:
                            clm.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                    }
                    clm.Visible = true;//显示

                    // The display order follows the order of columnProperties.
                    clm.DisplayIndex = iProp;//保证显示顺序
                    clm.SortMode = DataGridViewColumnSortMode.Automatic;
                }
            }
        }


        /// <summary>
        /// 如果未发现，则返回Null
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public DataGridViewColumn GetColumn(String propertyName)
        {
            // This matches on DataPropertyName, whereas InitColumns looks columns up by Name.
            foreach (DataGridViewColumn clm in grid.Columns)
            {
                if (clm.DataPropertyName == propertyName)
                    return clm;
            }
            return null;
        }

        void SetDisplayCfg(ColumnCfgMng columnCfgMng)
        {
            // An empty or null layout only puts the declared columns back in declaration order.
            if (columnCfgMng == null || columnCfgMng.Count == 0)
            {
                if (columnProperties != null && columnProperties.Count > 0)
                    for (Int32 i = 0; i < columnProperties.Count; i++)
                    {
                        grid.Columns[columnProperties[i].PropertyName].DisplayIndex = i;
                    }
            }
            else
            {
                Dictionary<String, DataGridViewColumn> dicColumns = new Dictionary<string, DataGridViewColumn>();
                foreach (DataGridViewColumn columns in grid.Columns)
                {
                    // Dictionary.Add throws on a repeated key, so each column's DataPropertyName
                    // must be distinct.
                    dicColumns.Add(columns.DataPropertyName, columns);

                }

                int index = 0;
                int frozen = columnCfgMng.Frozen;
                int FrozenWidth = 0;
                foreach (ColumnCfg clmCfg in columnCfgMng)
                {
                    DataGridViewColumn col;
                    // Saved entries with no matching column are skipped and do not take a display
                    // index.
                    if (dicColumns.TryGetValue(clmCfg.DataPropertyName, out col))
                    {
                        col.Visible = clmCfg.Visible;
                        col.Width = clmCfg.Width;
                        col.DisplayIndex = index++;
                        // The first Frozen matched entries are frozen. With Frozen 2, only the
                        // first two columns found are frozen.
                        col.Frozen = frozen-- > 0;

                        if (col.Frozen)
                            FrozenWidth += col.Width;
                    }
                }

                // Frozen columns are shrunk in proportion to fit 70% of the grid. With a width of
                // 1000 and frozen widths of 500 and 400, the factor is 700/900, giving 388 and
                // 311; no width goes below 10.
                if (FrozenWidth > grid.Width * 0.7)
                {
                    double factor = grid.Width * 0.7 / FrozenWidth;
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.Frozen)
                        {
                            int width = (int)(col.Width * factor);
                            col.Width = width > 10 ? width : 10;
                        }
                    }
                }
            }
        }

        protected ColumnCfgMng GetColumnCfgMng()
        {   //列信息追加进去，如果为定义属性则非加
            ColumnCfgMng mng = new ColumnCfgMng();
            IList<DataGridViewColumn> clmList = new List<DataGridViewColumn>();

            foreach (DataGridViewColumn clm in grid.Columns)
            {
                // With no column properties every column is saved; otherwise only the declared
                // ones are.
                if (columnProperties == null || columnProperties.Count == 0)
                    clmList.Add(clm);
                else
                {
                    foreach (ColumnProperty pro in columnProperties)
                    {
                        if (pro.PropertyName == clm.DataPropertyName)
                        {
                            clmList.Add(clm);
                            break;
                        }
                    }
                }
            }

            // Entries are stored in display order, because the saved layout keeps no index and
            // SetDisplayCfg assigns indices in entry order.
            clmList.Sort(CompDispIdx); //要列创建顺序存储，否则再解析中无法知道顺序

            int frozen = 0;
            foreach (DataGridViewColumn clm in clmList)
            {
                ColumnCfg cfg = new ColumnCfg();

                cfg.Visible = clm.Visible;
                // Only the number of frozen columns is kept; SetDisplayCfg freezes that many
                // leading entries.
                if (clm.Frozen)
                    frozen++;

                cfg.Width = (short)clm.Width;
                cfg.DataPropertyName = clm.DataPropertyName;
                cfg.HeaderText = clm.HeaderText;

                mng.Add(cfg);
            }
            mng.Frozen = (short)frozen;

            return mng;
        }

        private int CompDispIdx(DataGridViewColumn x, DataGridViewColumn y)
        {
            return x.DisplayIndex - y.DisplayIndex;
        }

        /// <summary>
        /// 调试时绑定源补清楚
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // An IndexOutOfRangeException raised from CurrencyManager's indexer usually means the
            // bound list was changed without Refresh, so the user is told to use Add, Remove or
            // Refresh.
            if (e.Exception is IndexOutOfRangeException)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(e.Exception);
                for (Int32 i = 0; i < st.FrameCount; i++)
                {
                    System.Reflection.MethodBase mb = st.GetFrame(i).GetMethod();
                    Type t = mb.DeclaringType;
                    if (t == typeof(System.Windows.Forms.CurrencyManager) && mb.Name == "get_Item")
                    {
                        ExUI.showInfo("Binding(dataSource)后直接操作了dataSource; 建议使用" + GetType().Name + ".Add()/Remove(); 如果直接操作dataSource，操作后一定要立即执行" + GetType().Name + ".Refresh()");
                    }
                }
            }
            // Any other error, such as a value the column cannot take, is shown to the user, since
            // this handler keeps the grid from showing it.
            else
                ExUI.showErrInfo(e.Exception.Message);
        }

        private String GetColumnsText()
        {
            String s = null;
            foreach (DataGridViewColumn c in grid.Columns)
            {
                // The column names are joined with "/", as in "Name/Age"; the result is null when
                // the grid has no columns.
                s = (string.IsNullOrEmpty(s) ? "" : s + "/") + c.Name;
            }
            return s;
        }
    }
}
