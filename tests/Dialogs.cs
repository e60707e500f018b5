using System;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Answers the modal dialogs that the code under test opens: each answer in turn goes to the
/// dialog on top, and a dialog left open once the answers are used up is closed after two
/// seconds, so no test waits on a dialog.
/// </summary>
static class Dialogs
{
    public static void Answer(Action show, params Action<Form>[] answers)
    {
        var timer = new Timer { Interval = 50 };
        int next = 0, idle = 0;
        bool pending = false;
        Exception failed = null;
        timer.Tick += (s, e) =>
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (top == null || pending) return;
            if (failed == null && next < answers.Length)
            {
                idle = 0;
                pending = true;
                Action<Form> answer = answers[next++];
                // The answer runs from the message loop, not inside this tick, so a dialog that
                // it opens in turn is answered by later ticks. A failed answer closes its dialog
                // and fails the test once the dialog is gone.
                top.BeginInvoke((Action)(() =>
                {
                    pending = false;
                    try { answer(top); }
                    catch (Exception x) { failed = x; top.Close(); }
                }));
            }
            else if (failed != null || ++idle > 40) top.Close();
        };
        timer.Start();
        try { show(); }
        finally { timer.Dispose(); }
        if (failed != null) throw new Exception("answer " + next + " failed", failed);
    }

    public static void Close(Action show)
    {
        Answer(show, f => f.Close());
    }

    public static void Click(Form f, string text)
    {
        foreach (Control c in All(f))
        {
            if (c is Button && c.Text == text) { ((Button)c).PerformClick(); return; }
            if (c is ToolStrip)
                foreach (ToolStripItem i in ((ToolStrip)c).Items)
                    if (i.Text == text) { i.PerformClick(); return; }
        }
        throw new ArgumentException("no " + text + " on " + f.Text);
    }

    public static T Find<T>(Form f, string name) where T : Control
    {
        return (T)f.Controls.Find(name, true).Single();
    }

    static System.Collections.Generic.IEnumerable<Control> All(Control c)
    {
        foreach (Control x in c.Controls)
        {
            yield return x;
            foreach (Control y in All(x)) yield return y;
        }
    }
}
