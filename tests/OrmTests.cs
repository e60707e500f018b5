/*
 * Exercises the attribute-mapped ORM against a new database file per test. It covers table and
 * field creation, inserts that assign ids, queries built from where and order atoms, partial
 * updates and deletes. Entity classes map to tables through the OrmEntity, OrmPK and OrmValue
 * attributes. Two of them share the TComboItem table, to show fields and an index added to a table
 * first created by a narrower class. Property names that don't exist are refused in conditions,
 * orders and field lookups. The module-scoped data access keeps each module's combo items apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SqlServerStandIn;
using TorsaRen.Develop.CommComboItems;
using TorsaRen.Framework.CommWhere;
using TorsaRen.Framework.ORM;
using Xunit;

public class OrmTests
{
    /// <summary>
    /// Public because the dictionary tests reuse it. A GUID file name gives every call its own
    /// empty database.
    /// </summary>
    public static SqlServerConnection NewDb()
    {
        return new SqlServerConnection(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db"));
    }

    static ComboItem Item(string kind, string name, bool valid)
    {
        return new ComboItem { Module = "M", Kind = kind, DictName = name, Valid = valid };
    }

    [Fact]
    public void EntityRoundTripThroughTheOrm()
    {
        var orm = new OrmPlanar<ComboItem>(NewDb());
        Assert.False(orm.TestTableExist());
        orm.TryCreateTable();
        Assert.True(orm.TestTableExist());
        // A second call on an existing table must not throw.
        orm.TryCreateTable();

        var a = Item("颜色", "红", true);
        var b = Item("颜色", "绿", false);
        var c = Item("尺寸", "大", true);
        orm.Add(new List<ComboItem> { a, b, c });
        // A list is inserted in its own order, and the ids in a new table start at 1.
        Assert.Equal(new long[] { 1, 2, 3 }, new[] { a.Id, b.Id, c.Id });

        ComboItem got = orm.GetEntity(b.Id);
        Assert.Equal("绿", got.DictName);
        Assert.False(got.Valid);
        Assert.Null(orm.GetEntity(99L));

        Assert.Equal(2, orm.GetCount(new WhereAtomString("Kind", "颜色")));
        Assert.Equal(new[] { "大", "红" }, orm.Query(new WhereAtomBoolean("Valid", true)).Select(x => x.DictName).OrderBy(x => x));
        // Ordering by Id with true and a limit of 2 gives ids 3 then 2, so true sorts descending.
        var top = orm.Query(null, new List<OrderAtom> { new OrderAtom("Id", true) }, 2);
        Assert.Equal(new[] { c.Id, b.Id }, top.Select(x => x.Id));
        var like = new WhereAtomString { Bind = "Kind", Compare = eStringCompare.StartsWith, CompareValue = "颜" };
        Assert.Equal(2, orm.Query(like).Count);
        // Searches the text in the named columns; only "绿" matches.
        Assert.Equal(new[] { "绿" }, orm.BlurryQuery("绿", 0, "Kind", "DictName").Select(x => x.DictName));
        // With ids 1 to 3, this comparison from a low bound of 3, included, picks only id 3.
        Assert.Equal(new[] { c.Id }, orm.Query(new WhereAtomInt { Bind = "Id", Compare = eValueCompare.StartsWith, CompareValueLow = 3, IncludeLow = true }).Select(x => x.Id));

        a.DictName = "深红";
        a.Kind = "不写";
        // Naming fields limits the update to them. The stored row joins the new name with the old
        // kind, "颜色", and "不写" is never written.
        orm.Update(a, "DictName");
        Assert.Equal("深红颜色", orm.GetEntity(a.Id).DictName + orm.GetEntity(a.Id).Kind);
        b.Valid = true;
        orm.Update(b);
        Assert.True(orm.GetEntity(b.Id).Valid);
        // The key column cannot be updated.
        Assert.Throws<Exception>(() => orm.Update(a, "Id"));

        orm.Delete(a);
        Assert.Null(orm.GetEntity(a.Id));
        orm.DeleteEntity(b.Id);
        orm.Add(Item("x", "y", true));
        orm.Delete(new WhereAtomString("Kind", "x"));
        // After deleting by entity, by id and by condition, only c is left.
        Assert.Equal(new[] { c.Id }, orm.Query().Select(x => x.Id));
        orm.Delete(new List<ComboItem> { c });
        Assert.Equal(0, orm.GetCount());
    }

    [OrmEntity(TableName = "TPayment")]
    public class Payment
    {
        [OrmPK] public long Id { get; set; }
        [OrmValue] public DateTime Paid { get; set; }
        [OrmValue] public decimal Amount { get; set; }
    }

    [Fact]
    public void DateKindsTakeWholeDaysAndDecimalsAnyCulture()
    {
        var orm = new OrmPlanar<Payment>(NewDb());
        orm.TryCreateTable();
        // Today and Yesterday compare whole calendar days, so the hours set on these dates don't
        // matter.
        orm.Add(new Payment { Paid = DateTime.Now.Date.AddHours(10), Amount = 1.5m });
        orm.Add(new Payment { Paid = DateTime.Now.Date.AddDays(-1).AddHours(23), Amount = 2m });
        orm.Add(new Payment { Paid = new DateTime(DateTime.Now.Year - 1, 12, 31, 12, 0, 0), Amount = 3m });
        Func<eTimeCompareKind, decimal> paid = kind => orm.Query(new WhereAtomDate { Bind = "Paid", CompareKind = kind }).Sum(p => p.Amount);
        Assert.Equal(1.5m, paid(eTimeCompareKind.Today));
        Assert.Equal(2m, paid(eTimeCompareKind.Yesterday));
        Assert.Equal(3m, paid(eTimeCompareKind.LastYear));

        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // German culture writes 1.5 with a comma, so the row is found only if the decimal
        // condition is written without culture.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            Assert.Equal(1.5m, orm.Query(new WhereAtomDecimal { Bind = "Amount", Compare = eValueCompare.Equal, CompareValueLow = 1.5m }).Single().Amount);
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void ConditionsOnMissingPropertiesAreRefused()
    {
        var orm = new OrmPlanar<ComboItem>(NewDb());
        orm.TryCreateTable();
        Assert.Throws<Exception>(() => orm.Query(new WhereAtomString("Colour", "红")));
        // A blank property name is refused like an unknown one.
        Assert.Throws<Exception>(() => orm.Query(new WhereAtomString(" ", "红")));
        Assert.Throws<Exception>(() => orm.Query(null, new List<OrderAtom> { new OrderAtom("Colour") }));
        // A blurry search on the boolean Valid column throws.
        Assert.Throws<Exception>(() => orm.BlurryQuery("x", 0, "Valid"));
        Assert.Throws<Exception>(() => orm.TryCreateField("Colour"));
        Assert.Throws<Exception>(() => orm.Field["Colour"].ToString());
        // DictName maps to the column FDictName and the class to the table TComboItem.
        Assert.Equal("FDictName", orm.Field["DictName"]);
        Assert.Equal("TComboItem", orm.Table);
    }

    [OrmEntity(TableName = "TComboItem")]
    public class OldComboItem
    {
        [OrmPK] public long Id { get; set; }
        [OrmValue] public string Module { get; set; }
    }

    [OrmEntity(TableName = "TComboItem")]
    public class IndexedComboItem
    {
        [OrmPK] public long Id { get; set; }
        [OrmValue(Index = true)] public string Kind { get; set; }
    }

    [Fact]
    public void FieldsAndIndexesAreAddedToAnExistingTable()
    {
        var db = NewDb();
        // Creates TComboItem with only Id and Module. TryCreateField then adds the rest, and
        // Module, which already exists, doesn't stop it.
        new OrmPlanar<OldComboItem>(db).TryCreateTable();
        var orm = new OrmPlanar<ComboItem>(db);
        orm.TryCreateField("Kind", "Valid", "DictName", "Module");
        orm.Add(Item("k", "n", true));
        Assert.Equal("kn", orm.Query()[0].Kind + orm.Query()[0].DictName);

        var indexed = new OrmPlanar<IndexedComboItem>(db);
        indexed.TryCreateIndex("Kind");
        // A second call must not add another index. The catalogue query expects exactly one index
        // named IX_, the table and the column.
        indexed.TryCreateIndex("Kind");
        db.Open();
        var cmd = db.CreateCommand();
        cmd.CommandText = "select count(1) from sqlite_master where type = 'index' and name = 'IX_TComboItem_FKind'";
        Assert.Equal(1L, cmd.ExecuteScalar());
        db.Close();
    }

    [Fact]
    public void ComboItemsAreScopedToTheirModule()
    {
        // No table is created beforehand; the data access works on the fresh database.
        var dac = new ComboItemDataAccess(NewDb());
        var red = dac.Add("订单", new ComboItem { Kind = "颜色", DictName = "红", Valid = true });
        dac.Add("订单", new ComboItem { Kind = "颜色", DictName = "绿", Valid = true });
        dac.Add("客户", new ComboItem { Kind = "颜色", DictName = "蓝", Valid = true });
        Assert.Equal(2, dac.Query("订单", null).Count);
        // An empty condition list, like null, gives all of the module's items.
        Assert.Equal("蓝", dac.Query("客户", new List<WhereAtom>()).Single().DictName);

        red.DictName = "朱红";
        red.Module = null;
        // The entity's Module is cleared, yet the row is still found under "订单" after the update,
        // because the module is passed separately.
        dac.Update("订单", red);
        Assert.Contains(dac.Query("订单", null), x => x.DictName == "朱红");
        dac.Delete("订单", red);
        Assert.Single(dac.Query("订单", null));
        // An unknown property in a module query throws as it does in the ORM.
        Assert.Throws<Exception>(() => dac.Query("订单", new List<WhereAtom> { new WhereAtomString("Colour", "红") }));
    }
}
