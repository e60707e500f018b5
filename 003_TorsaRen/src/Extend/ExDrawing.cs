/*
 * Point and Size share the same two fixed 8-character fields, so a string written from either can
 * be read back as either.
 */
using System.Drawing;

namespace TorsaRen.Extend
{
    /// <summary>
    /// 点和尺寸的定长字符串（各16位，每个数8位）
    /// </summary>
    public static class ExDrawing
    {
        public static string PointToStr(Point p)
        {
            return p.X.ToUniformString(8, ' ') + p.Y.ToUniformString(8, ' ');
        }

        public static string SizeToStr(Size s)
        {
            return s.Width.ToUniformString(8, ' ') + s.Height.ToUniformString(8, ' ');
        }

        public static Point GetPointFromStr(string value)
        {
            // Trim removes the padding before parsing, and a field that fails to parse falls back
            // to 0 through TryToInt32's default.
            return new Point(value.SafeSubstring(0, 8).Trim().TryToInt32(0), value.SafeSubstring(8, 8).Trim().TryToInt32(0));
        }

        public static Size GetSizeFromStr(string value)
        {
            return new Size(value.SafeSubstring(0, 8).Trim().TryToInt32(0), value.SafeSubstring(8, 8).Trim().TryToInt32(0));
        }
    }
}
