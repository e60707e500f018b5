/*
 * An owner-drawn button that paints itself in one of five states. It fills its area with the
 * parent's background, then draws a two-pixel coloured inner border, a one-pixel outer frame with
 * cut corners and an interior fill, then centred text. The state is chosen by priority: disabled,
 * pressed, hovered, focused, then normal. The mouse handlers set the pressed and hover flags.
 * Mouse up, enter and leave repaint straight away through a new Graphics instead of waiting for an
 * invalidate.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace TorsaRen.Develop.CtlExtend
{
    public class WinxpButton : System.Windows.Forms.Button
    {
        //数据变量
        private bool my_mousedown;
        /// <summary>
        /// Set while the pointer is over the button and cleared when it leaves; only OnPaint reads
        /// it.
        /// </summary>
        private bool my_mousehover;

        /// <summary>
        /// Colour of the text drawn over the black copy in writetext; changing it through textcolor
        /// causes a repaint.
        /// </summary>
        private Color m_textcolor = Color.Black;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        public WinxpButton()
        {

            InitializeComponent();
            // With UserPaint on, OnPaint below draws the whole face instead of the standard button
            // look.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.MouseDown += new MouseEventHandler(my_onmousedown);
            this.MouseUp += new MouseEventHandler(my_onmouseup);
            this.MouseEnter += new EventHandler(my_onmouseenter);
            this.MouseLeave += new EventHandler(my_onmouseleave);
            // Default size is 75 by 23, the sizes the worked numbers below use.
            this.Height = 23;
            this.Width = 75;
        }
        [Description("字体颜色。")]
        public Color textcolor
        {
            set
            {
                m_textcolor = value;
                this.Invalidate();
            }
            get
            {
                return m_textcolor;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Filling the clip rectangle with the parent's colour lets the cut corners of the
            // frame show the parent behind them, so a Parent is required when painting.
            using (SolidBrush b = new SolidBrush(this.Parent.BackColor)) e.Graphics.FillRectangle(b, e.ClipRectangle);
            // Checks run in priority order, so a disabled button never shows the pressed or hover
            // look, and a pressed button shows the pressed look even while hovered.
            if (!Enabled) drawdisablebutton(e.Graphics);
            else if (my_mousedown) drawmousedownbutton(e.Graphics);
            else if (my_mousehover) drawmousehoverbutton(e.Graphics);
            else if (this.Focused) drawcontainfocusbutton(e.Graphics);
            else drawnormalbutton(e.Graphics);
            writetext(e.Graphics);
        }
        private void my_onmousedown(object sender, MouseEventArgs e)
        {
            // Only the flag is set here; this handler does not repaint.
            my_mousedown = true;
        }
        private void my_onmouseup(object sender, MouseEventArgs e)
        {
            my_mousedown = false;
            // Mouse up, enter and leave paint at once on a new Graphics over the whole client area
            // rather than waiting for Invalidate, and let that Graphics go after.
            PaintEventArgs pe = new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle);
            this.OnPaint(pe);
            pe.Graphics.Dispose();
        }
        private void my_onmouseenter(object sender,EventArgs e)
        {
            my_mousehover = true;
            PaintEventArgs pe = new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle);
            this.OnPaint(pe);
            pe.Graphics.Dispose();
        }
        private void my_onmouseleave(object sender, EventArgs e)
        {
            my_mousehover = false;
            PaintEventArgs pe = new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle);
            this.OnPaint(pe);
            pe.Graphics.Dispose();
        }
        /// <summary>
        /// state is 1 for normal, 2 for hover, 3 for pressed, 4 for disabled and 5 for focused; any
        /// other value draws no inner border but still draws the black outer frame.
        /// </summary>
        private void drawborder(Graphics g, int state)
        {
            Pen p;
            if (state == 1)
            {
                // The inner border is two pixels wide, with lines at x=1, y=1, x=Width-1 and
                // y=Height-1; it lies just inside the outer frame, which is drawn after it.
                p = new Pen(SystemColors.ControlLightLight, 2);
                g.DrawLine(p, 1, 1, 1, Height - 2);
                g.DrawLine(p, 1, 1, Width - 2, 1);
                g.DrawLine(p, Width - 1, 2, Width - 1, Height - 2);
                g.DrawLine(p, 2, Height - 1, Width - 2, Height - 1);
                p.Dispose();
            }
            else if(state==2)//MouseHover
            {
                p = new Pen(Color.Yellow, 2);
                g.DrawLine(p, 1, 1, 1, Height - 2);
                g.DrawLine(p, 1, 1, Width - 2, 1);
                g.DrawLine(p, Width - 1, 2, Width - 1, Height - 2);
                g.DrawLine(p, 2, Height - 1, Width - 2, Height - 1);
                p.Dispose();
            }
            else if (state == 3)//MouseDown
            {
                p = new Pen(SystemColors.ControlDark, 2);
                g.DrawLine(p, 1, 1, 1, Height - 2);
                g.DrawLine(p, 1, 1, Width - 2, 1);
                g.DrawLine(p, Width - 1, 2, Width - 1, Height - 2);
                g.DrawLine(p, 2, Height - 1, Width - 2, Height - 1);
                p.Dispose();
            }
            else if (state == 4)//disable
            {
                p=new Pen(SystemColors.ControlLight, 2);
                g.DrawLine(p, 1, 1, 1, Height - 2);
                g.DrawLine(p, 1, 1, Width - 2, 1);
                g.DrawLine(p, Width - 1, 2, Width - 1, Height - 2);
                g.DrawLine(p, 2, Height - 1, Width - 2, Height - 1);
                p.Dispose();
            }
            else if (state == 5)//containfocus
            {
                p = new Pen(Color.SkyBlue, 2);
                g.DrawLine(p, 1, 1, 1, Height - 2);
                g.DrawLine(p, 1, 1, Width - 2, 1);
                g.DrawLine(p, Width - 1, 2, Width - 1, Height - 2);
                g.DrawLine(p, 2, Height - 1, Width - 2, Height - 1);
                p.Dispose();
            }
            // The outer frame runs along the edges and cuts each corner with a short diagonal; for
            // Width 75, the top line goes from x=2 to 72 and the top-right diagonal from (72,0) to
            // (74,2).
            if (state == 4)
            {
                // A disabled button gets a grey frame; every other state gets the black frame
                // below.
                p = new Pen(Color.FromArgb(161, 161, 146), 1);
                g.DrawLine(p, 0, 2, 0, Height - 3);
                g.DrawLine(p, 2, 0, Width - 3, 0);
                g.DrawLine(p, Width - 1, 2, Width - 1, Height - 3);
                g.DrawLine(p, 2, Height - 1, Width - 3, Height - 1);
                g.DrawLine(p, 0, 2, 2, 0);
                g.DrawLine(p, 0, Height - 3, 2, Height - 1);
                g.DrawLine(p, Width - 3, 0, Width - 1, 2);
                g.DrawLine(p, Width - 3, Height - 1, Width - 1, Height - 3);
                p.Dispose();
            }
            else
            {
                g.DrawLine(Pens.Black, 0, 2, 0, Height - 3);
                g.DrawLine(Pens.Black, 2, 0, Width - 3, 0);
                g.DrawLine(Pens.Black, Width - 1, 2, Width - 1, Height - 3);
                g.DrawLine(Pens.Black, 2, Height - 1, Width - 3, Height - 1);
                g.DrawLine(Pens.Black, 0, 2, 2, 0);
                g.DrawLine(Pens.Black, 0, Height - 3, 2, Height - 1);
                g.DrawLine(Pens.Black, Width - 3, 0, Width - 1, 2);
                g.DrawLine(Pens.Black, Width - 3, Height - 1, Width - 1, Height - 3);
            }
        }
        private void drawnormalbutton(Graphics g)
        {
            drawborder(g, 1);
            paintback(g, SystemColors.ControlLightLight);
        }
        private void drawmousehoverbutton(Graphics g)
        {
            drawborder(g, 2);
            paintback(g, SystemColors.ControlLightLight);
        }
        private void drawmousedownbutton(Graphics g)
        {
            drawborder(g, 3);
            paintback(g, SystemColors.ControlLight);
        }
        private void drawdisablebutton(Graphics g)
        {
            drawborder(g, 4);
            paintback(g, SystemColors.ControlLight);
        }
        private void drawcontainfocusbutton(Graphics g)
        {
            drawborder(g, 5);
            paintback(g, SystemColors.ControlLightLight);
        }
        private void paintback(Graphics g,Color c)
        {
            // The fill is inset 3 pixels on each side so it does not cover the borders; at 75 by
            // 23 it is the rectangle at (3,3) of size 69 by 17.
            using (SolidBrush b = new SolidBrush(c)) g.FillRectangle(b, 3, 3, Width-6, Height-6);
        }
        private void writetext(Graphics g)
        {
            Size s;
            s= g.MeasureString(this.Text, this.Font).ToSize();
            // Integer centring: text 40 wide in a 75 wide button starts at x=(75-40)/2=17.
            int x = (this.Width - s.Width) / 2;
            int y = (this.Height - s.Height) / 2;
            if (Enabled)
            {
                // The text is drawn in black first and then again in textcolor at the same spot,
                // so textcolor covers the black copy.
                g.DrawString(this.Text, this.Font, Brushes.Black, x, y);
                SolidBrush sb = new SolidBrush(m_textcolor);
                g.DrawString(this.Text, this.Font, sb, x, y);
                sb.Dispose();
            }
            else g.DrawString(this.Text, this.Font, Brushes.Gray, x, y);
        }
    }      
}
