// 替身（stand-in）：代替 Excel 的 COM 自动化类型 Microsoft.Office.Interop.Excel。
// 这里没有 Excel，只保留 EvteNia.ToExcel 调用的成员：单元格写入内存，
// SaveCopyAs 把单元格按行写成制表符分隔的文本文件（前导的 ' 是 Excel 的文本前缀，不写出）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignTop = -4160 }

    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }

    public class Application
    {
        private Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        /// <summary>
        /// Does nothing, unlike Excel, which quits the application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private List<Workbook> items = new List<Workbook>();

        /// <summary>
        /// The template is ignored, unlike Excel, which bases the new workbook on it.
        /// </summary>
        public Workbook Add(object template)
        {
            Workbook wb = new WorkbookClass();
            items.Add(wb);
            return wb;
        }

        public void Close()
        {
            items.Clear();
        }
    }

    public class Workbook
    {
        private Worksheet activeSheet = new Worksheet();

        public object ActiveSheet
        {
            get { return activeSheet; }
        }

        public void SaveCopyAs(object fileName)
        {
            StringBuilder sb = new StringBuilder();
            for (int r = 1; r <= activeSheet.RowCount; r++)
            {
                for (int c = 1; c <= activeSheet.ColumnCount; c++)
                {
                    if (c > 1) sb.Append('\t');
                    sb.Append(activeSheet.GetText(r, c));
                }
                sb.Append("\r\n");
            }
            File.WriteAllText(fileName.ToString(), sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Does nothing with its arguments, unlike Excel, which closes the workbook.
        /// </summary>
        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }
    }

    public class WorkbookClass : Workbook
    {
    }

    public class Worksheet
    {
        private Dictionary<long, object> cells = new Dictionary<long, object>();
        internal int RowCount;
        internal int ColumnCount;

        public Range Cells
        {
            get { return new Range(this); }
        }

        /// <summary>
        /// Both corners are ignored and the range is the whole sheet, unlike Excel, where it spans
        /// cell1 to cell2.
        /// </summary>
        public Range get_Range(object cell1, object cell2)
        {
            return new Range(this);
        }

        internal void SetValue(int row, int column, object value)
        {
            cells[((long)row << 32) + column] = value;
            RowCount = Math.Max(RowCount, row);
            ColumnCount = Math.Max(ColumnCount, column);
        }

        internal string GetText(int row, int column)
        {
            object value;
            if (!cells.TryGetValue(((long)row << 32) + column, out value) || value == null) return "";
            string text = value.ToString();
            return text.StartsWith("'") ? text.Substring(1) : text;
        }
    }

    public class Range
    {
        private Worksheet sheet;
        private Font font = new Font();

        internal Range(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public object this[object rowIndex, object columnIndex]
        {
            set { sheet.SetValue(Convert.ToInt32(rowIndex), Convert.ToInt32(columnIndex), value); }
        }

        public Font Font
        {
            get { return font; }
        }

        public object VerticalAlignment { get; set; }

        public object HorizontalAlignment { get; set; }
    }

    public class Font
    {
        public object Size { get; set; }

        public object Bold { get; set; }
    }
}
