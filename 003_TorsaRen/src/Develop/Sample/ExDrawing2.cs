using System.Drawing;
using TorsaRen.Extend;

namespace TorsaRen.Develop.Sample
{
    /// <summary>
    /// 用于：画图形
    /// </summary>
    class ExDrawing2
    {
        /// <summary>
        /// 判断Rect中，是否含有aLocation
        /// </summary>
        /// <param name="aRect">整体矩形</param>
        /// <param name="aLocation">要判断的点</param>
        /// <returns>如果要判断的点被包含其中则返回true，否则返回false</returns>
        public static bool Comprisal(Rectangle aRect, Point aLocation)
        {
            // All four edges count as inside, so a point on Right or Bottom returns true, unlike
            // Rectangle.Contains.
            return
                 (
                     aLocation.X >= aRect.Left && aLocation.X <= aRect.Right
                     &&
                     aLocation.Y >= aRect.Top && aLocation.Y <= aRect.Bottom
                 );
        }
        /// <summary>
        /// 判断两个RectB是否重合
        /// </summary>
        /// <param name="RectA">一个矩形</param>
        /// <param name="RectB">另一个矩形</param>
        /// <returns></returns>
        public static bool Overlap(Rectangle RectA, Rectangle RectB)
        {
            // Each corner of one rectangle is tested against the other, in both directions, and
            // last the cross, where each spans the other one way and no corner lies inside;
            // rectangles that only touch along an edge or at a corner count as overlapping.
            return
             (
                Comprisal(RectA, RectB.Location)
                ||
                Comprisal(RectA, new Point(RectB.Right, RectB.Top))
                ||
                Comprisal(RectA, new Point(RectB.Right, RectB.Bottom))
                ||
                Comprisal(RectA, new Point(RectB.Left, RectB.Bottom))
                ||
                Comprisal(RectB, RectA.Location)
                ||
                Comprisal(RectB, new Point(RectA.Right, RectA.Top))
                ||
                Comprisal(RectB, new Point(RectA.Right, RectA.Bottom))
                ||
                Comprisal(RectB, new Point(RectA.Left, RectA.Bottom))
                ||
                (RectA.Left <= RectB.Left && RectB.Right <= RectA.Right && RectB.Top <= RectA.Top && RectA.Bottom <= RectB.Bottom)
                ||
                (RectB.Left <= RectA.Left && RectA.Right <= RectB.Right && RectA.Top <= RectB.Top && RectB.Bottom <= RectA.Bottom)
             );
        }

        /// <summary>
        /// 通过两点，得到矩阵，而且根据矩阵的原点和宽高设置，已经达到正数效果（因为矩阵类以左上坐标为副点，按照极坐标得到的点位，可能是左下，右下或右上等情况）
        /// </summary>
        /// <param name="beginLocation"></param>
        /// <param name="EndLocation"></param>
        /// <returns></returns>
        public static Rectangle AlignRect(Point beginLocation, Point EndLocation)
        {
            // X and Y are swapped independently, so any pair of opposite corners works. For
            // example (10,5) and (2,8) give Rectangle(2,5,8,3).
            if (beginLocation.X > EndLocation.X)
            {
                int Temp = beginLocation.X;
                beginLocation.X = EndLocation.X;
                EndLocation.X = Temp;
            }

            if (beginLocation.Y > EndLocation.Y)
            {
                int Temp = beginLocation.Y;
                beginLocation.Y = EndLocation.Y;
                EndLocation.Y = Temp;
            }

            // Width and height are never negative; equal coordinates give zero.
            return
                new Rectangle(beginLocation.X, beginLocation.Y, EndLocation.X - beginLocation.X, EndLocation.Y - beginLocation.Y);
        }

        /// <summary>
        /// 异或画图
        /// </summary>
        /// <param name="gf"></param>
        /// <param name="rect"></param>
        public static void XorDrawRect(Graphics gf, Rectangle rect)
        {
        }
    }
}
