using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaRen.Extend;
namespace TorsaRen.Framework.GridBind
{
    /// <summary>
    /// 表格的绑定类
    /// </summary>
    public interface IGridViewBind<T>
    {
        /// <summary>
        /// 行数
        /// </summary>
        int Count { get; }

        /// <summary>
        /// 行数变更事件
        /// </summary>
        event EventHandler<EventArgs<int> > CountChanged;

        /// <summary>
        /// 当前位置
        /// </summary>
        int Position { get; set; }

        /// <summary>
        /// 是否在顶端
        /// </summary>
        bool IsTop { get; }

        /// <summary>
        /// 是否在底端
        /// </summary>
        bool IsEnd { get; }

        /// <summary>
        /// 是否单选模式
        /// </summary>
        bool IsOnlyOneSelect { get; }

        /// <summary>
        /// 是否选中
        /// </summary>
        bool HasSelected { get; }

        /// <summary>
        /// 获得当前行对象
        /// </summary>
        T Current { get; set; }

        /// <summary>
        /// 获得指出对象的位置
        /// </summary>
        int PositionTo(T t);

        /// <summary>
        /// 选中所有
        /// </summary>
        void SelectedAll();

        /// <summary>
        /// 清除选中
        /// </summary>
        void ClearSelection();
        
        /// <summary>
        /// 获取/设定 已选中的对象
        /// </summary>
        IList<T> SelectedObjects { get; set; }

        /// <summary>
        /// 追加已选中的对象
        /// </summary>
        void SelectedObjectsAdd(IList<T> Values );

        /// <summary>
        /// 绑定表格
        /// </summary>
        void Binding(IList<T> dataSource);

        /// <summary>
        /// 刷新表格
        /// </summary>
        void Refresh();


        /// <summary>
        /// 添加行
        /// </summary>
        void Add(IEnumerable<T> Values );

        /// <summary>
        /// 添加行
        /// </summary>
        void Add(T Value);

        /// <summary>
        /// 删除行
        /// </summary>
        void Remove(IList<T> Values );

        /// <summary>
        /// 删除行
        /// </summary>
        void Remove(T Value );

        /// <summary>
        /// 删除当前行
        /// </summary>
        void Remove();

        /// <summary>
        /// 获得/设定 原始数据
        /// </summary>
        IList<T> DataSource { get; set; }

        /// <summary>
        /// 获得指定属性的列
        /// </summary>
        DataGridViewColumn GetColumn(string propertyName);
    }
}
