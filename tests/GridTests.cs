/*
 * Tests the grid binder, its layout menu, the column-customizing dialog and the pick-list dialogs
 * on real WinForms forms. Dialogs.Answer and Dialogs.Close drive each modal window that a menu
 * click or a Select call opens. The layout test saves to an XML config, then builds a second form
 * on the same config to check what is restored. ColumnCfg serves both as the row type and as the
 * column setting being shown. The last test checks a web service address stored in an INI file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TorsaRen.CtlExtend.SelectForm;
using TorsaRen.Extend;
using TorsaRen.Extend.Net;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.GridBind;
using Xunit;

public class GridTests
{
    /// <summary>
    /// The grid is placed on a shown form so it has a binding context. Add-rows is off, so no blank
    /// row is counted.
    /// </summary>
    static Form NewForm(out DataGridView grid)
    {
        var fm = new Form { Name = "ListFm", Width = 600, Height = 400 };
        grid = new DataGridView { Name = "grid", Dock = DockStyle.Fill, AllowUserToAddRows = false };
        fm.Controls.Add(grid);
        fm.Show();
        return fm;
    }

    static List<ColumnCfg> Rows(params string[] names)
    {
        return names.Select(n => new ColumnCfg { HeaderText = n, DataPropertyName = n, Visible = true, Width = 80 }).ToList();
    }

    internal static string[] Shown(DataGridView grid)
    {
        // Visible headers are listed in display order, which is what the user sees.
        return grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();
    }

    [Fact]
    public void GridShowsDeclaredColumnsAndFollowsTheList()
    {
        DataGridView grid;
        using (Form fm = NewForm(out grid))
        {
            var bind = new ExGridViewBind<ColumnCfg>(grid);
            var counts = new List<int>();
            bind.CountChanged += (s, e) => counts.Add(e.Value);
            var list = Rows("a", "b", "c");
            bind.Binding(list);
            // Only "Visible" and "HeaderText" appear by default, with the titles declared for
            // them.
            Assert.Equal(new[] { "是否显示", "表格的列名" }, Shown(grid));
            Assert.True(grid.Columns["HeaderText"].ReadOnly);
            Assert.Equal(60, grid.Columns["Visible"].Width);
            Assert.Equal(3, bind.Count);

            bind.Position = 1;
            Assert.Same(list[1], bind.Current);
            // A position past the end still leaves the binder at the last row. Setting Current
            // back to the first item makes it top again.
            bind.Position = 10;
            Assert.True(bind.IsEnd);
            Assert.False(bind.IsTop);
            bind.Current = list[0];
            Assert.True(bind.IsTop);

            var d = Rows("d")[0];
            // Adding a single item makes it current.
            bind.Add(d);
            Assert.Same(d, bind.Current);
            bind.Add(Rows("e", "f"));
            Assert.Equal(6, list.Count);
            bind.Remove(d);
            bind.Remove(new List<ColumnCfg> { list[0], list[1] });
            Assert.Equal(new[] { "c", "e", "f" }, list.Select(x => x.HeaderText));

            bind.SelectedObjects = new List<ColumnCfg> { list[2] };
            Assert.Same(list[2], bind.SelectedObjects.Single());
            Assert.True(bind.IsOnlyOneSelect);
            bind.ClearSelection();
            Assert.False(bind.HasSelected);
            // CountChanged fires once per call, not once per item. Binding raises 0 and then 3,
            // the Adds give 4 and 6, and the Removes give 5 and 3.
            Assert.Equal(new[] { 0, 3, 4, 6, 5, 3 }, counts);

            grid.Sort(grid.Columns["HeaderText"], System.ComponentModel.ListSortDirection.Descending);
            // Sorting in the grid reorders the bound list itself, descending by header text.
            Assert.Equal(new[] { "f", "e", "c" }, list.Select(x => x.HeaderText));
        }
    }

    [Fact]
    public void ColumnsOfMissingPropertiesAreRefused()
    {
        DataGridView grid;
        using (Form fm = NewForm(out grid))
        {
            var bind = new ExGridViewBind<ColumnCfg>(grid, new ColumnProperty { PropertyName = "Colour", Title = "颜色" });
            // A declared column for a property ColumnCfg lacks ("Colour") makes Binding throw.
            Assert.Throws<Exception>(() => bind.Binding(Rows("a")));
        }
        Assert.Throws<Exception>(() => new ColumnPropertyMng<ColumnCfg>().GetColumnProperties("Colour"));
        // Titles come back in the order asked for. "Width" has no declared title and shows its own
        // name.
        Assert.Equal(new[] { "Width", "是否显示" }, new ColumnPropertyMng<ColumnCfg>().GetColumnProperties("Width", "Visible").Select(x => x.Title));
        // A bare grid that is unnamed and on no form is refused at construction.
        Assert.Throws<Exception>(() => new ExGridViewBind<ColumnCfg>(new DataGridView()));
    }

    static void Click(DataGridView grid, string text)
    {
        grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
    }

    [Fact]
    public void GridLayoutMenuSavesRestoresCustomizesAndExports()
    {
        IConfig cfg = new ConfigXML(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"), false);
        var props = new ColumnPropertyMng<ColumnCfg>().GetColumnProperties("Visible", "HeaderText", "Width");
        DataGridView grid;
        using (Form fm = NewForm(out grid))
        {
            var bind = new ExGridViewBind<ColumnCfg>(grid, cfg, props);
            bind.Binding(Rows("a", "b"));
            // With a config store given, the grid gets a four-item context menu.
            Assert.Equal(new[] { "定制显示的列", "保存表格当前状态", "恢复默认状态", "导出数据到Excel" },
                grid.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Select(i => i.Text));

            grid.Columns["Width"].Visible = false;
            grid.Columns["HeaderText"].Width = 150;
            grid.Columns["Visible"].Frozen = true;
            // Saving opens a message dialog that must be closed before the click returns.
            Dialogs.Close(() => Click(grid, "保存表格当前状态"));
            var saved = new ColumnCfgMng(cfg.ReadString(ExGridViewBind<ColumnCfg>.cDefGridCustomSection, "ColumnCfg_grid_grid_ListFm"));
            Assert.Equal(new[] { "Visible", "HeaderText", "Width" }, saved.Select(c => c.DataPropertyName));
            Assert.Equal(new[] { true, true, false }, saved.Select(c => c.Visible));
            // The saved layout keeps column order, visibility and one frozen leading column.
            Assert.Equal(1, saved.Frozen);
            // The clone is separate: removing from it leaves saved with three columns, and it
            // keeps Frozen.
            ColumnCfgMng copy = saved.Clone();
            copy.RemoveAt(0);
            Assert.Equal(new[] { "Visible", "HeaderText", "Width" }, saved.Select(c => c.DataPropertyName));
            Assert.Equal(1, copy.Frozen);

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            // The save dialog's file name box is the plain, empty ComboBox. The answer types the
            // path there and presses Save.
            Dialogs.Answer(() => Assert.Throws<ArgumentException>(() => Click(grid, "导出数据到Excel")), f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = file;
                Dialogs.Click(f, "Save");
            });
            // The export is tab-separated: the header row holds only shown columns, then one line
            // per row.
            Assert.Equal(new[] { "是否显示\t表格的列名", "True\ta", "True\tb" }, File.ReadAllLines(file));
        }
        // A new form on the same config restores the saved widths and freezing at Binding.
        using (Form fm = NewForm(out grid))
        {
            var bind = new ExGridViewBind<ColumnCfg>(grid, cfg, props);
            bind.Binding(Rows("a", "b"));
            Assert.Equal(new[] { "是否显示", "表格的列名" }, Shown(grid));
            Assert.Equal(150, grid.Columns["HeaderText"].Width);
            Assert.True(grid.Columns["Visible"].Frozen);

            // The answer edits the dialog's Value and returns OK. The grid then shows Width and
            // hides Visible.
            Dialogs.Answer(() => Click(grid, "定制显示的列"), f =>
            {
                var custom = (ColumnCustomFm)f;
                var shown = Dialogs.Find<DataGridView>(f, "Grid");
                Assert.Equal(new[] { "是否显示", "表格的列名" }, Shown(shown));
                Assert.True(shown.Columns["HeaderText"].ReadOnly);
                ColumnCfgMng v = custom.Value;
                v.Single(c => c.DataPropertyName == "Width").Visible = true;
                v.Single(c => c.DataPropertyName == "Visible").Visible = false;
                custom.Value = v;
                custom.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new[] { "表格的列名", "Width" }, Shown(grid));

            // Restore shows all three columns again, unfreezes, and sets the saved entry to "".
            Dialogs.Close(() => Click(grid, "恢复默认状态"));
            Assert.Equal(new[] { "是否显示", "表格的列名", "Width" }, Shown(grid));
            Assert.False(grid.Columns["Visible"].Frozen);
            Assert.Equal("", cfg.ReadString(ExGridViewBind<ColumnCfg>.cDefGridCustomSection, "ColumnCfg_grid_grid_ListFm"));
        }
    }

    [Fact]
    public void PickListDialogsGiveBackTheChoice()
    {
        var values = new List<string> { "北京", "上海", "广州" };
        string picked = null;
        // "上海" is passed as the starting choice, so pressing OK alone returns it.
        Dialogs.Answer(() => picked = SelectForm.SelectSingleString("城市", "名称", values, null, "上海"), f => Dialogs.Click(f, "确定"));
        Assert.Equal("上海", picked);
        Dialogs.Close(() => picked = SelectForm.SelectSingleString(values));
        // Closing the dialog without OK returns null.
        Assert.Null(picked);

        var rows = Rows("a", "b", "c");
        ColumnCfg one = null;
        Dialogs.Answer(() => one = SelectForm.SelectSingle("选列", rows, null, rows[0]), f =>
        {
            var g = Dialogs.Find<DataGridView>(f, "Grid");
            // Moving the current cell to row 2 changes the choice to the third item.
            g.CurrentCell = g.Rows[2].Cells[0];
            Dialogs.Click(f, "确定");
        });
        Assert.Same(rows[2], one);

        IList<ColumnCfg> many = null;
        // The two items given as the starting choice stay selected through OK.
        Dialogs.Answer(() => many = SelectForm.SelectMulti("选列", rows, null, new List<ColumnCfg> { rows[0], rows[2] }), f => Dialogs.Click(f, "确定"));
        Assert.Equal(new[] { rows[0], rows[2] }, many);
        Dialogs.Answer(() => many = SelectForm.SelectMulti(rows), f =>
        {
            // OnKeyDown is protected, so Ctrl+A is sent through reflection to select every row.
            f.GetType().GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(f, new object[] { new KeyEventArgs(Keys.A | Keys.Control) });
            Dialogs.Click(f, "确定");
        });
        Assert.Equal(rows, many);
        Dialogs.Close(() => many = SelectForm.SelectMulti(rows));
        // Closing without OK returns null here as well.
        Assert.Null(many);
    }

    [Fact]
    public void WebServiceAddressIsKeptInTheIniFile()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
        var ws = new WebServiceUrlConfig_Ini(file, "Main", "http://localhost/Svc.asmx");
        Assert.Equal("http://localhost/Svc.asmx", ws.Url);
        // The constructor writes the default address under its key when the file has none.
        Assert.Contains("Main=http://localhost/Svc.asmx", File.ReadAllText(file));
        ws.Url = "http://127.0.0.1:8080/Svc.asmx";
        // A later instance reads the stored address over its own default. An unknown key falls
        // back to the default.
        Assert.Equal("http://127.0.0.1:8080/Svc.asmx", new WebServiceUrlConfig_Ini(file, "Main", "http://other/").Url);
        Assert.Equal("http://other/", new WebServiceUrlConfig_Ini(file, "Backup", "http://other/").Url);
    }
}
