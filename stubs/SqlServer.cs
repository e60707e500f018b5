// 替身（stand-in）：代替 SQL Server。SqlServerConnection 是一个 DbConnection，把工作交给 SQLite
// （Debian 的 Mono.Data.Sqlite，数据库是一个文件），执行前只把本项目代码发出的几种 SQL Server 写法
// 改写成 SQLite 的写法：Select Top n、select @@IDENTITY、Delete 别名 From ...、建表的 IDENTITY、
// CONSTRAINT ... CLUSTERED、WITH (...) ON [PRIMARY]、(MAX)、方括号、NONCLUSTERED INDEX、
// sysobjects/sysindexes 的索引查询；sp_addextendedproperty（列说明）在 SQLite 中没有对应，不执行。
// 列按声明的类型返回值（int 为 Int32，bit 为 Boolean，bigint 为 Int64），与 SQL Server 相同。
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class SqlServerConnection : DbConnection
    {
        private SqliteConnection inner;

        /// <param name="fileName">数据库文件，不存在时自动创建</param>
        public SqlServerConnection(string fileName)
        {
            // This takes a file path, not a SQL Server connection string, so ConnectionString
            // reports the SQLite form built here.
            inner = new SqliteConnection("Data Source=" + fileName + ";Version=3");
        }

        public override string ConnectionString
        {
            get { return inner.ConnectionString; }
            set { inner.ConnectionString = value; }
        }
        public override string Database { get { return inner.Database; } }
        public override string DataSource { get { return inner.DataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }
        public override void ChangeDatabase(string databaseName) { inner.ChangeDatabase(databaseName); }
        public override void Open() { inner.Open(); }
        public override void Close() { inner.Close(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlServerCommand(this, inner.CreateCommand());
        }
    }

    public class SqlServerCommand : DbCommand
    {
        private DbConnection connection;
        private SqliteCommand inner;
        private string commandText;

        internal SqlServerCommand(DbConnection connection, SqliteCommand inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value; }
        }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (SqliteTransaction)value; } }

        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// This does nothing here. SqlCommand.Prepare sends the statement to the server to be
        /// prepared.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        public override int ExecuteNonQuery()
        {
            return Translate() ? inner.ExecuteNonQuery() : 0;
        }

        public override object ExecuteScalar()
        {
            return Translate() ? inner.ExecuteScalar() : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Translate();
            return inner.ExecuteReader(behavior);
        }

        /// <summary>
        /// 把CommandText改写为SQLite的写法交给内部命令；没有对应写法的语句返回false，不执行
        /// </summary>
        private bool Translate()
        {
            string sql = ToSqlite(commandText);
            if (sql == null) return false;
            inner.CommandText = sql;
            return true;
        }

        private const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public static string ToSqlite(string sql)
        {
            if (Regex.IsMatch(sql, @"^\s*EXEC\s+sys\.sp_addextendedproperty", Opt)) return null;
            // This returns a long from SQLite. SQL Server's @@IDENTITY comes back as a decimal.
            if (Regex.IsMatch(sql, @"^\s*select\s+@@IDENTITY\s*$", Opt)) return "select last_insert_rowid()";

            Match m = Regex.Match(sql, @"\bFROM\s+sysobjects\b.*\bi\.name\s*=\s*'([^']*)'", Opt);
            if (m.Success) return "select 1 from sqlite_master where type = 'index' and name = '" + m.Groups[1].Value + "'";

            // Delete TA From T TA [join ...] Where ...: 按别名选出行号再删除
            m = Regex.Match(sql, @"^\s*Delete\s+(\w+)\s+From\s+(\w+)\s+(\w+)\b(.*)$", Opt);
            if (m.Success && m.Groups[1].Value == m.Groups[3].Value)
                return "Delete From " + m.Groups[2].Value + " Where rowid in (Select " + m.Groups[1].Value
                    + ".rowid From " + m.Groups[2].Value + " " + m.Groups[3].Value + m.Groups[4].Value + ")";

            m = Regex.Match(sql, @"^\s*Select\s+Top\s+(\d+)\b(.*)$", Opt);
            if (m.Success) return "Select " + m.Groups[2].Value + " Limit " + m.Groups[1].Value;

            if (Regex.IsMatch(sql, @"^\s*(CREATE|ALTER)\b", Opt))
            {
                sql = Regex.Replace(sql, @"\bWITH\s*\([^)]*\)", " ", Opt);
                string identity = @"(\[?\w+\]?)\s+\[?(big)?int\]?\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+NOT\s+NULL";
                if (Regex.IsMatch(sql, identity, Opt))
                {
                    sql = Regex.Replace(sql, identity, "$1 integer PRIMARY KEY AUTOINCREMENT", Opt);
                    sql = Regex.Replace(sql, @",\s*CONSTRAINT\s+\[?\w+\]?\s+PRIMARY\s+KEY\s+(NON)?CLUSTERED\s*\([^)]*\)", "", Opt);
                }
                sql = Regex.Replace(sql, @"\b(TEXTIMAGE_)?ON\s+\[PRIMARY\]", "", Opt);
                sql = Regex.Replace(sql, @"\b(NON)?CLUSTERED\b", "", Opt);
                sql = Regex.Replace(sql, @"\(\s*MAX\s*\)", "", Opt);
                sql = sql.Replace("[", "").Replace("]", "");
            }
            return sql;
        }
    }
}
