using System;
using System.Collections.Generic;
using System.Data.Common;
using TorsaRen.Framework.CommWhere;

namespace TorsaRen.Framework.ORM
{
    /// <summary>
    /// 对象关系映射
    /// </summary>
    public interface IOrmPlanar<T> 
    {
        /// <summary>
        /// 测试数据库
        /// </summary>
        Boolean TestDb();

        /// <summary>
        /// 测试表是否存在
        /// </summary>
        bool TestTableExist();

        //
        // 摘要:
        //     插入
        //
        // 参数:
        //   value:
        //     插入值.
        void Add(T value);

        // 摘要:
        //     插入
        //
        // 参数:
        //   values:
        //     插入值集合.
        void Add(IList<T> values);

        // 摘要:
        //     更新
        //
        // 参数:
        //   value:
        //     更新值.
        void Update(T value);

        // 摘要:
        //     更新
        //
        // 参数:
        //   value:
        //     更新值.
        void Update(T value, params String[] properties);

        // 摘要:
        //     更新
        //
        // 参数:
        //   values:
        //     更新值集合.
        void Update(IList<T> values);

        // 摘要:
        //     更新
        //
        // 参数:
        //   values:
        //     更新值集合.
        void Update(IList<T> values, params String[] properties);

        // 摘要:
        //     删除
        //
        // 参数:
        //   value:
        //      删除值
        void Delete(T value);

        // 摘要:
        //     删除
        //
        // 参数:
        //   values:
        //      删除值集合
        void Delete(IList<T> values);

        // 摘要:
        //     删除
        //
        // 参数:
        //   where:
        //      删除条件
        void Delete(IList<WhereAtom> where);

        // 摘要:
        //     删除
        //
        // 参数:
        //   where:
        //      删除条件
        void Delete(params WhereAtom[] where);

        // 摘要:
        //     通过主键查询记录
        //
        // 参数:
        //   id:
        //     主键
        T GetEntity(object id);

        // 摘要:
        //     通过主键删除记录
        //
        // 参数:
        //   idx:
        //     主键
        void DeleteEntity(object idx);

        // 摘要:
        //     查询唯一记录
        //
        // 参数:
        //    where
        T QueryOne(params WhereAtom[] where);

        // 摘要:
        //     查询满足条件的记录
        //
        // 参数:
        //   where:
        //     表达式格式
        //
        // 返回结果:
        //     满足条件的记录
        IList<T> Query(params WhereAtom[] where);

        // 摘要:
        //     查询满足条件的记录
        //
        // 参数:
        //   where:
        //     表达式格式
        //
        // 返回结果:
        //     满足条件的记录
        IList<T> Query(IList<WhereAtom> where);

        // 摘要:
        //     查询满足条件的记录
        //
        // 参数:
        //   where:
        //     表达式格式
        //
        //   maxRecordCount:
        //     最大记录数
        //
        // 返回结果:
        //     满足条件的记录
        IList<T> Query(IList<WhereAtom> where, int maxRecordCount);

        // 摘要:
        //     查询满足条件的记录
        //
        // 参数:
        //   where:
        //     表达式格式
        //
        //   order:
        //     表达式格式
        //
        // 返回结果:
        //     满足条件的记录
        IList<T> Query(IList<WhereAtom> where, IList<OrderAtom> order);

        // 摘要:
        //     查询满足条件的记录
        //
        // 参数:
        //   where:
        //     表达式格式
        //
        //   order:
        //     表达式格式
        //
        //   maxRecordCount:
        //     最大记录数
        //
        // 返回结果:
        //     满足条件的记录
        IList<T> Query(IList<WhereAtom> where, IList<OrderAtom> order, int maxRecordCount);

        // 摘要:
        //     查询满足条件的记录
        //
        // 参数:
        //   where:
        //     表达式格式
        //
        //   order:
        //     表达式格式
        //
        //   maxRecordCount:
        //     最大记录数
        //
        // 返回结果:
        //     满足条件的记录
        IList<T> Query(IList<WhereAtom> where, IList<OrderAtom> order, IList<String> exceptProperties, int maxRecordCount);

        // 摘要:
        //     模糊查询记录
        //
        // 参数:
        //   key:
        //     关键字
        //
        //   maxRecordCount:
        //     最大记录数
        //
        // 返回结果:
        //     满足条件的记录
        IList<T> BlurryQuery(String key, int maxRecordCount, params String[] properties);

        // 摘要:
        //     模糊查询记录
        //
        // 参数:
        //   where:
        //     表达式格式
        //
        //   order:
        //     表达式格式
        //
        //   key:
        //     关键字
        //
        //   maxRecordCount:
        //     最大记录数
        //
        // 返回结果:
        //     满足条件的记录
        IList<T> BlurryQuery(IList<WhereAtom> where, IList<OrderAtom> order, String key, int maxRecordCount, params String[] properties);

        // 摘要:
        //     取记录数
        //
        // 参数:
        //   where:
        //     表达式格式
        //
        // 返回结果:
        //     记录数
        int GetCount(IList<WhereAtom> where);

        // 摘要:
        //     取记录数
        //
        // 参数:
        //   where:
        //     表达式格式
        //
        // 返回结果:
        //     记录数
        int GetCount(params WhereAtom[] where);

        /// <summary>
        /// 表
        /// </summary>
        string Table { get; }
        /// <summary>
        /// 字段
        /// </summary>
        IStringIndex Field { get; }

        /// <summary>
        ///  创建SQL 语句参数
        /// </summary>
        DbParameter NewParameter(String name, object Value);

        /// <summary>
        /// 执行SQL 语句
        /// </summary>
        void ExecuteNonQuery(string Sql, IList<DbParameter> Params);


        /// <summary>
        /// 执行SQL 语句
        /// </summary>
        IList<T> GetSqlResult(string Sql, IList<DbParameter> paras);

        /// <summary>
        ///  执行SQL 语句
        /// </summary>
        Object ExecuteScalar(string sql, IList<DbParameter> paras);
       

        /// <summary>
        /// Try methods create missing schema objects, so they can be called on a database that
        /// already has them.
        /// </summary>
        void TryCreateTable();

        /// <summary>
        /// Takes property names, not column names; Field maps one to the other.
        /// </summary>
        void TryCreateField(params String[] propertis);

        /// <summary>
        /// Creates indexes over the given properties.
        /// </summary>
        void TryCreateIndex(params String[] propertis);
    }
}
