/*
 * Maps an entity class T onto one table and its joined tables, and builds and runs the SQL for
 * inserting, reading, counting, updating and deleting rows and for creating the table, its columns
 * and indexes. The constructor picks a database kind from the connection string and builds an
 * attribute manager for T that supplies column names, table aliases, the key and the join tree.
 * Queries take a cached SELECT head (GetQuerySql plus BuildFrom) that ends in "Where 1 = 1",
 * append one " and (...)" per enabled where atom, append an ORDER BY, and hand the text to
 * GetSqlResult, which copies reader columns into new T objects through a cached column map. The
 * methods that run commands open the shared connection themselves and close it again in a finally
 * block. Insert, update, count, delete and query SQL text is built on first use and kept in
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Reflection;

using TorsaRen.DB;
using TorsaRen.Extend;
using TorsaRen.Extend.Extend;
using TorsaRen.Extend.Collections;
using TorsaRen.Framework.CommWhere;

namespace TorsaRen.Framework.ORM
{
    /// <summary>
    /// T must be a reference type with a parameterless constructor because GetEntity creates every
    /// result row with new T(). An instance keeps SQL text and reader maps cached for its one
    /// entity type and its one connection, so these caches assume the entity's mapping does not
    /// change during the instance's lifetime.
    /// </summary>
    public class OrmPlanar<T> : IOrmPlanar<T>
        where T : class, new()
    {
        #region 与数据库类型相关的变量信息

        /// <summary>
        /// Starts as Unknow, but the constructor replaces Unknow with MicrosoftSqlServer, and the
        /// setter is private and only used there, so after construction this holds a recognized
        /// kind.
        /// </summary>
        private eDBKind dbKind = eDBKind.Unknow;
        /// <summary>
        /// Read by BuildBooleanWhere to choose "= 1 / = 0" versus a bare column predicate, and by
        /// LinkTable to add the parentheses that Access join syntax needs.
        /// </summary>
        public eDBKind DbKind
        {
            get { return dbKind; }
            private set { dbKind = value; }
        }

        #endregion
        #region 初始化
        /// <summary>
        /// The connection is stored but not opened here; every method that talks to the database
        /// opens and closes it itself.
        /// </summary>
        public OrmPlanar(DbConnection Conn)
        {
            this.Conn = Conn;
            // The kind is worked out from the connection string text alone; when it cannot be
            // recognized the SQL Server forms are used from then on, for example "col = 1" for
            // boolean conditions.
            DbKind = ExSql.GetDbKind(Conn.ConnectionString);
            if (DbKind == eDBKind.Unknow)
                DbKind = eDBKind.MicrosoftSqlServer;


            // The attribute manager reads T's mapping attributes and is the single source of table
            // name, alias, key, column and join information for all SQL built below.
            this.AttributeMng = new OrmAttributeMng(typeof(T));

            // Without an entity attribute the join tree is not built; the instance still exists,
            // and BuildFrom later throws its own message the first time a query, count or delete
            // needs a FROM clause.
            if (this.AttributeMng.EntityAttribute == null) return;
            AttributeMng.BuildTree();
        }

        protected OrmAttributeMng AttributeMng;
        protected DbConnection Conn;

        #endregion
        #region 处理DBCommon

        /// <summary>
        /// Creates a command on the shared connection with the given text and adds the parameters
        /// in list order. A null or empty list leaves the command without parameters, which DDL
        /// calls and the index lookup rely on.
        /// </summary>
        protected DbCommand CreateCmdAndSetPara(string Sql, IList<DbParameter> Params)
        {
            DbCommand cmd = Conn.CreateCommand();
            cmd.CommandText = Sql;

            if (Params != null && Params.Count > 0)
                foreach (var para in Params)
                {
                    cmd.Parameters.Add(para);
                }

            return cmd;
        }

        /// <summary>
        /// 执行SQL,主要用来执行insert/update/delete/存储过程
        /// </summary>
        /// <param name="Sql"></param>
        /// <param name="Params"></param>
        public void ExecuteNonQuery(string Sql, IList<DbParameter> Params)
        {
            // Opened before the command is built and closed in finally, so the connection is
            // closed again even when the statement throws.
            Conn.Open();
            try
            {
                DbCommand cmd = CreateCmdAndSetPara(Sql, Params);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 执行SQL, 返回第一行第一列的结果对象
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public object ExecuteScalar(string sql, IList<DbParameter> paras)
        {
            // Same open/close pattern as ExecuteNonQuery; the scalar is returned before finally
            // closes the connection, and null comes back when the statement yields no rows.
            Conn.Open();
            try
            {
                return CreateCmdAndSetPara(sql, paras).ExecuteScalar();
            }
            finally
            {
                Conn.Close();
            }
        }

        public DbParameter NewParameter(string name, object Value)
        {
            DbParameter result = Conn.CreateCommand().CreateParameter();

            result.ParameterName = name;
            if (Value == null)
                result.Value = "";
            else if (Value is DateTime && ((DateTime)Value) == default(DateTime))
                result.Value = new DateTime(1753, 1, 1);
            else
                result.Value = Value;

            return result;
        }


        #endregion
        #region 外部访问的属性

        /// <summary>
        /// 主表名
        /// </summary>
        public string Table
        {
            // Table name from the entity attribute; no alias, unlike the FROM clause built by
            // BuildFrom.
            get
            {
                return AttributeMng.EntityAttribute.TableName;
            }
        }

        /// <summary>
        /// Lazily creates the indexer once and reuses it. Field["Name"] returns the column mapped
        /// to property Name, and throws when the property has no column.
        /// </summary>
        public IStringIndex Field
        {
            get
            {
                if (fieldIndex == null)
                    fieldIndex = new FieldIndex(AttributeMng);

                return fieldIndex;
            }
        }

        private FieldIndex fieldIndex;

        /// <summary>
        /// Read-only string indexer over the attribute manager that turns property names into
        /// column names.
        /// </summary>
        private class FieldIndex : IStringIndex
        {
            private OrmAttributeMng attributeMng;
            public FieldIndex(OrmAttributeMng attributeMng)
            {
                this.attributeMng = attributeMng;
            }

            #region IStringIndex 成员

            public string this[string idx]
            {
                get
                {
                    // Looked up by property name; a property that exists but carries no ORM
                    // attribute is rejected the same way as an unknown name.
                    OrmInfo ormInfo = this.attributeMng.GetOrmInfoFormPropertyName(idx);

                    if (ormInfo == null || ormInfo.OrmAttribute == null)
                        throw new Exception(attributeMng.EntityType.FullName + "." + idx + " 没有对应的表字段!");

                    return ormInfo.OrmAttribute.FieldName;
                }
            }

            #endregion
        }

        #endregion


        #region 条件查询

        /// <summary>
        /// 根据条件或条件组生成查询条件SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="wheres"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        protected string BuildSqlFromWhereAtomList(string sql, IList<WhereAtom> wheres, IList<DbParameter> paras)
        {
            // Expects sql to end in a WHERE clause such as "Where 1 = 1", so each appended " and
            // (...)" stays valid. Null and disabled atoms are skipped, and a null or empty list
            // returns sql unchanged. Parameters are added to paras as each atom is turned into
            // SQL. Example: alias a0, one enabled string atom bound to Name with Equal "x" appends
            // " and (a0.Name = @a0_Name0)" and adds @a0_Name0 = "x".
            if (wheres == null || wheres.Count == 0)
                return sql;

            foreach (WhereAtom atom in wheres)
                if (atom != null && atom.Enabled)
                {
                    // The bound property name is trimmed before lookup, so " Name " and "Name"
                    // bind to the same column; a blank name throws.
                    string bind = atom.Bind.SafeTrim();
                    if (string.IsNullOrEmpty(bind))
                        throw new Exception("查询条件必须指定绑定的属性名：" + atom.ToString());

                    OrmInfo ormInfo = AttributeMng.GetOrmInfoFormPropertyName(bind);
                    if (ormInfo == null)
                        throw new Exception("查询条件指定的属性名不存在或没有对应的表字段：" + typeof(T).Name + "." + bind);

                    string identity;
                    // For a property filled from a joined table, the condition targets the source
                    // column in that joined table (its alias and field), because the property's
                    // own field name only exists as a select-list alias and cannot be used in
                    // WHERE.
                    if (ormInfo is JoinPropertyOrmInfo)
                    {
                        var tableAlias = (ormInfo as JoinPropertyOrmInfo).DataSource.Owner.TableAlias;
                        // When the alias is empty, null + field gives the bare field name with no
                        // leading dot.
                        identity = (string.IsNullOrEmpty(tableAlias) ? null : tableAlias + ".")
                            + (ormInfo as JoinPropertyOrmInfo).DataSource.OrmAttribute.FieldName;
                    }
                    else
                    {
                        var tableAlias = ormInfo.Owner.TableAlias;
                        identity = (string.IsNullOrEmpty(tableAlias) ? null : tableAlias + ".")
                            + ormInfo.OrmAttribute.FieldName;
                    }

                    sql = sql + " and (" + BuildWhereItem(atom, identity, paras) + ")";
                }


            return sql;
        }

        /// <summary>
        /// 把WHERE组合所生成的SQL代码转换为条件语句
        /// </summary>
        /// <param name="where"></param>
        /// <param name="identity"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        protected string BuildWhereItem(WhereAtom where, string identity, IList<DbParameter> paras)
        {
            // Picks the builder by the atom's runtime type, checked in this order; the first
            // matching test wins, and a type not listed here throws.
            if (where is WhereAtomBoolean)
                return BuildBooleanWhere(where as WhereAtomBoolean, identity, paras);
            if (where is WhereAtomString)
                return BuildStringWhere(where as WhereAtomString, identity, paras);
            if (where is WhereAtomDate)
                return BuildDateWhere(where as WhereAtomDate, identity, paras);
            if (where is WhereAtomInt)
                return BuildIntWhere(where as WhereAtomInt, identity, paras);
            if (where is WhereAtomDecimal)
                return BuildDecimalWhere(where as WhereAtomDecimal, identity, paras);
            if (where is WhereAtomGuidCode)
                return BuildGuidCodeWhere(where as WhereAtomGuidCode, identity, paras);
            if (where is WhereAtomIntCode)
                return BuildIntCodeWhere(where as WhereAtomIntCode, identity, paras);
            if (where is WhereAtomStringCode)
                return BuildStringCodeWhere(where as WhereAtomStringCode, identity, paras);
            if (where is WhereAtomTreeCode)
                return BuildTreeCodeWhere(where as WhereAtomTreeCode, identity, paras);

            throw new Exception("不能处理的条件类型：" + where.GetType().Name);
        }

        protected string BuildStringWhere(WhereAtomString where, string identity, IList<DbParameter> paras)
        {
            // The parameter name comes from the column identity with '.' replaced by '_', then the
            // count of parameters so far. For example, "a0.Name" with none before gives
            // "@a0_Name0", so two conditions bound to the same column get two names.
            string id = "@" + identity.Replace(".", "_") + paras.Count;
            switch (where.Compare)
            {
                case eStringCompare.Equal:
                    paras.Add(NewParameter(id, where.CompareValue));
                    return identity + " = " + id;
                case eStringCompare.Contains:
                    paras.Add(NewParameter(id, "%" + where.CompareValue + "%"));
                    return identity + " like " + id;
                case eStringCompare.UnEqual:
                    paras.Add(NewParameter(id, where.CompareValue));
                    return identity + " <> " + id;
                case eStringCompare.StartsWith:
                    paras.Add(NewParameter(id, where.CompareValue + "%"));
                    return identity + " like " + id;
                case eStringCompare.EndsWith:
                    paras.Add(NewParameter(id, "%" + where.CompareValue));
                    return identity + " like " + id;

                default:
                    throw new Exception("程序错误，未知的比较符： " + where.Compare);
            }
        }

        /// <summary>
        /// CompareKind is checked first; only when it is none of the named periods does Compare
        /// decide the condition. The period bounds are computed from DateTime.Now when the SQL is
        /// built, not when it runs.
        /// </summary>
        protected string BuildDateWhere(WhereAtomDate where, string identity, IList<DbParameter> paras)
        {
            string id = "@" + identity.Replace(".", "_") + paras.Count;

            switch (where.CompareKind)
            {
                // Every kind is a range of whole days: two parameters, suffixed Low and Top, from
                // the first day's midnight up to, not including, midnight after the last day, so
                // values with a time of day on the last day match too.
                case eTimeCompareKind.Today:
                    // For Today, Low is today's midnight and Top is the following midnight, so any
                    // time on today's date matches.
                    paras.Add(NewParameter(id + "Low", DateTime.Now.Date));
                    paras.Add(NewParameter(id + "Top", DateTime.Now.Date.AddDays(1)));
                    return identity + " >= " + id + "Low and " + identity + " < " + id + "Top";
                case eTimeCompareKind.Yesterday:
                    paras.Add(NewParameter(id + "Low", DateTime.Now.Date.AddDays(-1)));
                    paras.Add(NewParameter(id + "Top", DateTime.Now.Date));
                    return identity + " >= " + id + "Low and " + identity + " < " + id + "Top";
                case eTimeCompareKind.ThisWeek:
                    // Where the week starts is decided by the getFirstDateOfWeek and
                    // getLastDateOfWeek extensions; Top is the day after the last date they
                    // return.
                    paras.Add(NewParameter(id + "Low", DateTime.Now.Date.getFirstDateOfWeek()));
                    paras.Add(NewParameter(id + "Top", DateTime.Now.Date.getLastDateOfWeek().AddDays(1)));
                    return identity + " >= " + id + "Low and " + identity + " < " + id + "Top";
                case eTimeCompareKind.LastWeek:
                    // LastWeek shifts today back seven days and takes the week containing that
                    // day.
                    paras.Add(NewParameter(id + "Low", DateTime.Now.Date.AddDays(-7).getFirstDateOfWeek()));
                    paras.Add(NewParameter(id + "Top", DateTime.Now.Date.AddDays(-7).getLastDateOfWeek().AddDays(1)));
                    return identity + " >= " + id + "Low and " + identity + " < " + id + "Top";
                case eTimeCompareKind.ThisMonth:
                    paras.Add(NewParameter(id + "Low", DateTime.Now.Date.getFirstDateOfMonth()));
                    paras.Add(NewParameter(id + "Top", DateTime.Now.Date.getLastDateOfMonth().AddDays(1)));
                    return identity + " >= " + id + "Low and " + identity + " < " + id + "Top";
                case eTimeCompareKind.LastMonth:
                    // LastMonth steps back one calendar month first, so the range covers the whole
                    // previous month, whatever today's day number is.
                    paras.Add(NewParameter(id + "Low", DateTime.Now.Date.AddMonths(-1).getFirstDateOfMonth()));
                    paras.Add(NewParameter(id + "Top", DateTime.Now.Date.AddMonths(-1).getLastDateOfMonth().AddDays(1)));
                    return identity + " >= " + id + "Low and " + identity + " < " + id + "Top";
                case eTimeCompareKind.ThisYear:
                    paras.Add(NewParameter(id + "Low", DateTime.Now.Date.getFirstDateOfYear()));
                    paras.Add(NewParameter(id + "Top", DateTime.Now.Date.getLastDateOfYear().AddDays(1)));
                    return identity + " >= " + id + "Low and " + identity + " < " + id + "Top";
                case eTimeCompareKind.LastYear:
                    paras.Add(NewParameter(id + "Low", DateTime.Now.Date.AddYears(-1).getFirstDateOfYear()));
                    paras.Add(NewParameter(id + "Top", DateTime.Now.Date.AddYears(-1).getLastDateOfYear().AddDays(1)));
                    return identity + " >= " + id + "Low and " + identity + " < " + id + "Top";

                // StartsWith acts as a lower bound and EndsWith as an upper bound on
                // CompareValueLow; both take their inclusive "=" from IncludeLow. Contains is a
                // range from CompareValueLow to CompareValueTop, with IncludeLow and IncludeTop
                // choosing >= or > and <= or <.
                default:
                    switch (where.Compare)
                    {
                        case eValueCompare.Equal:
                            paras.Add(NewParameter(id, where.CompareValueLow));
                            return identity + " = " + id;
                        case eValueCompare.UnEqual:
                            paras.Add(NewParameter(id, where.CompareValueLow));
                            return identity + " <> " + id;
                        case eValueCompare.StartsWith:
                            paras.Add(NewParameter(id, where.CompareValueLow));
                            return identity + " >" + (where.IncludeLow ? "= " : " ") + id;
                        case eValueCompare.EndsWith:
                            paras.Add(NewParameter(id, where.CompareValueLow));
                            return identity + " <" + (where.IncludeLow ? "= " : " ") + id;
                        case eValueCompare.Contains:
                            paras.Add(NewParameter(id + "Low", where.CompareValueLow));
                            paras.Add(NewParameter(id + "Top", where.CompareValueTop));
                            // Example: IncludeLow true and IncludeTop false give "col >= @idLow
                            // and col < @idTop".
                            return identity + " >" + (where.IncludeLow ? "= " : " ") + id + "Low and "
                                + identity + " <" + (where.IncludeTop ? "= " : " ") + id + "Top";
                        default:
                            throw new Exception("程序错误，未知的比较符： " + where.Compare);
                    }
            }
        }

        /// <summary>
        /// Integer values are written into the SQL text as literals and no parameter is added.
        /// Example: Contains with Low 5, Top 10, IncludeLow true, IncludeTop false gives "col &gt;=
        /// 5 and col &lt; 10"; with IncludeLow false the first part becomes "col &gt; 5".
        /// </summary>
        protected string BuildIntWhere(WhereAtomInt where, string identity, IList<DbParameter> paras)
        {
            switch (where.Compare)
            {
                case eValueCompare.Equal:
                    return identity + " = " + where.CompareValueLow;
                case eValueCompare.UnEqual:
                    return identity + " <> " + where.CompareValueLow;
                case eValueCompare.StartsWith:
                    return identity + " >" + (where.IncludeLow ? "= " : " ") + where.CompareValueLow;
                case eValueCompare.EndsWith:
                    // Like the date builder, the upper bound here takes its "=" from IncludeLow.
                    return identity + " <" + (where.IncludeLow ? "= " : " ") + where.CompareValueLow;
                case eValueCompare.Contains:
                    return identity + " >" + (where.IncludeLow ? "= " : " ") + where.CompareValueLow + " and "
                        + identity + " <" + (where.IncludeTop ? "= " : " ") + where.CompareValueTop;
                default:
                    throw new Exception("程序错误，未知的比较符： " + where.Compare);
            }
        }

        /// <summary>
        /// Same comparison scheme as BuildIntWhere, with decimal values written into the text as
        /// literals rather than parameters.
        /// </summary>
        protected string BuildDecimalWhere(WhereAtomDecimal where, string identity, IList<DbParameter> paras)
        {
            switch (where.Compare)
            {
                case eValueCompare.Equal:
                    // The decimal is written with the invariant culture's point, whatever the
                    // current culture's decimal separator is.
                    return identity + " = " + where.CompareValueLow.ToString(CultureInfo.InvariantCulture);
                case eValueCompare.UnEqual:
                    return identity + " <> " + where.CompareValueLow.ToString(CultureInfo.InvariantCulture);
                case eValueCompare.StartsWith:
                    return identity + " >" + (where.IncludeLow ? "= " : " ") + where.CompareValueLow.ToString(CultureInfo.InvariantCulture);
                case eValueCompare.EndsWith:
                    return identity + " <" + (where.IncludeLow ? "= " : " ") + where.CompareValueLow.ToString(CultureInfo.InvariantCulture);
                case eValueCompare.Contains:
                    return identity + " >" + (where.IncludeLow ? "= " : " ") + where.CompareValueLow.ToString(CultureInfo.InvariantCulture) + " and "
                        + identity + " <" + (where.IncludeTop ? "= " : " ") + where.CompareValueTop.ToString(CultureInfo.InvariantCulture);
                default:
                    throw new Exception("程序错误，未知的比较符： " + where.Compare);
            }
        }

        /// <summary>
        /// For SQL Server the column is compared with 1 or 0; for other recognized kinds the column
        /// itself is the predicate, either "col" or "not col". Because the constructor turns Unknow
        /// into SQL Server, only a kind the connection string identifies as something else gets the
        /// bare form.
        /// </summary>
        protected string BuildBooleanWhere(WhereAtomBoolean where, string identity, IList<DbParameter> paras)
        {
            switch (this.DbKind)
            {
                case eDBKind.MicrosoftSqlServer:
                    return where.Compare == eBooleanCompare.True ? identity + " = 1" : identity + " = 0";
            }

            return where.Compare == eBooleanCompare.True ? identity : "not " + identity;
        }

        /// <summary>
        /// Code atoms support only exact match and mismatch; any other comparer throws.
        /// </summary>
        protected string BuildGuidCodeWhere(WhereAtomGuidCode where, string identity, IList<DbParameter> paras)
        {
            string id = "@" + identity.Replace(".", "_") + paras.Count;

            switch (where.Compare)
            {
                case eCodeCompare.Equal:
                    paras.Add(NewParameter(id, where.CompareValue));
                    return identity + " = " + id;
                case eCodeCompare.UnEqual:
                    paras.Add(NewParameter(id, where.CompareValue));
                    return identity + " <> " + id;
                default:
                    throw new Exception("程序错误，未知的比较符： " + where.Compare);
            }
        }

        protected string BuildIntCodeWhere(WhereAtomIntCode where, string identity, IList<DbParameter> paras)
        {
            string id = "@" + identity.Replace(".", "_") + paras.Count;

            switch (where.Compare)
            {
                case eCodeCompare.Equal:
                    paras.Add(NewParameter(id, where.CompareValue));
                    return identity + " = " + id;
                case eCodeCompare.UnEqual:
                    paras.Add(NewParameter(id, where.CompareValue));
                    return identity + " <> " + id;
                default:
                    throw new Exception("程序错误，未知的比较符： " + where.Compare);
            }
        }

        protected string BuildStringCodeWhere(WhereAtomStringCode where, string identity, IList<DbParameter> paras)
        {
            string id = "@" + identity.Replace(".", "_") + paras.Count;

            switch (where.Compare)
            {
                case eCodeCompare.Equal:
                    paras.Add(NewParameter(id, where.CompareValue));
                    return identity + " = " + id;
                case eCodeCompare.UnEqual:
                    paras.Add(NewParameter(id, where.CompareValue));
                    return identity + " <> " + id;
                default:
                    throw new Exception("程序错误，未知的比较符： " + where.Compare);
            }
        }

        /// <summary>
        /// Include matches the code and every code that begins with it; UnInclude negates that.
        /// Example: CompareValue "01" gives the parameter "01%", which matches "01" and "0103" but
        /// not "02".
        /// </summary>
        protected string BuildTreeCodeWhere(WhereAtomTreeCode where, string identity, IList<DbParameter> paras)
        {
            string id = "@" + identity.Replace(".", "_") + paras.Count;

            switch (where.Compare)
            {
                case eTreeCodeCompare.Equal:
                    paras.Add(NewParameter(id, where.CompareValue));
                    return identity + " = " + id;
                case eTreeCodeCompare.Include:
                    paras.Add(NewParameter(id, where.CompareValue + "%"));
                    return identity + " like " + id;
                case eTreeCodeCompare.UnInclude:
                    paras.Add(NewParameter(id, where.CompareValue + "%"));
                    return "not " + identity + " like " + id;
                default:
                    throw new Exception("程序错误，未知的比较符： " + where.Compare);
            }
        }

        #endregion
        #region 对象的保存

        /// <summary>
        /// 转入对象,将对象转储到数据库,并自动写入流水号属性
        /// </summary>
        /// <param name="InsertSql"></param>
        /// <param name="Params"></param>
        protected object InsertAndReturnId_MS(string InsertSql, IList<DbParameter> Params)
        {
            // The insert and "select @@IDENTITY" run on the same command inside one open
            // connection, so the identity read comes from the same session as the insert; closing
            // the connection between the two statements would lose it. The insert's parameters
            // stay attached to the command during the second statement but it does not use them.
            Conn.Open();
            try
            {
                DbCommand cmd = CreateCmdAndSetPara(InsertSql, Params);
                cmd.ExecuteNonQuery();
                cmd.CommandText = "select @@IDENTITY";
                return cmd.ExecuteScalar();
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// Cached insert statement, built on the first Add and reused for every later one.
        /// </summary>
        protected string insertSql;

        protected string BuildInsertSql()
        {
            string fields = null, values = null;

            //如果主键未定义自动生成，则显式添加主键
            if (AttributeMng.PKOrmInfo != null)
                if (AttributeMng.PKOrmInfo.PkAttribute.IsCustomerBuild || AttributeMng.PKOrmInfo.PropertyInfo.PropertyType == typeof(Guid))
                {
                    string fieldName = AttributeMng.PKOrmInfo.OrmAttribute.FieldName;
                    fields = (string.IsNullOrEmpty(fields) ? "" : fields + ", ")
                      + fieldName;

                    values = (string.IsNullOrEmpty(values) ? "" : values + ", ")
                                + "@" + fieldName;
                }


            foreach (OrmInfo pm in AttributeMng.PropertyOrmInfoList)
                if (pm.ByDBWrite)
                {
                    string fieldName = pm.OrmAttribute.FieldName;
                    fields = (string.IsNullOrEmpty(fields) ? "" : fields + ", ")
                      + fieldName;

                    values = (string.IsNullOrEmpty(values) ? "" : values + ", ")
                                + "@" + fieldName;
                }

            return "insert into " + AttributeMng.EntityAttribute.TableName + "(" + fields + ") values (" + values + ")";
        }


        /// <summary>
        /// 转入对象,将对象转储到数据库
        /// </summary>
        /// <param name="value">要存储的对象</param>
        public void Add(T value)
        {
            // A null entity is ignored without error.
            if (value == null)
                return;

            if (string.IsNullOrEmpty(insertSql))
                insertSql = BuildInsertSql();

            IList<DbParameter> Params = new List<DbParameter>();

            if (AttributeMng.PKOrmInfo != null)
            {
                // A Guid key that is not customer-built gets a fresh Guid written back into the
                // object before its parameter is read, so the caller sees the new key afterwards.
                // Customer-built keys are sent as the object already holds them.
                if (!AttributeMng.PKOrmInfo.PkAttribute.IsCustomerBuild
                    && AttributeMng.PKOrmInfo.PropertyInfo.PropertyType == typeof(Guid))
                    AttributeMng.PKOrmInfo.PropertyInfo.SetValue(value, Guid.NewGuid(), null);

                if (AttributeMng.PKOrmInfo.PkAttribute.IsCustomerBuild
                    || AttributeMng.PKOrmInfo.PropertyInfo.PropertyType == typeof(Guid))
                {
                    string fieldName = AttributeMng.PKOrmInfo.OrmAttribute.FieldName;

                    Params.Add(NewParameter("@" + fieldName,
                        AttributeMng.PKOrmInfo.PropertyInfo.GetValue(value, null)));
                }

            }

            // Uses the same ByDBWrite filter and the same "@" + column naming as BuildInsertSql,
            // so each placeholder in the cached statement receives a value.
            foreach (OrmInfo pm in AttributeMng.PropertyOrmInfoList)
                if (pm.ByDBWrite)
                    AddPara(Params, value, pm);


            // Keys supplied by the application need only the insert. Otherwise the generated
            // identity is read back and stored into the key property, converted to Int64 or Int32
            // to match its type. Any other key type reaches the exception after the row has
            // already been inserted.
            if (AttributeMng.PKOrmInfo == null || AttributeMng.PKOrmInfo.PkAttribute.IsCustomerBuild
                || AttributeMng.PKOrmInfo.PropertyInfo.PropertyType == typeof(Guid))    //对象为非自动生成主键
            {
                this.ExecuteNonQuery(insertSql, Params);
            }
            else        //对象为自动生成主键
            {
                object result = InsertAndReturnId_MS(insertSql, Params.ToArray());
                if (AttributeMng.PKOrmInfo.PropertyInfo.PropertyType == typeof(Int64))
                {
                    AttributeMng.PKOrmInfo.PropertyInfo.SetValue(value, Convert.ToInt64(result), null);
                }
                else if (AttributeMng.PKOrmInfo.PropertyInfo.PropertyType == typeof(int))
                {
                    AttributeMng.PKOrmInfo.PropertyInfo.SetValue(value, Convert.ToInt32(result), null);
                }
                else
                    throw (new Exception("Id类型请用Int64/Int32"));
            }
        }

        /// <summary>
        /// Each entity goes through Add separately, so each row is its own command with its own
        /// open and close; a null or empty list does nothing.
        /// </summary>
        public void Add(IList<T> values)
        {
            if (values == null || values.Count <= 0)
                return;

            foreach (T value in values)
                this.Add(value);
        }

        #endregion
        #region 查询方法


        /// <summary>
        /// Runs the full query without a row limit and returns the first row, or null when none
        /// match.
        /// </summary>
        public T QueryOne(params WhereAtom[] where)
        {
            IList<T> list = this.Query(where);
            if (list == null || list.Count == 0)
                return null;

            return list[0];
        }

        /// <summary>
        /// Wraps the atom array as a list; no atoms means no conditions at all.
        /// </summary>
        public IList<T> Query(params WhereAtom[] where)
        {
            if (where == null || (where.Length == 0))
                return Query(new List<WhereAtom>());

            return Query(new ArrayToGIList<WhereAtom>(where));
        }

        public IList<T> Query(IList<WhereAtom> where)
        {
            // A record count of 0 means no Top clause is added.
            return Query(where, null, 0);
        }

        public IList<T> Query(IList<WhereAtom> where, int maxRecordCount)
        {
            return Query(where, null, maxRecordCount);
        }

        public IList<T> Query(IList<WhereAtom> where, IList<OrderAtom> order)
        {
            return Query(where, order, 0);
        }

        /// <summary>
        /// Same conversion of the params array as Query, forwarded to the list overload.
        /// </summary>
        public int GetCount(params WhereAtom[] where)
        {
            if (where == null || (where.Length == 0))
                return GetCount(new List<WhereAtom>());

            return GetCount(new ArrayToGIList<WhereAtom>(where));
        }



        /// <summary>
        /// Separate cached maps for single-entity and collection reads, so the two paths do not
        /// rebuild each other's map when their column sets differ.
        /// </summary>
        protected BufOrmInfo[] MapBuf_GetEntity_DataReader;
        protected BufOrmInfo[] MapBuf_GetCollect_DataReader;

        /// <summary>
        /// Per reader column: its name, the mapped ORM entry (null when no property maps to it),
        /// and whether the value must pass through Convert.ChangeType before assignment.
        /// </summary>
        protected class BufOrmInfo
        {
            public string DataReaderFieldName;
            public bool Convert;
            public OrmInfo OrmInfo;
        }

        /// <summary>
        /// Reuses the old map when the reader has the same number of columns with the same names in
        /// the same order; otherwise builds a new one. Convert is set when the property's CLR type
        /// name and the provider's column type name differ, ignoring case, except for enum
        /// properties, which receive the reader value directly. Example: an Int32 property on a
        /// column reported as "int" compares "INT32" with "INT" and is converted.
        /// </summary>
        protected BufOrmInfo[] MakeMap(BufOrmInfo[] oldMap, IDataReader dr)
        {
            if (oldMap != null && (oldMap.Length == dr.FieldCount))
            {
                bool same = true;
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    // Names are compared case-sensitively, so a change only in letter case also
                    // triggers a rebuild.
                    if (oldMap[i].DataReaderFieldName != dr.GetName(i))
                    {
                        same = false;
                        break;
                    }
                }

                if (same)
                    return oldMap;      //没有变化，返回旧的Map
            }

            BufOrmInfo[] result = new BufOrmInfo[dr.FieldCount];
            for (int i = 0; i < dr.FieldCount; i++)
            {
                result[i] = new BufOrmInfo();
                result[i].DataReaderFieldName = dr.GetName(i);
                // Columns are matched to properties by field name, which is why GetFieldSql
                // aliases every selected column to its mapped field name.
                result[i].OrmInfo = AttributeMng.GetOrmInfoFormFieldName(result[i].DataReaderFieldName);
                if (result[i].OrmInfo != null && result[i].OrmInfo.PropertyInfo.PropertyType.Name.ToUpper() != dr.GetDataTypeName(i).ToUpper())
                {
                    if (!result[i].OrmInfo.PropertyInfo.PropertyType.IsEnum)
                        result[i].Convert = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Creates a new T and fills each mapped column that is not DBNull; a NULL column leaves
        /// the property at the value new T() gave it. Columns without a mapped property are
        /// skipped.
        /// </summary>
        protected T GetEntity(BufOrmInfo[] map, IDataReader dr)
        {
            T result = new T();

            #region 开始反数据化
            for (int i = 0; i < map.Length; i++)
                if (map[i].OrmInfo != null)
                    try
                    {
                        if (!dr.IsDBNull(i))
                            if (map[i].Convert)
                                map[i].OrmInfo.PropertyInfo.SetValue(result,
                                    System.Convert.ChangeType(dr[i], map[i].OrmInfo.PropertyInfo.PropertyType),
                                    null);
                            else
                                map[i].OrmInfo.PropertyInfo.SetValue(result, dr[i], null);
                    }
                    catch (Exception e)
                    {
                        // The wrapped exception names the column, both types and the property;
                        // only the message of the original exception is carried over.
                        throw new Exception("数据库反持久化对象的属性值时出错，\r\n  字段名： " + dr.GetName(i)
                            + "\r\n  字段类型： " + dr.GetDataTypeName(i)
                            + "\r\n\r\n" + "  属性名： " + map[i].OrmInfo.PropertyInfo.Name
                            + "\r\n  属性类型： " + map[i].OrmInfo.PropertyInfo.PropertyType
                            + "\r\n\r\n" + "  错误信息： " + e.Message);
                    }
            #endregion

            return result;
        }


        /// <summary>
        /// Reads at most the first row of the result; returns null when the reader has no rows.
        /// </summary>
        protected T GetEntity(string Sql, IList<DbParameter> paras)
        {
            Conn.Open();
            try
            {
                DbCommand cmd = CreateCmdAndSetPara(Sql, paras);
                var red = cmd.ExecuteReader();

                MapBuf_GetEntity_DataReader = MakeMap(MapBuf_GetEntity_DataReader, red);

                if (red.Read())
                    return GetEntity(MapBuf_GetEntity_DataReader, red);

                return null;
            }
            finally
            {
                Conn.Close();
            }
        }

        #region 读取信息的方法

        /// <summary>
        /// Maps every row; the result is an empty list, never null, when nothing matches.
        /// </summary>
        public IList<T> GetSqlResult(string Sql, IList<DbParameter> paras)
        {
            Conn.Open();
            try
            {
                DbCommand cmd = CreateCmdAndSetPara(Sql, paras);
                IDataReader red = cmd.ExecuteReader();

                MapBuf_GetCollect_DataReader = MakeMap(MapBuf_GetCollect_DataReader, red);

                IList<T> result = new List<T>();
                while (red.Read())
                    result.Add(GetEntity(MapBuf_GetCollect_DataReader, red));

                return result;
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 根据ID号读取对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public T GetEntity(object id)
        {
            // Requires a mapped key because the lookup is by key column.
            if (AttributeMng.PKOrmInfo == null)
                throw new Exception(typeof(T).Name + "没有定义PK,不可以调用Query(object id)");

            // The key is qualified with the main table alias and the parameter name joins alias
            // and column with an underscore. Example: alias a0 and key Id give "... Where 1 = 1
            // and a0.Id = @a0_Id".
            string fieldName = AttributeMng.TableAlias + "." + AttributeMng.PKOrmInfo.OrmAttribute.FieldName;
            string par = AttributeMng.TableAlias + "_" + AttributeMng.PKOrmInfo.OrmAttribute.FieldName;

            IList<DbParameter> paras = new List<DbParameter>();
            paras.Add(NewParameter("@" + par, id));
            string Sql = "Select " + GetQuerySql() + " and " + fieldName + " = @" + par;

            return GetEntity(Sql, paras);
        }




        /// <summary>
        /// Cached in QuerySql after the first build. The key column comes first, then every
        /// readable property, each line produced by GetFieldSql and joined with ", \r\n". The text
        /// has no leading "Select" so callers can put "Top n" in front, and it ends in "Where 1 =
        /// 1" so conditions can be appended.
        /// </summary>
        protected string GetQuerySql()
        {
            if (string.IsNullOrEmpty(QuerySql))
            {
                string fields = "";
                if (AttributeMng.PKOrmInfo != null)
                    fields = GetFieldSql(AttributeMng.PKOrmInfo);

                foreach (OrmInfo prop in AttributeMng.PropertyOrmInfoList)
                    if (prop.ByDBRead)
                        fields = (string.IsNullOrEmpty(fields) ? null : fields + ", \r\n") + GetFieldSql(prop);


                string from = BuildFrom();
                QuerySql = fields
                         + "\r\n\r\nFrom \r\n" + from
                         + "\r\n\r\nWhere 1 = 1";
            }

            return QuerySql;
        }
        protected string QuerySql;


        /// <summary>
        /// 根据List中的对象条件查询数据库,按order排序,将结果返回
        /// </summary>
        /// <param name="where"></param>
        /// <param name="order"></param>
        /// <param name="maxRecordCount"></param>
        /// <returns></returns>
        public IList<T> Query(IList<WhereAtom> where, IList<OrderAtom> order, int maxRecordCount)
        {
            // "Select Top n" is used when maxRecordCount is positive; zero or a negative count
            // means no limit.
            string sql = GetQuerySql();

            if (maxRecordCount > 0)
                sql = "Select Top " + maxRecordCount + "\r\n" + sql;
            else
                sql = "Select \r\n" + sql;

            IList<DbParameter> paras = new List<DbParameter>();

            // Conditions are appended before ORDER BY because the ORDER BY has to come last in the
            // statement.
            sql = BuildSqlFromWhereAtomList(sql, where, paras);

            // BuileOrder returns null when there is no ordering, and appending null leaves sql
            // unchanged.
            sql += BuileOrder(order);

            return GetSqlResult(sql, paras);
        }

        /// <summary>
        /// Two references to the same list, or two nulls, are equal; a null against a list is not;
        /// otherwise counts and then each element are compared with ordinal string equality.
        /// </summary>
        private bool CompareStringList(IList<string> a, IList<string> b)
        {
            if (a == b)
                return true;

            if (a == null && b != null || a != null && b == null)
                return false;

            if (a.Count != b.Count)
                return false;

            for (int i = 0; i < a.Count; i++)
                if (a[i] != b[i])
                    return false;

            return true;
        }

        /// <summary>
        /// Checks the cached exceptProperties field, not an argument; GetQuerySql assigns that
        /// field before calling this, so the check uses the list being built for.
        /// </summary>
        private bool inExceptProperties(string s)
        {
            if (exceptProperties == null
                || exceptProperties.Count == 0)
                return false;

            foreach (string str in exceptProperties)
                if (str == s)
                    return true;

            return false;
        }


        /// <summary>
        /// One cached head for excluded-property queries, kept together with the list it was built
        /// for; a call with a different list rebuilds it and replaces both, so alternating lists
        /// rebuild every time.
        /// </summary>
        string QuerySqlExcept;
        IList<string> exceptProperties;
        protected string GetQuerySql(IList<string> exceptProperties)
        {
            if (string.IsNullOrEmpty(QuerySqlExcept)
                || !this.CompareStringList(this.exceptProperties, exceptProperties))
            {
                this.exceptProperties = exceptProperties.GetCopy();

                string fields = "";
                if (AttributeMng.PKOrmInfo != null)
                    fields = GetFieldSql(AttributeMng.PKOrmInfo);

                foreach (OrmInfo prop in AttributeMng.PropertyOrmInfoList)
                    if (prop.ByDBRead && !this.inExceptProperties(prop.PropertyInfo.Name))
                        fields = (string.IsNullOrEmpty(fields) ? null : fields + ", \r\n") + GetFieldSql(prop);


                string from = BuildFrom();
                QuerySqlExcept = fields
                         + "\r\n\r\nFrom \r\n" + from
                         + "\r\nWhere 1 = 1";
            }

            return QuerySqlExcept;
        }

        /// <summary>
        /// 根据List中的对象条件查询数据库,按order排序,将结果返回
        /// </summary>
        /// <param name="where"></param>
        /// <param name="order"></param>
        /// <param name="exceptProperties"></param>
        /// <param name="maxRecordCount"></param>
        /// <returns></returns>
        public IList<T> Query(IList<WhereAtom> where, IList<OrderAtom> order, IList<string> exceptProperties, int maxRecordCount)
        {
            // Same steps as the three-argument Query, but the select list omits the named
            // properties.
            string sql = GetQuerySql(exceptProperties);

            if (maxRecordCount > 0)
                sql = "Select Top " + maxRecordCount + "\r\n" + sql;
            else
                sql = "Select \r\n" + sql;

            IList<DbParameter> paras = new List<DbParameter>();

            sql = BuildSqlFromWhereAtomList(sql, where, paras);

            sql += BuileOrder(order);

            return GetSqlResult(sql, paras);
        }


        /// <summary>
        /// No conditions or ordering, only the keyword search.
        /// </summary>
        public IList<T> BlurryQuery(string key, int maxRecordCount, params string[] properties)
        {
            return BlurryQuery(null, null, key, maxRecordCount, properties);
        }

        public IList<T> BlurryQuery(IList<WhereAtom> where, IList<OrderAtom> order, string key, int maxRecordCount, params string[] properties)
        {
            string sql = GetQuerySql();

            if (maxRecordCount > 0)
                sql = "Select Top " + maxRecordCount + "\r\n" + sql;
            else
                sql = "Select \r\n" + sql;

            IList<DbParameter> paras = new List<DbParameter>();
            sql = BuildSqlFromWhereAtomList(sql, where, paras);

            if (properties != null && properties.Length > 0 && !string.IsNullOrEmpty(key))
            {
                // The shared parameter is added once, however many properties reference it.
                paras.Add(NewParameter(cBlurryQueryKeypara, "%" + key + "%"));
                sql = BuildBlurryQueryWhere(sql, properties);
            }

            sql += BuileOrder(order);

            return GetSqlResult(sql, paras);
        }

        private const string cBlurryQueryKeypara = "@BlurryQueryKey";

        /// <summary>
        /// Each property must exist, be mapped to a column, and be of type string; otherwise it
        /// throws before any SQL runs.
        /// </summary>
        protected string BuildBlurryQueryWhere(string sql, string[] properties)
        {
            if (properties == null || properties.Length == 0)
                return sql;

            string s = "";
            foreach (string property in properties)
            {
                OrmInfo ormInfo = AttributeMng.GetOrmInfoFormPropertyName(property);
                if (ormInfo == null)
                    throw new Exception("查询条件指定的属性名不存在或没有对应的表字段：" + typeof(T).Name + "." + property);

                if (ormInfo.PropertyInfo.PropertyType != typeof(string))
                    throw new Exception("查询条件指定的属性必须是字符串类型：" + typeof(T).Name + "." + property);

                string identity;
                if (ormInfo is JoinPropertyOrmInfo)
                {
                    var tableAlias = (ormInfo as JoinPropertyOrmInfo).DataSource.Owner.TableAlias;
                    identity = (string.IsNullOrEmpty(tableAlias) ? null : tableAlias + ".")
                        + (ormInfo as JoinPropertyOrmInfo).DataSource.OrmAttribute.FieldName;
                }
                else
                {
                    var tableAlias = ormInfo.Owner.TableAlias;
                    identity = (string.IsNullOrEmpty(tableAlias) ? null : tableAlias + ".")
                        + ormInfo.OrmAttribute.FieldName;
                }

                string newStr = identity + " like " + cBlurryQueryKeypara;
                s = (string.IsNullOrEmpty(s) ? newStr : s + " or " + newStr);
            }

            return sql + " and (" + s + ")";
        }

        /// <summary>
        /// Builds " Order By a, b Desc " from the atoms in list order; null or empty input returns
        /// null. Alias and field are joined with a dot without the empty-alias check used for
        /// conditions. Example: Name ascending then Age descending gives " Order By a0.Name, a0.Age
        /// Desc ".
        /// </summary>
        protected string BuileOrder(IList<OrderAtom> order)
        {
            if (order == null || order.Count == 0)
                return null;

            string result = null;
            foreach (OrderAtom atom in order)
            {
                string bind = atom.OrderProperty.SafeTrim();
                if (string.IsNullOrEmpty(bind))
                    throw new Exception("必须指定排序的属性名：" + atom.ToString());

                OrmInfo ormInfo = AttributeMng.GetOrmInfoFormPropertyName(bind);
                if (ormInfo == null)
                    throw new Exception("指定排序的属性名不存在或没有对应的表字段：" + typeof(T).Name + "." + bind);

                string identity;
                if (ormInfo is JoinPropertyOrmInfo)
                {
                    identity = (ormInfo as JoinPropertyOrmInfo).DataSource.Owner.TableAlias
                        + "." + (ormInfo as JoinPropertyOrmInfo).DataSource.OrmAttribute.FieldName;
                }
                else
                    identity = ormInfo.Owner.TableAlias + "." + ormInfo.OrmAttribute.FieldName;

                // The first item starts from null so no leading comma is added.
                result = (string.IsNullOrEmpty(result) ? null : result + ", ")
                    + identity + (atom.IsDesc ? " Desc " : "");
            }

            result = " Order By " + result;
            return result;
        }

        /// <summary>
        /// 根据条件返回count
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int GetCount(IList<WhereAtom> where)
        {
            // The count statement is cached and uses the same FROM with joins as queries, so
            // conditions on joined properties work here and inner joins reduce the count the same
            // way they reduce query results.
            if (string.IsNullOrEmpty(GetCountSql))
            {
                string from = BuildFrom();
                GetCountSql = "Select count(1) From \r\n" + from + "\r\nWhere 1 = 1";
            }

            string sql = GetCountSql;

            IList<DbParameter> paras = new List<DbParameter>();

            sql = BuildSqlFromWhereAtomList(sql, where, paras);

            Conn.Open();
            try
            {
                DbCommand cmd = CreateCmdAndSetPara(sql, paras);
                // The scalar is converted with Convert.ToInt32 before the connection is closed.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            finally
            {
                Conn.Close();
            }
        }
        string GetCountSql;


        #endregion

        #endregion

        #region 删除方法

        /// <summary>
        /// With no atoms the statement keeps only "Where 1 = 1", so every row reachable through the
        /// FROM clause is deleted.
        /// </summary>
        public void Delete(params WhereAtom[] where)
        {
            if (where == null || (where.Length == 0))
                Delete(new List<WhereAtom>());
            else
                Delete(new ArrayToGIList<WhereAtom>(where));
        }


        /// <summary>
        /// Uses the "Delete alias From ..." form, which removes rows from the main table only while
        /// the joins serve to filter; the text is cached after first use. Inner joins limit which
        /// main-table rows can match.
        /// </summary>
        public void Delete(IList<WhereAtom> where)
        {
            if (string.IsNullOrEmpty(DeleteSql))
            {
                string from = BuildFrom();
                DeleteSql = "Delete " + AttributeMng.TableAlias
                    + " From \r\n" + from + "\r\nWhere 1 = 1";
            }

            string sql = DeleteSql;

            IList<DbParameter> paras = new List<DbParameter>();

            sql = BuildSqlFromWhereAtomList(sql, where, paras);

            ExecuteNonQuery(sql, paras);
        }
        string DeleteSql;

        #endregion

        #region 为在线生成组件而提供的方法

        /// <summary>
        /// 根据条件生成查询SQL
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public string GetQuerySql(IList<WhereAtom> where)
        {
            string fields = "";
            if (AttributeMng.PKOrmInfo != null)
                fields = GetFieldSql(AttributeMng.PKOrmInfo);

            foreach (OrmInfo prop in AttributeMng.PropertyOrmInfoList)
                if (prop.ByDBRead)
                    fields = (string.IsNullOrEmpty(fields) ? null : fields + ", \r\n") + GetFieldSql(prop);


            string from = BuildFrom();


            string sql = "Select \r\n" + fields + "\r\n\r\nFrom \r\n" + from + "\r\nWhere 1 = 1";

            IList<DbParameter> paras = new List<DbParameter>();

            return BuildSqlFromWhereAtomList(sql, where, paras);
        }

        #region 私有函数

        /// <summary>
        /// A joined property selects its source column from the joined table but aliases it to the
        /// property's own field name, so MakeMap can find it by that name. Example: "    a1.Name as
        /// DeptName".
        /// </summary>
        private string GetFieldSql(OrmInfo ormInfo)
        {
            if (ormInfo is JoinPropertyOrmInfo)
            {
                var jFKOrmInfo = ormInfo as JoinPropertyOrmInfo;
                return "    " + jFKOrmInfo.DataSource.Owner.TableAlias + "." + jFKOrmInfo.DataSource.OrmAttribute.FieldName + " as " + jFKOrmInfo.OrmAttribute.FieldName;
            }
            return "    " + ormInfo.Owner.TableAlias + "." + ormInfo.OrmAttribute.FieldName + " as " + ormInfo.OrmAttribute.FieldName;
        }

        /// <summary>
        /// The main table comes first with its alias, then each join property adds its joined table
        /// in property order, recursively through LinkTable.
        /// </summary>
        protected string BuildFrom()
        {
            if (AttributeMng.EntityAttribute == null)
                throw new Exception("自动构建查询条件的实体必须用OrmEntity标签指定对应的表，实体类：\r\n" + AttributeMng.EntityType.FullName);


            string result = "    " + AttributeMng.EntityAttribute.TableName + " " + AttributeMng.TableAlias + "\r\n";
            foreach (OrmInfo pm in AttributeMng.PropertyOrmInfoList)     //开始连接联机子表
                if (pm is JoinOrmInfo)
                    LinkTable(pm as JoinOrmInfo, ref result);


            return result;
        }

        /// <summary>
        /// 联上子表，递归向下
        /// </summary>
        /// <param name="joinOrmInfo"></param>
        /// <param name="From"></param>
        private void LinkTable(JoinOrmInfo joinOrmInfo, ref string From)
        {
            // A join entry without a joined entity mapping adds nothing.
            if (joinOrmInfo.JoinAttributeMng == null)
                return;

            // Access wants every earlier part of a multi-join FROM in parentheses, so each added
            // join wraps the text built so far; two joins yield "((T a0) join ... ) join ...".
            if (DbKind == eDBKind.MicrosoftAccess
                && !string.IsNullOrEmpty(From))
                From = "(" + From + ")";

            string Orcon = joinOrmInfo.Owner.TableAlias + "." + joinOrmInfo.OrmAttribute.FieldName;
            OrmInfo joinOwnerColumn;
            // The joined column is the property named by JoinToProperty when one is given,
            // otherwise the joined entity's key; if neither resolves, it throws.
            if (string.IsNullOrEmpty(joinOrmInfo.JoinFKAttribute.JoinToProperty))
                joinOwnerColumn = joinOrmInfo.JoinAttributeMng.PKOrmInfo;
            else
                joinOwnerColumn = joinOrmInfo.JoinAttributeMng.GetOrmInfoFormPropertyName(joinOrmInfo.JoinFKAttribute.JoinToProperty);

            if (joinOwnerColumn == null)
                throw new Exception(joinOrmInfo.Owner.EntityType.Name + "."
                    + joinOrmInfo.PropertyInfo.Name + "joinOrmInfo指定的JoinToProperty不存在");

            Orcon = Orcon + " = " + joinOwnerColumn.Owner.TableAlias + "." + joinOwnerColumn.OrmAttribute.FieldName;

            // AllowNull gives a left join, which keeps main rows whose foreign key finds no match;
            // otherwise an inner join drops them. This affects queries, counts and deletes alike.
            From += "    " + (joinOrmInfo.JoinFKAttribute.AllowNull ? "left join" : "inner join") + " "
                         + joinOrmInfo.JoinAttributeMng.EntityAttribute.TableName + " " +
                         joinOrmInfo.JoinAttributeMng.TableAlias + " on (" + Orcon + ")\r\n";

            // Recurses into the joined entity's own joins right after its table, so the FROM lists
            // tables depth-first.
            foreach (OrmInfo Cpm in joinOrmInfo.JoinAttributeMng.PropertyOrmInfoList)
                if (Cpm is JoinOrmInfo)
                {
                    JoinOrmInfo childJoinOrmInfo = Cpm as JoinOrmInfo;

                    if (childJoinOrmInfo.JoinAttributeMng != null)      //遍历自己身上的外联对象，把Table接着向后连接
                        LinkTable(childJoinOrmInfo, ref From);
                }
        }

        #endregion

        #endregion

        #region 数据库和表辅助方法

        /// <summary>
        /// True only when Open succeeds; the connection is closed again only if it actually opened.
        /// </summary>
        public bool TestDb()
        {
            try
            {
                Conn.Open();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// A select with a false WHERE returns no rows but fails when the table is absent; any
        /// exception yields false, so a missing table looks the same as any other failure of that
        /// statement. Missing mapping attributes throw before the database is reached.
        /// </summary>
        public bool TestTableExist()
        {
            if (AttributeMng.EntityAttribute == null)
                throw new Exception(typeof(T).Name + "没有加OrmEntityAttribute特性，不能通过Ormapping框架完成持久化");

            if (string.IsNullOrEmpty(AttributeMng.EntityAttribute.TableName))
                throw new Exception(typeof(T).Name + "必须设置FieldName特性指定持久化到哪张表");


            Conn.Open();
            try
            {
                System.Data.Common.DbCommand cmd = Conn.CreateCommand();

                cmd.CommandText = "select count(1) from " + AttributeMng.EntityAttribute.TableName + " where 1 = 2";
                cmd.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                Conn.Close();
            }
        }

        public void TryCreateTable()
        {
            if (TestTableExist())
                return;

            string cmdstr = null;

            if (AttributeMng.PKOrmInfo != null)       //如果定义了PK，则创建PK
            {
                string fieldName = AttributeMng.PKOrmInfo.PkAttribute.FieldName;
                Type pkType = AttributeMng.PKOrmInfo.PropertyInfo.PropertyType;

                if (pkType == typeof(Int64))
                {
                    cmdstr = fieldName + " bigint IDENTITY(1,1) NOT NULL";
                }
                else if (pkType == typeof(Guid))
                {
                    cmdstr = fieldName + " uniqueidentifier NOT NULL";
                }
                else if (pkType == typeof(Int32))
                {
                    cmdstr = fieldName + " int IDENTITY(1,1) NOT NULL";
                }
                else if (pkType == typeof(string))
                {
                    // String keys use the same default width as string foreign-key columns.
                    cmdstr = fieldName + " nvarchar(" + cStringFKFieldSize + ") NOT NULL";
                }
                else
                    throw new Exception("程序错误，没能校验出不合适的PK数据类型!");
            }

            // Only writable properties become columns; read-only join properties come from other
            // tables.
            foreach (OrmInfo pm in AttributeMng.PropertyOrmInfoList)
                if (pm.ByDBWrite)
                    cmdstr = (string.IsNullOrEmpty(cmdstr) ? "" : cmdstr + ", ") + GetCreateTableFieldNode(pm);


            if (AttributeMng.PKOrmInfo != null)
            {       //PK建成非空、唯一、遍历列
                // Example: table Emp with key Id adds ", CONSTRAINT [PK_Emp] PRIMARY KEY CLUSTERED
                // (Id)".
                cmdstr = cmdstr
                        + ", CONSTRAINT [PK_" + AttributeMng.EntityAttribute.TableName + "] "
                        + "PRIMARY KEY CLUSTERED ("
                        + AttributeMng.PKOrmInfo.PkAttribute.FieldName
                        + ")";
            }

            cmdstr = "CREATE TABLE " + AttributeMng.EntityAttribute.TableName + " (" + cmdstr + ")";


            this.ExecuteNonQuery(cmdstr, null);

            // Descriptions are added after CREATE TABLE because sp_addextendedproperty needs the
            // table and column to exist already.
            if (!string.IsNullOrEmpty(AttributeMng.EntityAttribute.Title))
            {
                this.ExecuteNonQuery("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'"
                        + AttributeMng.EntityAttribute.Title
                        + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'"
                        + AttributeMng.EntityAttribute.TableName + "'", null);
            }


            if (AttributeMng.PKOrmInfo != null)
                this.ExecuteNonQuery("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'主键' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'"
                        + AttributeMng.EntityAttribute.TableName
                        + "', @level2type=N'COLUMN',@level2name=N'"
                        + AttributeMng.PKOrmInfo.OrmAttribute.FieldName + "'", null);

            foreach (OrmInfo pm in AttributeMng.PropertyOrmInfoList)
            {
                if (pm.ByDBWrite && !string.IsNullOrEmpty(pm.OrmAttribute.Title))
                {
                    this.ExecuteNonQuery("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'"
                        + pm.OrmAttribute.Title
                        + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'"
                        + AttributeMng.EntityAttribute.TableName
                        + "', @level2type=N'COLUMN',@level2name=N'"
                        + pm.OrmAttribute.FieldName + "'", null);
                }
            }


            // Each writable column flagged Index gets a nonclustered ascending index named IX_
            // plus the table plus the column, for example IX_Emp_DeptId; TryCreateIndex builds the
            // same names.
            foreach (OrmInfo pm in AttributeMng.PropertyOrmInfoList)        //创建索引
                if (pm.ByDBWrite)
                    if ((pm.OrmAttribute is OrmValueAttribute && ((OrmValueAttribute)pm.OrmAttribute).Index)
                        || (pm.OrmAttribute is OrmJoinFKAttribute && ((OrmJoinFKAttribute)pm.OrmAttribute).Index))
                    {
                        string Uc = "IX_" + AttributeMng.EntityAttribute.TableName + "_" + pm.OrmAttribute.FieldName;
                        this.ExecuteNonQuery("CREATE NONCLUSTERED INDEX " + Uc + " ON "
                                + AttributeMng.EntityAttribute.TableName
                                + "(" + pm.OrmAttribute.FieldName + " ASC)"
                            , null);

                    }
        }


        /// <summary>
        /// Maps a writable property to a SQL Server column definition. Enums are stored as int,
        /// Memo strings as ntext and other strings as nvarchar of the attribute Size, or the
        /// default width when Size is not positive; decimal and double both become decimal(20, 8).
        /// Example: a string with Size 0 gives "Name nvarchar(50)". Join columns are typed from the
        /// property type, and unsupported types throw.
        /// </summary>
        protected string GetCreateTableFieldNode(OrmInfo pm)
        {
            Type t = pm.PropertyInfo.PropertyType;
            if (pm is ValueOrmInfo)
            {
                ValueOrmInfo ValueOrmInfo = pm as ValueOrmInfo;
                string fieldName = ValueOrmInfo.ValueAttribute.FieldName;

                if (t.IsEnum)
                    return fieldName + " int";
                if (t == typeof(int))
                    return fieldName + " int";
                else if (t == typeof(Int64))
                    return fieldName + " bigint";
                else if (t == typeof(string))
                {
                    if (ValueOrmInfo.ValueAttribute.ValueKind == eOrmValueKind.Memo)
                        return fieldName + " ntext";
                    else
                        return fieldName + " nvarchar(" +
                            (ValueOrmInfo.ValueAttribute.Size > 0 ? ValueOrmInfo.ValueAttribute.Size.ToString() :
                            cStringFKFieldSize.ToString()) + ")";
                }
                else if (t == typeof(DateTime))
                    return fieldName + " DateTime";
                else if (t == typeof(Decimal) || t == typeof(double))
                    return fieldName + " decimal(20, 8)";
                else if (t == typeof(Boolean))
                    return fieldName + " bit";
                else if (t == typeof(Guid))
                    return fieldName + " uniqueidentifier";
                else if (t == typeof(Byte[]))
                    return fieldName + " varbinary(MAX)";
                else
                    throw new Exception(typeof(T).Name + "." + pm.PropertyInfo.Name + "数据类型不支持: " + t.Name);
            }
            else if (pm is JoinOrmInfo)
            {
                JoinOrmInfo orcon = pm as JoinOrmInfo;
                string fieldName = orcon.JoinFKAttribute.FieldName;

                Type joinColType = pm.PropertyInfo.PropertyType;

                if (joinColType == typeof(Int64))
                    return fieldName + " bigint";
                else if (joinColType == typeof(Guid))
                    return fieldName + " uniqueidentifier";
                else if (joinColType == typeof(int))
                    return fieldName + " int";
                else if (joinColType == typeof(string))
                    return fieldName + " nvarchar(" + cStringFKFieldSize + ")";
                else
                    throw new Exception("程序错误，FK有不能识别的类型");
            }
            else
                throw new Exception("程序错误，MapForSave有不能识别的类型：" + pm.GetType().Name);
        }
        private const int cDictFieldSize = 50;
        /// <summary>
        /// Default width for string keys, string foreign keys and strings without a positive Size.
        /// </summary>
        private const int cStringFKFieldSize = 50;

        /// <summary>
        /// For each named property, probes the column with a select that returns no rows; any
        /// failure of the probe is taken as a missing column and answered with ALTER TABLE ADD plus
        /// its description. One command and one open connection serve the whole loop. A name that
        /// is not a writable main-table property throws, but columns added for earlier names stay.
        /// </summary>
        public void TryCreateField(params string[] propertis)
        {
            if (propertis == null || propertis.Length <= 0)
                return;

            Conn.Open();
            DbCommand cmd = Conn.CreateCommand();
            try
            {
                foreach (var property in propertis)
                {
                    var prop = AttributeMng.GetOrmInfoFormPropertyName(property);
                    if (prop == null || prop.OrmAttribute == null || !prop.ByDBWrite)
                        throw new Exception(AttributeMng.EntityType.Name + "." + property + "不存在或不是一个映射到主表的属性");


                    try
                    {
                        cmd.CommandText = "select " + prop.OrmAttribute.FieldName
                            + " from " + AttributeMng.EntityAttribute.TableName
                            + " where 1 = 2";
                        cmd.ExecuteNonQuery();
                        continue;
                    }
                    catch
                    {
                        cmd.CommandText = "ALTER TABLE " + AttributeMng.EntityAttribute.TableName
                                + " ADD " + this.GetCreateTableFieldNode(prop);
                        cmd.ExecuteNonQuery();

                        if (!string.IsNullOrEmpty(prop.OrmAttribute.Title))
                        {
                            cmd.CommandText = "EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'"
                                            + prop.OrmAttribute.Title
                                            + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'"
                                            + AttributeMng.EntityAttribute.TableName
                                            + "', @level2type=N'COLUMN',@level2name=N'"
                                            + prop.OrmAttribute.FieldName + "'";
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// Returns a row when the legacy catalog views sysobjects and sysindexes hold an index on a
        /// user table with the given name, using the filters written in the query; the name is
        /// inserted with string.Format.
        /// </summary>
        private const string cFindIndexSql = "SELECT 1 FROM sysobjects o JOIN sysindexes i ON o.id = i.id WHERE o.type = 'U' AND i.status & 64 = 0 AND i.indid < 255    AND i.name = '{0}'";

        /// <summary>
        /// Only properties flagged Index are acted on; others pass without error. An index is
        /// created only when the lookup finds none by the IX_ name that TryCreateTable uses.
        /// </summary>
        public void TryCreateIndex(params string[] propertis)
        {
            if (propertis == null || propertis.Length <= 0)
                return;

            foreach (string property in propertis)
            {
                var prop = AttributeMng.GetOrmInfoFormPropertyName(property);
                if (prop == null || prop.OrmAttribute == null || !prop.ByDBWrite)
                    throw new Exception(AttributeMng.EntityType.Name + "." + property + "不存在或不是一个映射到主表的属性");


                if ((prop.OrmAttribute is OrmValueAttribute && ((OrmValueAttribute)prop.OrmAttribute).Index)
                    || (prop.OrmAttribute is OrmJoinFKAttribute && ((OrmJoinFKAttribute)prop.OrmAttribute).Index))
                {
                    string indexName = "IX_" + AttributeMng.EntityAttribute.TableName + "_" + prop.OrmAttribute.FieldName;
                    object s = null;

                    Conn.Open();
                    try
                    {
                        var sql = string.Format(cFindIndexSql, indexName);
                        // ExecuteScalar gives null when the lookup returns no rows, which is what
                        // marks the index as absent.
                        s = CreateCmdAndSetPara(sql, null).ExecuteScalar();
                    }
                    finally
                    {
                        Conn.Close();
                    }

                    if (s == null)
                    {
                        this.ExecuteNonQuery("CREATE NONCLUSTERED INDEX " + indexName + " ON "
                                + AttributeMng.EntityAttribute.TableName
                                + "(" + prop.OrmAttribute.FieldName + " ASC)"
                            , null);
                    }
                }
            }
        }

        #endregion

        #region 更新操作相关的方法

        /// <summary>
        /// One delete-by-key statement shared by DeleteEntity, Delete(T) and
        /// Delete(IList&lt;T&gt;), built by whichever of them runs first. It names the table
        /// directly, without alias or joins.
        /// </summary>
        protected string deleteSql;

        /// <summary>
        /// 转出对象,从数据库中根据ID删除数据
        /// </summary>
        public void DeleteEntity(object Id)
        {
            // Deletes by a key value supplied directly rather than read from an entity.
            if (AttributeMng.PKOrmInfo == null)
                throw new Exception(typeof(T).Name + "没有定义PK,不可以调用Delete(T value)");

            string pk = AttributeMng.PKOrmInfo.OrmAttribute.FieldName;

            if (string.IsNullOrEmpty(deleteSql))
                deleteSql = "delete from " + AttributeMng.EntityAttribute.TableName
                      + " where " + pk + " = @" + pk;

            IList<DbParameter> paras = new List<DbParameter>();
            paras.Add(NewParameter("@" + pk, Id));

            ExecuteNonQuery(deleteSql, paras);
        }



        /// <summary>
        /// 转出对象,从数据库中根据ID删除数据
        /// </summary>
        public void Delete(T value)
        {
            if (AttributeMng.PKOrmInfo == null)
                throw new Exception(typeof(T).Name + "没有定义PK,不可以调用Delete(T value)");

            string pk = AttributeMng.PKOrmInfo.OrmAttribute.FieldName;

            if (string.IsNullOrEmpty(deleteSql))
                deleteSql = "delete from " + AttributeMng.EntityAttribute.TableName
                      + " where " + pk + " = @" + pk;

            IList<DbParameter> paras = new List<DbParameter>();
            // The key is read from the entity's key property through reflection.
            paras.Add(NewParameter("@" + pk, AttributeMng.PKOrmInfo.PropertyInfo.GetValue(value, null)));

            ExecuteNonQuery(deleteSql, paras);
        }

        public void Delete(IList<T> values)
        {
            if (AttributeMng.PKOrmInfo == null)
                throw new Exception(typeof(T).Name + "没有定义PK,不可以调用Delete(IList<T> values)");

            string pk = AttributeMng.PKOrmInfo.OrmAttribute.FieldName;

            if (string.IsNullOrEmpty(deleteSql))
                deleteSql = "delete from " + AttributeMng.EntityAttribute.TableName
                      + " where " + pk + " = @" + pk;


            // Each entity is deleted by its own command with its own open and close.
            foreach (T value in values)
            {
                IList<DbParameter> paras = new List<DbParameter>();
                paras.Add(NewParameter("@" + pk, AttributeMng.PKOrmInfo.PropertyInfo.GetValue(value, null)));

                ExecuteNonQuery(deleteSql, paras);
            }
        }

        protected string BuildUpdateSql()
        {
            string flds = "";
            foreach (OrmInfo ormInfo in AttributeMng.PropertyOrmInfoList)
                if (ormInfo.ByDBWrite)
                    flds = (string.IsNullOrEmpty(flds) ? "" : flds + ", ")
                        + ormInfo.OrmAttribute.FieldName + " = @" + ormInfo.OrmAttribute.FieldName;

            string pk = AttributeMng.PKOrmInfo.OrmAttribute.FieldName;

            var s = "update " + AttributeMng.EntityAttribute.TableName + " set " + flds
                              + " where " + pk + " = @" + pk;
            return s;
        }

        /// <summary>
        /// Cached full-row update statement built on first use.
        /// </summary>
        protected string updateSql;

        /// <summary>
        /// 转出对象,从数据库中根据ID修改对象
        /// </summary>
        /// <param name="value"></param>
        public void Update(T value)
        {
            if (AttributeMng.PKOrmInfo == null)
                throw new Exception(typeof(T).Name + "没有定义PK,不可以调用Update(T value)");

            if (string.IsNullOrEmpty(updateSql))
                updateSql = BuildUpdateSql();

            IList<DbParameter> paras = new List<DbParameter>();
            // Parameters follow the same filter and naming as BuildUpdateSql, and the key
            // parameter is added last.
            foreach (OrmInfo ormInfo in AttributeMng.PropertyOrmInfoList)
                if (ormInfo.ByDBWrite)
                    AddPara(paras, value, ormInfo);

            string pk = AttributeMng.PKOrmInfo.OrmAttribute.FieldName;
            paras.Add(NewParameter("@" + pk, AttributeMng.PKOrmInfo.PropertyInfo.GetValue(value, null)));

            ExecuteNonQuery(updateSql, paras);
        }

        public void Update(IList<T> values)
        {
            foreach (T value in values)
                this.Update(value);
        }

        /// <summary>
        /// Each entity is updated separately with the same property list.
        /// </summary>
        public void Update(IList<T> values, params string[] properties)
        {
            foreach (T value in values)
                this.Update(value, properties);
        }

        /// <summary>
        /// 转出对象,从数据库中根据ID修改指定的属性
        /// </summary>
        /// <param name="value"></param>
        /// <param name="properties"></param>
        public void Update(T value, params string[] properties)
        {
            // The SET list depends on the property names, so this statement is built on every call
            // instead of cached. The key property cannot be in the list, and each name must be a
            // writable mapped property. Example: properties "Name" give "update Emp set Name =
            // @Name where Id = @Id".
            if (AttributeMng.PKOrmInfo == null)
                throw new Exception(typeof(T).Name + "没有定义PK,不可以调用Update(T value)");


            string flds = "";
            IList<DbParameter> paras = new List<DbParameter>();
            foreach (string s in properties)
            {
                if (s == AttributeMng.PKOrmInfo.PropertyInfo.Name)
                    throw new Exception("靠PK识别记录，PK本身不可Update:" + typeof(T).Name + "." + s);

                OrmInfo ormInfo = AttributeMng.GetOrmInfoFormPropertyName(s);
                if (ormInfo == null || !ormInfo.ByDBWrite)
                    throw new Exception(typeof(T).Name + "." + s + " 属性不存或不可更新");

                flds = (string.IsNullOrEmpty(flds) ? "" : flds + ", ")
                    + ormInfo.OrmAttribute.FieldName
                    + " = @" + ormInfo.OrmAttribute.FieldName;

                AddPara(paras, value, ormInfo);
            }

            string pk = AttributeMng.PKOrmInfo.OrmAttribute.FieldName;
            string u = "update " + AttributeMng.EntityAttribute.TableName + " set " + flds
                              + " where " + pk + " = @" + pk;
            paras.Add(NewParameter("@" + pk, AttributeMng.PKOrmInfo.PropertyInfo.GetValue(value, null)));

            ExecuteNonQuery(u, paras);
        }

        #region 私有方法

        /// <summary>
        /// Reads the property value and adds a parameter named "@" plus the column name. When the
        /// property allows null and IsDefault reports true, DBNull is sent so the column gets SQL
        /// NULL instead of NewParameter's empty-string substitution. AllowCutStr strings are cut to
        /// Size: Size 5 turns "abcdefg" into "abcde", and a Size of 0 cuts any non-empty string to
        /// "".
        /// </summary>
        private void AddPara(IList<DbParameter> paras, object value, OrmInfo ormInfo)
        {
            object v = ormInfo.PropertyInfo.GetValue(value, null);

            if (ormInfo.AllowNull && v.IsDefault())
                paras.Add(NewParameter("@" + ormInfo.OrmAttribute.FieldName, DBNull.Value));
            else if (v != null
                && ormInfo is ValueOrmInfo
                && ormInfo.PropertyInfo.PropertyType == typeof(string)
                && ((ormInfo as ValueOrmInfo).OrmAttribute as OrmValueAttribute).ValueKind == eOrmValueKind.AllowCutStr)
            {
                string str = v.ToString();
                int size = ((ormInfo as ValueOrmInfo).OrmAttribute as OrmValueAttribute).Size;

                if (str.Length > size)
                    str = str.Substring(0, size);

                paras.Add(NewParameter("@" + ormInfo.OrmAttribute.FieldName, str));
            }
            else
                paras.Add(NewParameter("@" + ormInfo.OrmAttribute.FieldName, v));
        }

        #endregion
        #endregion

    }

}
