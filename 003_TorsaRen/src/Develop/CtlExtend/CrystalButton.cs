/*
 * Draws a button as a rounded, gradient-filled body with a soft drop shadow, a glossy band along
 * its top and outlined text, and clips the control's region to that shape. The mouse overrides
 * keep one state (none, hover or pressed) and request a repaint. OnPaint reads that state to
 * choose the body color, the shadow length and an inward offset. GetGraphicsPath builds every
 * rounded outline that OnPaint fills.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TorsaRen.Develop.CtlExtend
{
    /// <summary>
    /// 仿水晶按钮 2010-7-19 
    /// </summary>
    public class CrystalButton : Button
    {
        /// <summary>
        /// Holds the look the next paint uses; it changes only in the four mouse overrides below.
        /// </summary>
        private TorsaRen.CtlExtend.ExButton.MouseActionType mouseAction = TorsaRen.CtlExtend.ExButton.MouseActionType.None;

        public CrystalButton()
        {
            InitializeComponent();
        }

        // The mouse sets the look, and each change paints the button again.
        protected override void OnMouseEnter(System.EventArgs e)
        {
            mouseAction = TorsaRen.CtlExtend.ExButton.MouseActionType.Hover;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            mouseAction = TorsaRen.CtlExtend.ExButton.MouseActionType.None;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            mouseAction = TorsaRen.CtlExtend.ExButton.MouseActionType.Click;
            this.Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Release goes back to Hover rather than None; only leaving the control clears the
            // state.
            mouseAction = TorsaRen.CtlExtend.ExButton.MouseActionType.Hover;
            this.Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The whole client area is wiped to ButtonFace, which is also the shadow's outer
            // color, so the shadow fades into the background.
            g.Clear(SystemColors.ButtonFace);

            Color basicColor = this.BackColor;
            int sLen = 8;//阴影默认长度
            int sStart = 0;
            // Normal keeps BackColor with an 8 px shadow, and hover only swaps the color to
            // LightGray. Pressed also shortens the shadow to 4 px and moves the body 2 px in, so
            // the button looks pushed.
            switch (this.mouseAction)
            {
                case TorsaRen.CtlExtend.ExButton.MouseActionType.Click:          //按压状态
                    sLen = 4;
                    basicColor = Color.LightGray;
                    sStart = 2;
                    break;
                case TorsaRen.CtlExtend.ExButton.MouseActionType.Hover:          //拖曳状态
                    basicColor = Color.LightGray;
                    break;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Width and height leave 8 px for the shadow offset. With a 100 x 40 client at rest,
            // the body is (0,0,92,32) and the shadow is (8,8,92,32), ending at the edge. Pressed
            // gives a body of (2,2,88,28) with its shadow at (6,6).
            Rectangle rc = new Rectangle(sStart, sStart, this.ClientSize.Width - 8 - sStart, this.ClientSize.Height - 8 - sStart);
            GraphicsPath path = GetGraphicsPath(rc, 20);
            // Vertical fade from the state color at the top to white, running a little past the
            // body's height so full white is not reached inside it.
            LinearGradientBrush lBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, rc.Height + 6), basicColor, Color.White);

            Rectangle shadowRc = rc;
            shadowRc.Offset(sLen, sLen);
            GraphicsPath shadowPath = GetGraphicsPath(shadowRc, 20);
            // Shadow brush: black at the centre of the shadow shape, fading to ButtonFace at its
            // outline.
            PathGradientBrush pgBrush = new PathGradientBrush(shadowPath);
            pgBrush.CenterColor = Color.Black;
            pgBrush.SurroundColors = new Color[] { SystemColors.ButtonFace };
            
            Rectangle btnRc = rc;
            // The gloss band is the body pulled in 5 px on each side and cut to 15 px tall, fading
            // downward from opaque to transparent white.
            btnRc.Inflate(-5,-5);
            btnRc.Height = 15;
            GraphicsPath btnPath = GetGraphicsPath(btnRc, 20);
            LinearGradientBrush bBrush = new LinearGradientBrush(btnRc, Color.FromArgb(255, Color.White), Color.FromArgb(0, Color.White), LinearGradientMode.Vertical);

            // Order matters: shadow first, then the body over it, then the gloss over the body.
            g.FillPath(pgBrush, shadowPath);
            g.FillPath(lBrush, path);
            g.FillPath(bBrush, btnPath);

            Rectangle rcBmp = new Rectangle(rc.Location,rc.Size);
            Bitmap bmp = new Bitmap(rcBmp.Width, rcBmp.Height);
            Graphics g1 = Graphics.FromImage(bmp);
            g1.SmoothingMode = SmoothingMode.AntiAlias;
            g1.FillPath(lBrush, path);
            g1.FillPath(bBrush, btnPath);

            // The control's region is body plus shadow, so anything outside the rounded shapes is
            // not part of the control. It is set again on each paint and so follows the pressed
            // offset.
            Region region = new Region(path);
            region.Union(shadowPath);
            this.Region = region;
            GraphicsPath strPath = new GraphicsPath();
            RectangleF rectangleFTemp = path.GetBounds(); 
            // The text box is the body's bounds moved a further sStart, so pressed text shifts
            // along with the body.
            Rectangle rectangleTemp = new Rectangle((int)rectangleFTemp.X+ sStart, (int)rectangleFTemp.Y+ sStart, (int)rectangleFTemp.Width, (int)rectangleFTemp.Height); 
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            // The text becomes glyph outlines stroked with a 1 px ForeColor pen, so letters are
            // drawn as outlines and not filled.
            strPath.AddString(this.Text,this.Font.FontFamily,(int)this.Font.Style,this.Font.Size,rectangleTemp,strFormat); 
            Pen p = new Pen(this.ForeColor, 1);
            g.DrawPath(p, strPath);
            g1.DrawPath(p, strPath);

            // Every drawing object holds a GDI handle, so each paint lets its own go.
            p.Dispose();
            strFormat.Dispose();
            strPath.Dispose();
            g1.Dispose();
            bmp.Dispose();
            bBrush.Dispose();
            btnPath.Dispose();
            pgBrush.Dispose();
            shadowPath.Dispose();
            lBrush.Dispose();
            path.Dispose();
        }

        private GraphicsPath GetGraphicsPath(Rectangle rc,int r)
        {
            int x = rc.X;
            int y = rc.Y;
            int width = rc.Width;
            int height = rc.Height;

            GraphicsPath path = new GraphicsPath();
            // r is each arc's bounding square, so corners have radius r/2. The four arcs go
            // clockwise from the top-left and are joined by straight edges, and CloseFigure adds
            // the last edge back to the start.
            path.AddArc(x, y, r, r, 180, 90);
            path.AddArc(x + width - r, y, r, r, 270, 90);
            path.AddArc(x + width - r, y + height - r, r, r, 0, 90);
            path.AddArc(x, y + height - r, r, r, 90, 90);
            path.CloseFigure();
            return path;
        }




        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
