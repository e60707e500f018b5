/*
 * Opens the dictionary maintenance window. Main connects to a database file, asks OrmPlanar to
 * create the tables for DictionaryDepict and DictionaryNode, then gives the form a manager built
 * on that connection and an XML config file. The nested manager supplies the module list and
 * builds a node manager for each dictionary depict.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using SqlServerStandIn;
using TorsaRen.Develop.CommDictionary;
using TorsaRen.Develop.CommDictionary.UI;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.ORM;

namespace Example
{
    /// <summary>
    /// 示例：在 SQL Server 替身上打开字典系统维护窗口。参数 --developer 以开发人员身份打开。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 调用方提供的部分：功能模块列表和每个字典的内容管理器
        /// </summary>
        class ExampleDictionaryMng : DictionaryMng
        {
            /// <summary>
            /// Kept so that every node manager made in CreateNodeMng uses the same connection as
            /// the depict data access.
            /// </summary>
            private DbConnection conn;

            public ExampleDictionaryMng(DbConnection conn, bool isDeveloper)
                : base(new DictionaryDAC(conn), isDeveloper)
            {
                this.conn = conn;
            }

            public override IList<string> ModuleList
            {
                // A new array on every read; the three module names are fixed.
                get { return new string[] { "订单", "客户", "库存" }; }
            }

            protected override IDictionaryNodeMng CreateNodeMng(DictionaryDepict depict)
            {
                return new DictionaryNodeMng(new DictionaryNodeDAC(conn), depict);
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            DbConnection conn = new SqlServerConnection(Path.Combine(dir, "example.db"));
            // Done before the form is created, so the tables are set up ahead of any use by the
            // managers.
            new OrmPlanar<DictionaryDepict>(conn).TryCreateTable();
            new OrmPlanar<DictionaryNode>(conn).TryCreateTable();

            DictionaryMainFm fm = new DictionaryMainFm();
            // Developer mode is on only when an argument equals --developer exactly; otherwise
            // Array.IndexOf gives -1.
            fm.DepictMng = new ExampleDictionaryMng(conn, Array.IndexOf(args, "--developer") >= 0);
            fm.Config = new ConfigXML(Path.Combine(dir, "example.xml"), false);
            // Runs the message loop until the form closes; Windows Forms needs the STAThread set
            // on Main.
            Application.Run(fm);
        }
    }
}
