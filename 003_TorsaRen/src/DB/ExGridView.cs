/*
 * Collects the visible columns sorted by DisplayIndex, so columns the user dragged keep their
 * on-screen order, and collects the rows that are not the new-row placeholder. It then fills a
 * (rows + 1) by columns array one column at a time.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaRen.Extend;

namespace TorsaRen.DB
{
    /// <summary>
    /// 表格数据
    /// </summary>
    public static class ExGridView
    {
        /// <summary>
        /// 表格的可见列按显示顺序转为字符串表，第一行为列标题
        /// </summary>
        public static string[,] ToStringArray(DataGridView grid)
        {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in grid.Columns)
                if (c.Visible) columns.Add(c);
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow r in grid.Rows)
                if (!r.IsNewRow) rows.Add(r);

            // For example, two data rows and three visible columns give a 3 by 3 array, with no
            // blank line for the new-row placeholder.
            string[,] ret = new string[rows.Count + 1, columns.Count];
            for (int j = 0; j < columns.Count; j++)
            {
                ret[0, j] = columns[j].HeaderText;
                for (int i = 0; i < rows.Count; i++)
                    ret[i + 1, j] = rows[i].Cells[columns[j].Index].FormattedValue.ToStr();
            }
            return ret;
        }
    }
}
