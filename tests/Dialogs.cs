using System;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Answers the modal dialogs that the code under test opens: the first one gets the answer,
/// any left open after five seconds is closed, so no test waits on a dialog.
/// </summary>
static class Dialogs
{
    public static void Answer(Action<Form> answer, Action show)
    {
        var timer = new Timer { Interval = 50 };
        bool answered = false;
        int ticks = 0;
        timer.Tick += (s, e) =>
        {
            ticks++;
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible) continue;
                if (!answered) { answered = true; answer(f); }
                else if (ticks > 100) f.Close();
            }
        };
        timer.Start();
        try { show(); }
        finally { timer.Dispose(); }
    }

    public static void Close(Action show)
    {
        Answer(f => f.Close(), show);
    }
}
