/*
 * Exercises library helpers through xUnit facts: call-site and process debug info, a stopwatch, a
 * rectangle overlap check reached by reflection, single-instance MDI child forms with control
 * walking and tab ordering, and SQL fragments per database kind. Each fact builds its own inputs,
 * so the facts share no state, and the MDI fact shows its container form before asking for
 * children.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TorsaRen.Ctl;
using TorsaRen.DB;
using TorsaRen.Extend;
using Xunit;

public class ToolsTests
{
    [Fact]
    public void DebugAndTimingHelpers()
    {
        // GetExecuteInfo is expected to name the calling class and method, so renaming this test
        // or its class changes the expected string.
        Assert.Equal("ToolsTests.DebugAndTimingHelpers", ExDbg.GetExecuteInfo());
        Assert.True(ExDbg.Assert(true, "ok"));
        Assert.Contains(ExDbg.GetProcessesInfo(), p => p.Id == System.Diagnostics.Process.GetCurrentProcess().Id);

        var watch = new ExStopwatch();
        watch.Start();
        Thread.Sleep(30);
        watch.Stop();
        // The lower bound of 25 leaves slack below the 30 ms sleep. After Stop the reading must
        // stay frozen, so the later sleep must not change FlowMillisecond.
        long elapsed = watch.FlowMillisecond;
        Assert.InRange(elapsed, 25, 5000);
        Thread.Sleep(20);
        Assert.Equal(elapsed, watch.FlowMillisecond);
        Assert.EndsWith("毫秒", watch.GetFlowMillisecondsStr());
        watch.Reset();
        Assert.Equal(0, watch.FlowMillisecond);
    }

    public class ChildFm : Form { }

    [Fact]
    public void CrossedRectanglesOverlap()
    {
        // The type is looked up by its full name in the ExCtls assembly, and Overlap is invoked as
        // a static method, so a rename there fails only at run time.
        var overlap = typeof(ExCtls).Assembly.GetType("TorsaRen.Develop.Sample.ExDrawing2").GetMethod("Overlap");
        Func<Rectangle, Rectangle, bool> test = (a, b) => (bool)overlap.Invoke(null, new object[] { a, b });
        // A horizontal bar (x 0..30, y 10..20) and a vertical bar (x 10..20, y 0..30) share the
        // square 10..20 and are tested in both orders. The last pair is disjoint in x, 0..10
        // against 20..30.
        Assert.True(test(new Rectangle(0, 10, 30, 10), new Rectangle(10, 0, 10, 30)));
        Assert.True(test(new Rectangle(10, 0, 10, 30), new Rectangle(0, 10, 30, 10)));
        Assert.False(test(new Rectangle(0, 0, 10, 10), new Rectangle(20, 0, 10, 30)));
    }

    [Fact]
    public void MdiChildIsOpenedOnceAndControlsAreWalked()
    {
        using (var main = new Form { IsMdiContainer = true })
        {
            main.Show();
            ChildFm first = ExWinFm.GetSinglerMdiChildFm<ChildFm>(main);
            Assert.Same(main, first.MdiParent);
            // Passing the child itself must return the same instance, so the parent container is
            // resolved from a child form too.
            Assert.Same(first, ExWinFm.GetSinglerMdiChildFm<ChildFm>(first));
            Assert.Same(first, ExWinFm.GetSinglerMdiChildFm(main, typeof(ChildFm)));
            Assert.Same(main, ExWinFm.FindMdiParent(first));
            // A type that is not a Form is expected to throw a plain Exception.
            Assert.Throws<Exception>(() => ExWinFm.GetSinglerMdiChildFm(main, typeof(ExSql)));

            var panel = new Panel();
            var a = new TextBox { Left = 0, Top = 40 };
            var b = new TextBox { Left = 0, Top = 0 };
            var c = new TextBox { Left = 100, Top = 0 };
            panel.Controls.AddRange(new Control[] { a, b, c });
            first.Controls.Add(panel);
            Assert.Same(first, a.GetControlParentForm());
            Assert.True(ExCtls.ParentOf(a, first));
            Assert.False(ExCtls.ParentOf(a, new Panel()));
            // Ordering is column-first, Left then Top: b (0,0) gets 0, a (0,40) gets 1 and c
            // (100,0) gets 2.
            ExCtls.SetTabIndex(panel.Controls);
            Assert.Equal("012", "" + b.TabIndex + a.TabIndex + c.TabIndex);
            first.Close();
        }
    }

    [Fact]
    public void SqlDialectSnippets()
    {
        // A positive count yields a padded Top clause, and zero yields an empty string.
        Assert.Equal(" Top 5 ", ExSql.GetTopSQLStr(5));
        Assert.Equal("", ExSql.GetTopSQLStr(0));
        // DBKind comes from the connection string: the SQLOLEDB provider maps to SQL Server, while
        // a string with no provider makes GetToDateSql throw.
        var sql = new ExSql("Provider=SQLOLEDB.1;Data Source=.");
        Assert.Equal(eDBKind.MicrosoftSqlServer, sql.DBKind);
        Assert.Equal("'2024-01-02'", sql.GetToDateSql("2024-01-02"));
        Assert.Equal("convert(varchar, F, 120)", sql.getDateTimeToStrSql("F"));
        // Access wraps date literals in # instead of quotes.
        Assert.Equal("#2024-01-02#", new ExSql(eDBKind.MicrosoftAccess).GetToDateSql("2024-01-02"));
        Assert.Throws<Exception>(() => new ExSql("Data Source=x").GetToDateSql("2024-01-02"));
    }
}
