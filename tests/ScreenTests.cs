/*
 * Checks controls that remember window layout in a config file, a text box that shows and picks
 * values, a minutes-and-seconds input and two self-painted buttons. The layout test shares one XML
 * config across several forms. A helper attached to one form saves position, size or splitter
 * place when the form closes, and a helper attached to a second new form reads them back at once.
 * The text box and the crystal button are subclassed so that key presses and hover can be sent to
 * their protected handlers without focus or a mouse.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TorsaRen.CtlExtend;
using TorsaRen.CtlExtend.DataEdit;
using TorsaRen.Develop.CtlExtend;
using TorsaRen.Framework.Config;
using Xunit;

public class ScreenTests
{
    static IConfig NewConfig()
    {
        return new ConfigXML(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"), false);
    }

    [Fact]
    public void WindowPositionSizeAndSplitterAreRemembered()
    {
        IConfig cfg = NewConfig();
        using (var fm = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(300, 200) })
        {
            var split = new SplitContainer { Dock = DockStyle.Fill };
            fm.Controls.Add(split);
            // Attached before Show; the layout is stored when the form closes.
            new FormRemSplitContainer(split, cfg, "Split");
            fm.Show();
            fm.Location = new Point(40, 50);
            fm.Size = new Size(420, 310);
            split.SplitterDistance = 123;
            fm.Close();
        }
        using (var fm = new Form { StartPosition = FormStartPosition.Manual })
        {
            var split = new SplitContainer { Dock = DockStyle.Fill };
            fm.Controls.Add(split);
            fm.Size = new Size(420, 310);
            // Building the helper restores location and splitter distance at once, before the form
            // is shown.
            new FormRemSplitContainer(split, cfg, "Split");
            Assert.Equal(new Point(40, 50), fm.Location);
            Assert.Equal(123, split.SplitterDistance);
        }
        using (var fm = new Form { StartPosition = FormStartPosition.Manual })
        {
            new FormRem(fm, cfg);
            fm.Show();
            fm.Location = new Point(60, 70);
            fm.Size = new Size(350, 250);
            fm.Close();
        }
        using (var fm = new Form { StartPosition = FormStartPosition.Manual })
        {
            new FormRem(fm, cfg);
            Assert.Equal(new Point(60, 70), fm.Location);
            Assert.Equal(new Size(350, 250), fm.Size);
        }
        // A position off the screen is put back at the left or top edge.
        using (var fm = new Form())
        {
            // Reads the values of a form at x -500 and applies them; x is brought to 0 and y stays
            // 30.
            FormRem.DefSetFmRemValue(fm, FormRem.DefGetFmRemValue(new Form { Location = new Point(-500, 30), Size = new Size(200, 100) }));
            Assert.Equal(new Point(0, 30), fm.Location);
        }
        using (var fm = new Form { StartPosition = FormStartPosition.Manual, Size = new Size(300, 200) })
        {
            var splitter = new Splitter { Dock = DockStyle.Left };
            fm.Controls.Add(new Panel { Dock = DockStyle.Fill });
            fm.Controls.Add(splitter);
            // Docked controls are laid out from the last added, so the left panel sits at the
            // edge, then the splitter, and the fill panel takes the rest.
            fm.Controls.Add(new Panel { Dock = DockStyle.Left, Width = 50 });
            new FormRemSplitter(splitter, cfg, "Splitter");
            fm.Show();
            splitter.SplitPosition = 80;
            fm.Close();
            // Checks only that something was stored under the splitter's key and the form's
            // identity.
            Assert.NotNull(cfg.ReadString("Splitter", FormRem.DefGetFmIdentify(fm)));
        }
    }

    class PickBox : HandyTextBox
    {
        /// <summary>
        /// Exposes the protected key handler so keys can be sent without focus.
        /// </summary>
        public void Press(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
    }

    [Fact]
    public void HandyTextBoxShowsAndPicksValues()
    {
        var box = new PickBox();
        object changed = null;
        box.EvtValueChange += (s, e) => changed = e.Value;
        // The key string is trimmed for display, so " #5 " shows as "#5". An all-space string
        // makes setting a value throw, as checked at the end.
        box.EvtGetKeyStr += (s, e) => e.KeyStr = e.Value == null ? "" : " #" + e.Value + " ";
        box.Value = 5;
        // Setting Value raises the change event with the new value.
        Assert.Equal("#5", box.Text);
        Assert.Equal(5, changed);
        box.EvtSelect += (s, e) => e.Value = (int)e.Value + 1;
        // F4 raises EvtSelect, and whatever its handler returns becomes the value: 5 becomes 6.
        box.Press(Keys.F4);
        Assert.Equal(6, box.Value);
        box.Text = "typed";
        // Escape drops the typed text and shows the current value again.
        box.Press(Keys.Escape);
        Assert.Equal("#6", box.Text);
        box.Value = null;
        Assert.Equal("", box.Text);

        var bad = new HandyTextBox();
        bad.EvtGetKeyStr += (s, e) => e.KeyStr = "  ";
        Assert.Throws<Exception>(() => bad.Value = 1);
    }

    [Fact]
    public void MinuteSecondBoxes()
    {
        var ud = new udMinuteSecond();
        int raised = 0;
        ud.ValueChanged += (s, e) => raised++;
        // 90500 ms is 1 minute 30.5 seconds. The half second is dropped, giving 90000. Setting the
        // value in code leaves Modified false.
        ud.Milliseconds = 90500;
        Assert.Equal(90000, ud.Milliseconds);
        Assert.Equal(1, ud.Minute);
        Assert.Equal(30, ud.Second);
        Assert.True(raised > 0);
        Assert.False(ud.Modified);
        var boxes = ud.Controls.OfType<NumericUpDown>().ToDictionary(b => b.Name);
        // Changing a box by hand sets Modified; setting Milliseconds in code clears it again.
        boxes["udMinute"].Value = 2;
        Assert.True(ud.Modified);
        ud.Milliseconds = 90500;
        Assert.Equal(90000, ud.Milliseconds);
        Assert.False(ud.Modified);
        ud.Milliseconds = 5000;
        // From 5 seconds, -1 second reads back as 1000 ms, and so does 200 ms.
        boxes["udSecond"].Value = -1;
        Assert.Equal(1000, ud.Milliseconds);
        ud.Milliseconds = 200;
        Assert.Equal(1000, ud.Milliseconds);
        ud.Orientation = Orientation.Vertical;
        Assert.Equal(Orientation.Vertical, ud.Orientation);
    }

    class MouseCrystal : CrystalButton
    {
        /// <summary>
        /// Exposes the protected mouse-enter handler so a hover can be simulated.
        /// </summary>
        public void Enter() { OnMouseEnter(EventArgs.Empty); }
    }

    [Fact]
    public void DrawnButtonsPaint()
    {
        using (var fm = new Form())
        {
            var xp = new WinxpButton { Text = "确定", Size = new Size(80, 30) };
            var crystal = new MouseCrystal { Text = "取消", Size = new Size(100, 40), Top = 40 };
            fm.Controls.Add(xp);
            fm.Controls.Add(crystal);
            fm.Show();
            using (var bmp = new Bitmap(80, 30))
            {
                xp.DrawToBitmap(bmp, new Rectangle(0, 0, 80, 30));
                // The corner and the centre differ, so the button draws more than a flat fill.
                Assert.NotEqual(bmp.GetPixel(0, 0).ToArgb(), bmp.GetPixel(40, 15).ToArgb());
            }
            using (var bmp = new Bitmap(100, 40))
            {
                crystal.DrawToBitmap(bmp, new Rectangle(0, 0, 100, 40));
                // A pixel on the button body, compared before and after the hover.
                Color idle = bmp.GetPixel(50, 22);
                // Hovering paints the body light grey.
                crystal.Enter();
                crystal.DrawToBitmap(bmp, new Rectangle(0, 0, 100, 40));
                Assert.NotEqual(idle, bmp.GetPixel(50, 22));
            }
            // The crystal button cuts itself to its rounded shape when it paints.
            Assert.NotNull(crystal.Region);
            fm.Close();
        }
    }
}
