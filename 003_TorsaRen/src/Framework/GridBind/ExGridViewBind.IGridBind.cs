/*
 * Exposes the list, current item, position and selection of a WinForms DataGridView whose
 * DataSource is this binder's ExBindingList, and edits that list. Position and current item go
 * through the CurrencyManager that the owning form's BindingContext holds for grid.DataSource, so
 * they follow the grid's current row. Binding to a new list, Add and Remove change the list and
 * then raise countChanged with the new count. Binding calls Init first if it has not run. Changes
 * made directly to the DataSource list reach the grid only after Refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.Extend;
using TorsaRen.Ctl;

namespace TorsaRen.Framework.GridBind
{
    public partial class ExGridViewBind<T>
    {
        /// <summary>
        /// Reading gives the bound ExBindingList itself, not a copy, so callers can change it in
        /// place. Writing goes through Binding, which wraps the given list in a new ExBindingList.
        /// </summary>
        public IList<T> DataSource
        {
            get
            {
                return BindingList; //外部对其进行操作，并非处理操作在系内部，应由调用方出发Refresh
            }
            set { Binding(value); }
        }
        /// <summary>
        /// A handler being added is called at once with a null sender and the current Count, so it
        /// starts in step with the list; later calls pass this binder as sender.
        /// </summary>
        public event EventHandler<TorsaRen.Extend.EventArgs<Int32>> CountChanged
        { add { if (value != null) { value(null, new TorsaRen.Extend.EventArgs<int>(Count)); countChanged += value; } } remove { if (countChanged != null) countChanged -= value; } }
        /// <summary>
        /// Count is 0 until Init has created the list.
        /// </summary>
        public Int32 Count { get { return ( BindingList == null ? 0 : BindingList.Count); } }
        public T Current
        {
            get
            {
                if (grid.DataSource == null || form == null)
                    return null;
                else
                {
                    // The form's BindingContext gives the CurrencyManager that tracks the grid's
                    // current row for this DataSource.
                    CurrencyManager cm = (CurrencyManager)form.BindingContext[grid.DataSource];

                    // Position is -1 when there is no current row, for example on an empty list;
                    // null is returned then.
                    return (cm.Position < 0 ? null : cm.Current as T);
                }
            }
            set
            {
                if (grid.DataSource == null || form == null)
                    return;
                else
                {
                    CurrencyManager cm = (CurrencyManager)form.BindingContext[grid.DataSource];

                    // The search uses ==, so only the same object counts as found; an equal but
                    // distinct object is not.
                    for (int idx = 0; idx < cm.List.Count; idx++)
                    {
                        if (cm.List[idx] == value)
                        {
                            // Found: only the cursor moves and the list is unchanged.
                            cm.Position = idx;
                            return;
                        }
                    }

                    // Not found: the value takes the current item's slot in the list, and Refresh
                    // redraws the grid with it.
                    DataSource[DataSource.IndexOf(Current)] = value;
                    Refresh();
                }
            }
        }
        //与current 相似，实施操作，获取绑定的信息等方便 Position与SelectedObjects 同时设置时，后者有效，Position无效 , 赋值的时候如果设置为当前，不会触发事件
        public int Position
        {
            get
            {
                CurrencyManager cm = (CurrencyManager)form.BindingContext[grid.DataSource];

                return cm.Position;

            }
            set
            {
                // Out-of-range values are clamped rather than rejected. With 5 rows, setting 9
                // gives 4 and setting -7 gives -1; with 0 rows, any value gives -1.
                CurrencyManager cm = (CurrencyManager)form.BindingContext[grid.DataSource];

                if (value < -1)
                    value = -1;
                else if (value >= cm.Count)
                    value = cm.Count - 1;
                cm.Position = value;
            }
        }

        /// <summary>
        /// 将数据源指向指定的目标
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public int PositionTo(T t)
        {
            // IndexOf gives -1 for an item not in the list, which the Position setter keeps as -1.
            // The returned value is Position read back after clamping.
            this.Position = DataSource.IndexOf(t);
            return Position;
        }

        /// <summary>
        /// 当前数据指针是否指在顶端
        /// </summary>
        public bool IsTop
        {
            get { return Position == 0; }
        }
        public bool IsEnd
        {
            // On an empty list Position is -1 and Count - 1 is also -1, so this is true.
            get { return Position == (DataSource.Count - 1); }
        }
        public bool IsOnlyOneSelect
        {
            get
            {
                if (grid.DataSource == null || form == null)
                    return false;
                else
                    if (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                    {
                        // In full-row mode only whole selected rows count.
                        return grid.SelectedRows.Count == 1;
                    }
                    else if (grid.SelectedCells.Count == 0)
                    {
                        // With no cells selected, the grid's current row counts as the single
                        // selection.
                        return grid.CurrentRow != null;
                    }
                    else
                    {
                        DataGridViewRow row = null;
                        // Each selected cell must belong to the same row; the first cell from
                        // another row gives false.
                        foreach (DataGridViewCell cell in grid.SelectedCells)
                        {
                            if (row == null)
                                row = cell.OwningRow;
                            else if (row != cell.OwningRow)
                                return false;
                        }
                        return (row != null);
                    }
            }
        }
        public bool HasSelected
        {
            get
            {
                if (grid.DataSource == null || form == null)
                    return false;
                else
                    if (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    return grid.SelectedRows.Count >= 1;
                }
                else
                    return grid.SelectedCells.Count >= 1;
            }
        }

        public void SelectedAll()
        {
            // SelectAll is only called when the grid allows several rows to be selected.
            if (grid.MultiSelect)
                grid.SelectAll();
        }
        public void ClearSelection()
        {
            grid.ClearSelection();
        }

        /// <summary>
        /// 获取选中项，
        /// </summary>
        public IList<T> SelectedObjects
        {
            get
            {
                IList<DataGridViewRow> selectedIDRow = new List<DataGridViewRow>();

                // Full-row mode takes SelectedRows directly. Other modes collect the distinct rows
                // that own the selected cells, in the order SelectedCells gives them.
                if (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                    ExIList.Append(grid.SelectedRows, selectedIDRow);
                else
                    foreach (DataGridViewCell selectedID in grid.SelectedCells)
                    {
                        if (!selectedIDRow.Contains(selectedID.OwningRow))
                            selectedIDRow.Add(selectedID.OwningRow);
                    }


                IList<T> idList = new List<T>();
                foreach (DataGridViewRow row in selectedIDRow)
                    idList.Add(row.DataBoundItem as T);
                return idList;
            }
            set
            {

                foreach (DataGridViewRow row in grid.Rows)
                {
                    // Each row's selection is set, not just added to: rows whose item is in value
                    // are selected and all others are cleared. A null value clears every row.
                    row.Selected = (value != null && value.Contains(row.DataBoundItem as T));
                }
            }
        }
        public void SelectedObjectsAdd(IList<T> Values)
        {
            if (Values == null || Values.Count == 0)
                return;

            foreach (DataGridViewRow row in grid.Rows)
            {
                // Unlike the SelectedObjects setter, this only adds to the selection: rows already
                // selected stay selected.
                row.Selected = row.Selected || (Values != null && Values.Contains(row.DataBoundItem as T));
            }
        }



        /// <summary>
        /// 绑定数据，绑定完成后，Count的事件相应函数不调用
        /// </summary>
        /// <param name="dataSource"></param>
        public void Binding(IList<T> dataSource)
        {
            if (!this.Inited)
                Init();

            // Passing the list already bound only refreshes the grid; no new wrapper is made and
            // countChanged is not raised.
            if (dataSource == BindingList)
            {
                this.Refresh();
                return;
            }


            ColumnCfgMng columnCfg = null;
            if (allowCustom)
            {//先保存数据
                // The current layout is captured before the DataSource changes, because the grid
                // may rebuild its columns and lose widths, order and visibility.
                columnCfg = GetColumnCfgMng();

                foreach (DataGridViewColumn clm in grid.Columns)
                {
                    // Saved frozen columns are unfrozen here and frozen again by SetDisplayCfg
                    // from columnCfg.
                    clm.Frozen = false; //加载时定义的冻结列取消，以便调整宽度
                }
            }

            //恢复数据
            if (dataSource == null)
                BindingList = new ExBindingList<T>();
            else
                BindingList = new ExBindingList<T>(dataSource);
            // A null list binds an empty ExBindingList, so BindingList is never null after
            // Binding.
            grid.DataSource = BindingList;
            // The grid may generate its columns again for the new list (Mono does), so the
            // declared titles, widths and order are applied again.
            InitColumns();

            if (columnCfg != null)
                SetDisplayCfg(columnCfg);

            // Listeners receive the new count after the layout has been restored.
            if (countChanged != null)
                countChanged(this, new TorsaRen.Extend.EventArgs<int>(BindingList.Count));
        }
        /// <summary>
        /// 默认绑定中有自动刷新功能，而这个方法能够人工触发刷新
        /// </summary>
        public void Refresh()
        {
            // The single selected cell is recorded because refreshing the CurrencyManager resets
            // the grid's rows and selection.
            Int32 columnIndex = -1, rowIndex = -1;
            if (
                (grid.SelectionMode == DataGridViewSelectionMode.CellSelect || grid.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
                && grid.SelectedCells.Count == 1
            )
            {
                columnIndex = grid.SelectedCells[0].ColumnIndex;
                rowIndex = grid.SelectedCells[0].RowIndex;
            }

            {
                ((CurrencyManager)form.BindingContext[grid.DataSource]).Refresh();
            }

            // The cell is restored only if its indices still fit the refreshed grid. A cell at row
            // 3 is restored when 5 rows remain and skipped when only 3 remain.
            if (rowIndex >= 0 && rowIndex < grid.Rows.Count && columnIndex >= 0 && columnIndex < grid.Columns.Count)
            {
                foreach (DataGridViewCell cell in grid.SelectedCells)
                {
                    cell.Selected = false;
                }

                grid.Rows[rowIndex].Cells[columnIndex].Selected = true;
                grid.CurrentCell = grid.Rows[rowIndex].Cells[columnIndex];
            }
        }

        public void Add(IEnumerable<T> Values)
        {
            if (Values == null)
                return;

            if (grid.MultiSelect)
                grid.ClearSelection();

            // cnt counts the values actually added, because Values is only enumerated and has no
            // count of its own.
            int cnt = 0;
            foreach (T value in Values)
            {
                BindingList.Add(value);
                cnt++;
            }
            // The cursor moves to the last added item.
            Position = BindingList.Count - 1;

            //修改后选中并至后
            if (grid.MultiSelect)
            {
                // The last cnt rows are the new ones. With 6 rows after adding 2, rows 4 and 5 are
                // selected.
                for (int idx = grid.Rows.Count - cnt; idx < grid.Rows.Count; idx++)
                {
                    grid.Rows[idx].Selected = true;
                }
            }

            if (countChanged != null)
                countChanged(this, new TorsaRen.Extend.EventArgs<int>(BindingList.Count));

        }

        public void Add(T Value)
        {
            BindingList.Add(Value);
            Position = BindingList.Count - 1;
            // In multi-select mode the new last row is added to whatever selection already exists,
            // because this overload does not clear it first.
            if (grid.MultiSelect) //修改后选中并至后
                grid.Rows[grid.Rows.Count - 1].Selected = true;

            if (countChanged != null)
                countChanged(this, new TorsaRen.Extend.EventArgs<int>(BindingList.Count));
        }

        /// <summary>
        /// 无法保留原有指针所在的位置?
        /// </summary>
        /// <param name="Values"></param>
        public void Remove(IList<T> Values)
        {
            if (Values == null || Values.Count == 0)
                return;

            // The old index is applied again after removal, and the Position setter clamps it.
            // Position 4 with 3 rows left becomes 2.
            int oldPosition = Position;
            foreach (T value in Values)
            {
                BindingList.Remove(value);
            }

            Position = oldPosition;


            if (countChanged != null)
                countChanged(this, new TorsaRen.Extend.EventArgs<int>(BindingList.Count));
        }

        public void Remove()
        {
            // Removal runs only in full-row mode or when the selection lies in a single row, so a
            // selection of cells spread over rows removes nothing.
            if (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect || IsOnlyOneSelect)
                Remove(SelectedObjects);
        }

        public void Remove(T Value)
        {
            // As in the list overload, the old index is restored and clamped to the shorter list.
            int oldPosition = Position;
            BindingList.Remove(Value);
            Position = oldPosition;
            if (countChanged != null)
                countChanged(this, new TorsaRen.Extend.EventArgs<int>(BindingList.Count));
        }
    }
}
