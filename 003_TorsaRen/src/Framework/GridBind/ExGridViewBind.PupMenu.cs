/*
 * Adds the grid's context-menu items for customising, saving and resetting the column layout and
 * for exporting to Excel. Handlers read and write layouts through GetColumnCfgMng and
 * SetDisplayCfg and store them in config under cfgSection and GetGridKey. The menu is only set up
 * from Init when a config is present.
 */
using System;
using System.Windows.Forms;
using TorsaRen;
using TorsaRen.Extend;

namespace TorsaRen.Framework.GridBind
{
    public partial class ExGridViewBind<T>
    {
        private void InitPupMenu()
        {
            ContextMenuStrip contextMs;
            ToolStripMenuItem customClm, save, clear, exportToExcel;

            if (grid.ContextMenuStrip != null)
            {
                contextMs = grid.ContextMenuStrip;

                // Existing items are matched by their text. When all four texts are already
                // present the menu is left alone, so calling this again adds no duplicates.
                Int32 cntDefAdd = 0;
                foreach (ToolStripItem item in contextMs.Items)
                {
                    if (item.Text == cSaveText || item.Text == cCustomClmText || item.Text == cClearText || item.Text == cExportToExcelText)
                        cntDefAdd++;
                }

                if (cntDefAdd >= 4)
                    return;
                // The separator keeps the added items apart from the menu's own items.
                contextMs.Items.Add(new ToolStripSeparator());
            }
            else
            {
                contextMs = new ContextMenuStrip();
                grid.ContextMenuStrip = contextMs;
            }
            customClm = new ToolStripMenuItem();
            save = new ToolStripMenuItem();
            ToolStripSeparator Separator2 = new ToolStripSeparator();
            clear = new ToolStripMenuItem();
            ToolStripSeparator Separator3 = new ToolStripSeparator();
            exportToExcel = new ToolStripMenuItem();

            contextMs.Items.Add(customClm);
            contextMs.Items.Add(Separator2);
            contextMs.Items.Add(save);
            contextMs.Items.Add(clear);
            contextMs.Items.Add(Separator3);
            contextMs.Items.Add(exportToExcel);

            save.Text = cSaveText;
            save.Click += new EventHandler(gmSave_Click);

            customClm.Text = cCustomClmText;
            customClm.Click += new System.EventHandler(gmCustomClm_Click);

            clear.Text = cClearText;
            clear.Click += new EventHandler(gmClear_Click);

            exportToExcel.Text = cExportToExcelText;
            exportToExcel.Click += new EventHandler(gmExportToExcel_Click);

        }

        private void gmCustomClm_Click(object sender, EventArgs e)
        {
            ColumnCustomFm frm = new ColumnCustomFm();
            // The dialog edits a copy of the current layout, and the layout is applied only on OK.
            frm.Value = GetColumnCfgMng();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                SetDisplayCfg(frm.Value);
            }
            frm.Dispose();
        }

        private void gmSave_Click(object sender, EventArgs e)
        {
            ColumnCfgMng cfg = GetColumnCfgMng();
            // WriteString's result decides whether success or failure is reported.
            ExUI.showInfo("表格状态保存" + (config.WriteString(cfgSection, GetGridKey(), cfg.ValueStr) ? "成功" : "失败"));
        }

        private void gmClear_Click(object sender, EventArgs e)
        {
            // An empty stored layout replaces the saved one.
            config.WriteString(cfgSection, GetGridKey(), "");
            // Setting the DataSource to null and back rebuilds the grid's columns, and InitColumns
            // then applies the declared titles, widths and order again.
            object backup = grid.DataSource;
            grid.DataSource = null;
            grid.DataSource = backup;

            InitColumns();
            ExUI.showInfo("已恢复表格状态为默认状态");
        }

        private void gmExportToExcel_Click(object sender, EventArgs e)
        {
            string fileName = ExIO.GetFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", "", "");
            // An empty file name from the dialog means nothing is exported.
            if (!string.IsNullOrEmpty(fileName))
            {
                EvteNia.ToExcel.ArrayToExcel(TorsaRen.DB.ExGridView.ToStringArray(grid), fileName);
                ExUI.showInfo("成功另存数据到：" + fileName);
            }
        }
    }

}
