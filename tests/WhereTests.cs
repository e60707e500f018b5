/*
 * Checks the condition framework. WhereList holds typed condition atoms keyed by trimmed Bind
 * names, serialises them to text and back, and clones or renames them. The Where* controls convert
 * between their selection and atoms. WhereRemDB stores named condition sets per key in the
 * database that OrmTests.NewDb builds. Controls are tested standalone and then on a shown form,
 * where WhereList.GetFromControl collects atoms from the form's controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorsaRen.Extend.Collections;
using TorsaRen.Framework.CommWhere;
using Xunit;

public class WhereTests
{
    [Fact]
    public void WhereListKeepsItsRulesAndRoundTrips()
    {
        var list = new WhereList(
            new WhereAtomString(" Name ", "张三"),
            new WhereAtomString { Bind = "Off" },
            null,
            new WhereAtomBoolean("Valid", false),
            new WhereAtomDate { Bind = "Born", CompareKind = eTimeCompareKind.LastMonth },
            new WhereAtomInt { Bind = "Age", Compare = eValueCompare.Contains, CompareValueLow = 18, CompareValueTop = 60, IncludeLow = true },
            new WhereAtomDecimal("Pay", 12.5m),
            new WhereAtomGuidCode { Bind = "G", Compare = eCodeCompare.UnEqual, CompareValue = Guid.Empty },
            new WhereAtomIntCode { Bind = "Kind", Compare = eCodeCompare.Equal, CompareValue = 3 },
            new WhereAtomStringCode { Bind = "Code", Compare = eCodeCompare.Equal, CompareValue = "A" },
            new WhereAtomTreeCode { Bind = "Tree", Compare = eTreeCodeCompare.Include, CompareValue = "01" });
        // Of the eleven arguments, the null and the atom that has only Bind "Off" are dropped,
        // which leaves 9. The later indexes confirm this, since back[1] is the Valid atom.
        Assert.Equal(9, list.Count);
        // Bind is trimmed, so " Name " is found under "Name".
        Assert.Equal("张三", ((WhereAtomString)list["Name"]).CompareValue);
        // Duplicate Bind names and blank Bind names are both rejected with an exception.
        Assert.Throws<Exception>(() => list.Add(new WhereAtomString("Name", "李四")));
        Assert.Throws<Exception>(() => list.Add(new WhereAtomString(" ", "李四")));

        // The round trip must keep each atom's concrete type and order, and serialising the result
        // again must give identical text.
        string text = WhereList.ListToString(list);
        var back = WhereList.StringToList(text);
        Assert.Equal(list.Select(x => x.GetType()), back.Select(x => x.GetType()));
        Assert.Equal(text, WhereList.ListToString(back));
        // Constructing WhereAtomBoolean with false sets Compare to False, and that value must
        // survive the round trip.
        Assert.Equal(eBooleanCompare.False, ((WhereAtomBoolean)back[1]).Compare);
        Assert.Equal(eTimeCompareKind.LastMonth, ((WhereAtomDate)back[2]).CompareKind);
        Assert.Equal(60, ((WhereAtomInt)back[3]).CompareValueTop);
        Assert.Empty(WhereList.StringToList(""));

        // Clone copies the atoms. ReplaceBind returns renamed copies and leaves the source Bind
        // unchanged.
        var clone = WhereList.Clone(list);
        Assert.NotSame(list[0], clone[0]);
        var replaced = WhereList.ReplaceBind(list, new KeyValue<string>("Name", "FullName"));
        Assert.Equal("FullName", replaced[0].Bind);
        Assert.Equal("Name", list[0].Bind);
        Assert.True(list.Remove("Name"));
        Assert.False(list.Exist("Name"));
    }

    [Fact]
    public void ConditionControlsGiveBackTheirAtoms()
    {
        var yes = new WhereBoolean { BindProperty = "Valid" };
        yes.Value = new WhereAtomBoolean("Valid", true);
        Assert.Equal(eBooleanCompare.True, ((WhereAtomBoolean)yes.Value).Compare);
        // Clear makes the control return a disabled atom rather than null.
        yes.Clear();
        Assert.False(yes.Value.Enabled);

        var text = new WhereStringCb();
        text.Items.Add("男");
        text.Items.Add("女");
        text.Value = new WhereAtomString("Sex", "女");
        Assert.Equal("女", ((WhereAtomString)text.Value).CompareValue);
        Assert.Equal("Sex", text.Value.Bind);
        // An atom of the wrong type, here an int atom on a string combo, leaves the control
        // returning a disabled atom.
        text.Value = new WhereAtomInt("Sex", 1);
        Assert.False(text.Value.Enabled);

        var ints = new WhereCode_IntCb { BindProperty = "Kind" };
        ints.Items.Add(new KeyValue<long>(1, "一"));
        ints.Items.Add(new KeyValue<long>(2, "二"));
        ints.Value = new WhereAtomInt("Kind", 2);
        // The selected code comes back as CompareValueLow. Emptying Items removes the selection,
        // so the atom becomes disabled.
        Assert.Equal(2, ((WhereAtomInt)ints.Value).CompareValueLow);
        ints.Items.Clear();
        Assert.False(ints.Value.Enabled);

        var codes = new WhereCode_StringCb { BindProperty = "Code" };
        codes.Items.Add(new List<KeyValue<string>> { new KeyValue<string>("A", "甲"), new KeyValue<string>("B", "乙") });
        codes.Value = new WhereAtomString("Code", "B");
        Assert.Equal("B", ((WhereAtomString)codes.Value).CompareValue);
        // A code that is not among the items leaves the previous selection, B, in place.
        codes.Value = new WhereAtomString("Code", "Z");
        Assert.Equal("B", ((WhereAtomString)codes.Value).CompareValue);
        codes.Clear();
        Assert.False(codes.Value.Enabled);

        using (var fm = new Form())
        {
            var label = new Label();
            fm.Controls.AddRange(new Control[] { yes, text, ints, codes, label });
            fm.Show();
            // Mono scales the designer's sizes by its font when the form is shown, so every
            // control is measured against WhereBoolean, which places its combo itself.
            ComboBox placed = yes.Controls.OfType<ComboBox>().Single();
            // Each combo-based control must match WhereBoolean's height and the location of its
            // single inner ComboBox.
            foreach (Control where in new Control[] { text, ints, codes })
            {
                Assert.Equal(yes.Height, where.Height);
                Assert.Equal(placed.Location, where.Controls.OfType<ComboBox>().Single().Location);
            }
            yes.Value = new WhereAtomBoolean("Valid", false);
            text.Value = new WhereAtomString("Sex", "男");
            // Starting from a plain label, only the two atoms still enabled come back, in the
            // order the controls were added. The emptied ints control and the cleared codes
            // control add nothing.
            WhereList fromForm = WhereList.GetFromControl((object)label);
            Assert.Equal(new[] { "Valid", "Sex" }, fromForm.Select(x => x.Bind));
            // An argument that is not a control throws.
            Assert.Throws<Exception>(() => WhereList.GetFromControl("not a control"));
        }
    }

    [Fact]
    public void SavedConditionSetsPerKey()
    {
        var db = OrmTests.NewDb();
        var rem = new WhereRemDB(db);
        rem.Save("客户", new WhereListRemItem { Name = "本地", Where = new WhereList(new WhereAtomString("City", "上海")) });
        rem.Save("客户", new WhereListRemItem { Name = "有效", Where = new WhereList(new WhereAtomBoolean("Valid", true)) });
        rem.Save("订单", new WhereListRemItem { Name = "本地", Where = new WhereList() });
        // Key and name are trimmed, so this save replaces the first set under that name. The query
        // therefore returns two names, and City holds the later value.
        rem.Save(" 客户 ", new WhereListRemItem { Name = "本地 ", Where = new WhereList(new WhereAtomString("City", "北京")) });

        // A fresh WhereRemDB on the same db reads the sets back, so saves persist in the database
        // and not in the instance.
        var saved = new WhereRemDB(db).Query("客户");
        Assert.Equal(new[] { "本地", "有效" }, saved.Select(x => x.Name));
        Assert.Equal("北京", ((WhereAtomString)saved[0].Where["City"]).CompareValue);
        // Newly saved sets are not defaults.
        Assert.All(saved, x => Assert.False(x.IsDefault));

        rem.SetDefault("客户", "有效");
        // Each key keeps one default: setting a second default clears the first.
        rem.SetDefault("客户", "本地");
        Assert.Equal(new[] { "本地" }, rem.Query("客户").Where(x => x.IsDefault).Select(x => x.Name));
        // Delete removes one named set under one key, and the same name under the other key
        // remains.
        rem.Delete("客户", "本地");
        Assert.Equal(new[] { "有效" }, rem.Query("客户").Select(x => x.Name));
        Assert.Single(rem.Query("订单"));
    }
}
