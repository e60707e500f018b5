/*
 * Drives the data-dictionary windows and the survey-attribute dialogs the way a user would,
 * through Dialogs helpers that click buttons and answer, in turn, the windows each click opens.
 * Each dictionary test builds a fresh database holding the category and entry tables. It wraps
 * that database in a manager that supplies the module list and a per-category entry manager, then
 * checks both the grid and the stored rows after each action. A developer manager and a user
 * manager over one database show which categories each role may see, edit or add. The survey tests
 * check that the item dialog hands back an edited copy, and that the answer control converts
 * between its boxes and a list of values.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using TorsaRen.Develop.CommAttribute;
using TorsaRen.Develop.CommDictionary;
using TorsaRen.Develop.CommDictionary.UI;
using TorsaRen.Framework.ORM;
using Xunit;

public class ModuleTests
{
    /// <summary>The caller's part of the dictionary manager: its modules and node managers.</summary>
    class AppDictionaryMng : DictionaryMng
    {
        /// <summary>
        /// Kept so that each category's entry manager works on the same database as the categories.
        /// </summary>
        DbConnection conn;
        /// <summary>
        /// The flag goes straight to the base. The tests build one manager of each kind over one
        /// database to compare what each role may do.
        /// </summary>
        public AppDictionaryMng(DbConnection conn, bool isDeveloper) : base(new DictionaryDAC(conn), isDeveloper) { this.conn = conn; }
        /// <summary>
        /// These two names are the choices the window's module box offers; FillDepict selects from
        /// them by their text.
        /// </summary>
        public override IList<string> ModuleList { get { return new[] { "订单", "客户" }; } }
        protected override IDictionaryNodeMng CreateNodeMng(DictionaryDepict depict)
        {
            // Builds a new entry manager over the kept connection, bound to the given category.
            return new DictionaryNodeMng(new DictionaryNodeDAC(conn), depict);
        }
    }

    static DbConnection NewDictionaryDb()
    {
        // Reuses the ORM tests' temporary-file database, then creates the category table and the
        // entry table.
        DbConnection db = OrmTests.NewDb();
        new OrmPlanar<DictionaryDepict>(db).TryCreateTable();
        new OrmPlanar<DictionaryNode>(db).TryCreateTable();
        return db;
    }

    static DictionaryDepict Depict(eDictNature nature, string kind, string name, string module = null)
    {
        // Every category made here uses the small, drop-down structure, matching what FillDepict
        // picks in the dialog.
        return new DictionaryDepict { Nature = nature, Kind = kind, KindDescription = name, Module = module, Structure = eDictStructure.Small };
    }

    static void Select(ComboBox cb, string text)
    {
        // Single throws if the text is absent or appears twice, so a wrong option fails the test
        // at once.
        cb.SelectedItem = cb.Items.Cast<object>().Single(o => o.ToString() == text);
    }

    static Action<Form> FillDepict(string nature, string module, string kind, string name)
    {
        // Returns an answer instead of acting at once, so Dialogs.Answer can apply it to the
        // dialog the click opens. When module is null, the module box is left as the dialog set
        // it.
        return f =>
        {
            Select(Dialogs.Find<ComboBox>(f, "NatureCb"), nature);
            if (module != null) Select(Dialogs.Find<ComboBox>(f, "ModuleCb"), module);
            Select(Dialogs.Find<ComboBox>(f, "StructureCb"), "少量数据，下拉选择");
            Dialogs.Find<TextBox>(f, "KindTb").Text = kind;
            Dialogs.Find<TextBox>(f, "KindDescriptionTb").Text = name;
            Dialogs.Click(f, "确定");
        };
    }

    static void SelectRow(Form fm, int row)
    {
        var grid = Dialogs.Find<DataGridView>(fm, "grid");
        // Setting CurrentCell selects the row. WinForms refuses an invisible cell, hence the first
        // visible one.
        grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
    }

    static bool Enabled(Form fm, string text)
    {
        // Single requires exactly one toolbar, with exactly one item of that text.
        return fm.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text).Enabled;
    }

    [Fact]
    public void DictionaryWindowForDevelopers()
    {
        DbConnection db = NewDictionaryDb();
        var mng = new AppDictionaryMng(db, true);
        using (var fm = new DictionaryMainFm { DepictMng = mng })
        {
            fm.Show();
            // A developer manager marks the window title with a developer suffix. The expected
            // list gives the grid's visible column headers in order.
            Assert.EndsWith("--开发人员", fm.Text);
            Assert.Equal(new[] { "字典性质", "功能模块", "类别名称", "类别标识", "数据结构", "允许缓冲", "版本" },
                GridTests.Shown(Dialogs.Find<DataGridView>(fm, "grid")));
            // A fixed category is saved without choosing a module.
            Dialogs.Answer(() => Dialogs.Click(fm, "新增"), FillDepict("系统内置的，用户不可维护值", null, "Color", "颜色"));
            Assert.Equal("颜色", mng.GetCollect().Single().KindDescription);
            Assert.Equal(eDictNature.Fixed, mng.GetCollect().Single().Nature);

            string error = null;
            // Reusing the kind "Color" is refused. The error box is read and closed, then the
            // still-open edit dialog is cancelled, so nothing more is stored.
            Dialogs.Answer(() => Dialogs.Click(fm, "新增"), FillDepict("用户自定义的", "订单", "Color", "别的"),
                box => { error = box.Text; box.Close(); },
                f => Dialogs.Click(f, "取消"));
            Assert.Equal("错误", error);
            Assert.Single(mng.GetCollect());

            SelectRow(fm, 0);
            // Developers may edit, delete and maintain even a fixed category.
            Assert.True(Enabled(fm, "编辑") && Enabled(fm, "删除") && Enabled(fm, "维护字典内容"));
            Dialogs.Answer(() => Dialogs.Click(fm, "编辑"), f =>
            {
                Dialogs.Find<TextBox>(f, "KindDescriptionTb").Text = "颜色表";
                Dialogs.Click(f, "确定");
            });
            Assert.Equal("颜色表", mng.GetCollect().Single().KindDescription);
            // The grid is rebound after the edit, so its row object carries the new name.
            Assert.Contains(Dialogs.Find<DataGridView>(fm, "grid").Rows.Cast<DataGridViewRow>(), r => ((DictionaryDepict)r.DataBoundItem).KindDescription == "颜色表");

            // Deleting asks for confirmation. Answering Yes removes the category from both the
            // store and the grid.
            Dialogs.Answer(() => Dialogs.Click(fm, "删除"), box => Dialogs.Click(box, "Yes"));
            Assert.Empty(mng.GetCollect());
            Assert.Equal(0, Dialogs.Find<DataGridView>(fm, "grid").Rows.Count);
        }
    }

    [Fact]
    public void DictionaryWindowForUsersFollowsTheNatureRules()
    {
        DbConnection db = NewDictionaryDb();
        var dev = new AppDictionaryMng(db, true);
        // All three are added through the developer manager, because the user manager refuses a
        // system category, as checked below.
        dev.Add(Depict(eDictNature.Fixed, "F", "固定"));
        dev.Add(Depict(eDictNature.System, "S", "系统"));
        dev.Add(Depict(eDictNature.User, "U", "用户", "订单"));
        var user = new AppDictionaryMng(db, false);
        Assert.Throws<Exception>(() => user.Add(Depict(eDictNature.System, "S2", "系统2")));
        // A user gets no entry manager for a fixed category.
        Assert.Null(user.GetNodeMng(dev.GetCollect().First(d => d.Kind == "F")));

        using (var fm = new DictionaryMainFm { DepictMng = user })
        {
            fm.Show();
            var grid = Dialogs.Find<DataGridView>(fm, "grid");
            // The user's grid leaves out the fixed category, so row 0 is the system one and row 1
            // the user one.
            Assert.Equal(new[] { "S", "U" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((DictionaryDepict)r.DataBoundItem).Kind));
            SelectRow(fm, 0);
            // A system category is read-only for a user, yet its contents can still be maintained.
            Assert.False(Enabled(fm, "编辑") || Enabled(fm, "删除"));
            Assert.True(Enabled(fm, "维护字典内容"));
            SelectRow(fm, 1);
            Assert.True(Enabled(fm, "编辑") && Enabled(fm, "删除"));

            string[] natures = null;
            Dialogs.Answer(() => Dialogs.Click(fm, "新增"), f =>
            {
                natures = Dialogs.Find<ComboBox>(f, "NatureCb").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                FillDepict("用户自定义的", "客户", "Size", "尺寸")(f);
            });
            // For a user, the nature box offers nothing but the user-defined nature.
            Assert.Equal(new[] { "用户自定义的" }, natures);
            Assert.Equal("客户", user.GetCollect().Single(d => d.Kind == "Size").Module);

            // This fills no module, and the dialog answers with a message box. Once that box is
            // closed and the dialog cancelled, the user still sees three categories: S, U and
            // Size.
            Dialogs.Answer(() => Dialogs.Click(fm, "新增"), FillDepict("用户自定义的", null, "Weight", "重量"),
                box => box.Close(), f => Dialogs.Click(f, "取消"));
            Assert.Equal(3, user.GetCollect().Count);
        }
    }

    [Fact]
    public void DictionaryEntriesAreMaintainedPerDictionary()
    {
        DbConnection db = NewDictionaryDb();
        var mng = new AppDictionaryMng(db, false);
        // Two categories are made so that a check can show that entries of one never show up in
        // the other.
        var colors = mng.Add(Depict(eDictNature.User, "Color", "颜色", "订单"));
        var sizes = mng.Add(Depict(eDictNature.User, "Size", "尺寸", "订单"));
        IDictionaryNodeMng sizeNodes = mng.GetNodeMng(sizes);
        sizeNodes.Add(new DictionaryNode { Key = "R", Description = "大" });

        using (var main = new DictionaryMainFm { DepictMng = mng })
        {
            main.Show();
            SelectRow(main, 0);
            string opened = null;
            // The maintenance window's title names the selected category, and "Color" sits in row
            // 0.
            Dialogs.Answer(() => Dialogs.Click(main, "维护字典内容"), f => { opened = f.Text; f.Close(); });
            Assert.Equal("字典内容维护--颜色", opened);
        }

        IDictionaryNodeMng nodes = mng.GetNodeMng(colors);
        using (var fm = new FlatDictionaryFm { NodeMng = nodes })
        {
            fm.Show();
            // Builds an answer that types a key and a description into the entry dialog, then
            // confirms it.
            Action<Form> fill(string key, string name)
            {
                return f =>
                {
                    Dialogs.Find<TextBox>(f, "KeyTb").Text = key;
                    Dialogs.Find<TextBox>(f, "DescriptionTb").Text = name;
                    Dialogs.Click(f, "确定");
                };
            }
            Dialogs.Answer(() => Dialogs.Click(fm, "新增"), fill("R", "红"));
            // The key is typed with spaces around it but stored as "G", so keys are trimmed. Every
            // entry takes its category's Kind.
            Dialogs.Answer(() => Dialogs.Click(fm, "新增"), fill(" G ", "绿"));
            Assert.Equal(new[] { "R", "G" }, nodes.GetCollect().Select(n => n.Key));
            Assert.All(nodes.GetCollect(), n => Assert.Equal("Color", n.Kind));

            // "R" already exists in this category, so it is refused, even though "Size" holding
            // "R" as well is allowed.
            Dialogs.Answer(() => Dialogs.Click(fm, "新增"), fill("R", "赤"), box => box.Close(), f => Dialogs.Click(f, "取消"));
            Assert.Equal(2, nodes.GetCollect().Count);

            SelectRow(fm, 1);
            // Row 1 is "G". Saving it with its own key is not counted as a duplicate.
            Dialogs.Answer(() => Dialogs.Click(fm, "编辑"), fill("G", "深绿"));
            Assert.Equal("深绿", nodes.GetCollect().Single(n => n.Key == "G").Description);
            SelectRow(fm, 0);
            Dialogs.Answer(() => Dialogs.Click(fm, "删除"), box => Dialogs.Click(box, "Yes"));
            Assert.Equal(new[] { "G" }, nodes.GetCollect().Select(n => n.Key));
        }
        // The "Size" entries are untouched by everything done to "Color".
        Assert.Equal(new[] { "R" }, sizeNodes.GetCollect().Select(n => n.Key));
        string error;
        // A different id carrying an existing key fails the check, with a message about
        // duplication.
        Assert.False(nodes.CanUpdate(new DictionaryNode { Id = 99, Key = "G", Description = "另一个" }, out error));
        Assert.Contains("重复", error);
        // An entry of another category cannot be fetched through this category's manager, even by
        // its id.
        Assert.Null(nodes.GetEntity(sizeNodes.GetCollect()[0].Id));
    }

    static AttributeDepict Question(long id, string name, bool multi, bool other, params AttributeItem[] items)
    {
        // multi becomes IsCheckBox and other becomes AllowAppend. The items are put into a new
        // list.
        return new AttributeDepict { Id = id, Name = name, IsCheckBox = multi, AllowAppend = other, Items = items.ToList() };
    }

    [Fact]
    public void SurveyItemDialogGivesBackTheItem()
    {
        AttributeDepict made = null;
        // The dialog is shown modally inside the action. The answer runs while it is open, and
        // Value is read after it closes.
        Dialogs.Answer(() =>
        {
            var fm = new AttributeItemConfigFm();
            fm.ShowDialog();
            made = fm.Value;
        }, f =>
        {
            Assert.Equal("新增调查项目", f.Text);
            Assert.Equal(new[] { "在使用中", "待选项名称", "缺省为选中" }, GridTests.Shown(Dialogs.Find<DataGridView>(f, "MainGrid")));
            // The padded name comes back trimmed.
            Dialogs.Find<TextBox>(f, "NameTb").Text = " 喜欢的颜色 ";
            Dialogs.Find<CheckBox>(f, "IsCheckBoxCb").Checked = false;
            // Mono's grid fails to add a list row while its own new-row line is current.
            Dialogs.Find<DataGridView>(f, "MainGrid").AllowUserToAddRows = false;
            // Each click appends an empty item row; the names are then set on the bound objects
            // directly.
            Dialogs.Click(f, "新增待选条目");
            Dialogs.Click(f, "新增待选条目");
            var rows = Dialogs.Find<DataGridView>(f, "MainGrid").Rows;
            ((AttributeItem)rows[0].DataBoundItem).Name = "红";
            ((AttributeItem)rows[1].DataBoundItem).Name = "绿";
            Dialogs.Click(f, "确定");
        });
        Assert.Equal("喜欢的颜色", made.Name);
        Assert.False(made.IsCheckBox);
        Assert.Equal(new[] { "红", "绿" }, made.Items.Select(i => i.Name));

        // Item 1 is marked as in use and item 2 is not.
        var old = Question(7, "尺寸", true, true, new AttributeItem { Id = 1, Name = "大", IsUsed = true }, new AttributeItem { Id = 2, Name = "小" });
        AttributeDepict edited = null;
        bool canDeleteUsed = true;
        Dialogs.Answer(() =>
        {
            var fm = new AttributeItemConfigFm { Value = old };
            fm.ShowDialog();
            edited = fm.Value;
        }, f =>
        {
            // Read before any row is chosen. The first row is the in-use item, and the test
            // expects deletion to be off for it.
            canDeleteUsed = f.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "删除条目").Enabled;
            var grid = Dialogs.Find<DataGridView>(f, "MainGrid");
            grid.AllowUserToAddRows = false;
            // Selects and deletes the unused second item.
            grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Dialogs.Click(f, "删除条目");
            Dialogs.Click(f, "确定");
        });
        Assert.False(canDeleteUsed);
        Assert.Equal(7, edited.Id);
        Assert.Equal(new[] { "大" }, edited.Items.Select(i => i.Name));
        // The returned object keeps the id but lost an item, while the one passed in still has
        // both, so the dialog edits a copy.
        Assert.Equal(2, old.Items.Count);

        Dialogs.Answer(() =>
        {
            var fm = new AttributeItemConfigFm { Value = old };
            fm.ShowDialog();
            edited = fm.Value;
        }, f => Dialogs.Click(f, "取消"));
        // Cancelling gives back null even when a value was passed in.
        Assert.Null(edited);
    }

    [Fact]
    public void SurveyAnswerControlShowsItemsAndKeepsValues()
    {
        var depicts = new List<AttributeDepict>
        {
            Question(10, "颜色", true, true, new AttributeItem { Id = 1, Name = "红" }, new AttributeItem { Id = 2, Name = "绿", IsDefault = true }),
            Question(20, "尺寸", false, false, new AttributeItem { Id = 3, Name = "大", IsDefault = true }, new AttributeItem { Id = 4, Name = "小" }),
        };
        using (var fm = new Form())
        {
            var uc = new AttributeEditUc { Depict = depicts };
            // Value is set before the control is shown, and shows up once it is.
            uc.Value = new List<AttributeValue> { new AttributeValue { AttributeId = 10, ItemId = 1 }, new AttributeValue { AttributeId = 10, Append = "蓝" } };
            fm.Controls.Add(uc);
            fm.Show();
            // One item control per question, put in order by Idx.
            var items = uc.Controls.OfType<AttributeItemUc>().OrderBy(i => i.Idx).ToList();
            Assert.Equal(new[] { "红", "绿" }, items[0].Controls.OfType<CheckBox>().Select(c => c.Text));
            Assert.Equal(new[] { "大", "小" }, items[1].Controls.OfType<RadioButton>().Select(c => c.Text));
            // Question 20 allows no extra text, so it has no visible OtherTb.
            Assert.DoesNotContain(items[1].Controls.OfType<TextBox>(), t => t.Visible && t.Name == "OtherTb");

            // Renders each value as question:item:extra, joined by semicolons. A free-text answer
            // has item 0.
            Func<string> shown = () => string.Join(";", uc.Value.Select(v => v.AttributeId + ":" + v.ItemId + ":" + v.Append));
            // The given answers are kept and the defaults applied too. Green (10:2) stays checked
            // beside red and the extra text, and question 20, which had no answer, shows its
            // default 3.
            Assert.Equal("10:1:;10:2:;10:0:蓝;20:3:", shown());

            uc.Value = new List<AttributeValue> { new AttributeValue { AttributeId = 20, ItemId = 4 } };
            // A given answer for the single-choice question replaces its default, while the
            // multi-answer question keeps its default green.
            Assert.Equal("10:2:;20:4:", shown());
            items[0].Controls.OfType<CheckBox>().First().Checked = true;
            // Checking red on screen shows up in Value at once.
            Assert.Equal("10:1:;10:2:;20:4:", shown());

            uc.Value = null;
            // Null leaves only the defaults.
            Assert.Equal("10:2:;20:3:", shown());
            // A hidden control, as on a tab page not shown, still takes and gives the answers.
            uc.Hide();
            uc.Value = new List<AttributeValue> { new AttributeValue { AttributeId = 10, Append = "紫" }, new AttributeValue { AttributeId = 20, ItemId = 4 } };
            Assert.Equal("10:2:;10:0:紫;20:4:", shown());
        }
        // A new control with no questions gives null.
        Assert.Null(new AttributeEditUc().Value);
    }
}
