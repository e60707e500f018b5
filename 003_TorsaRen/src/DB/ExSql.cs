/*
 * Builds small SQL fragments whose syntax differs between database engines, such as a row limit, a
 * date literal or a date-to-text conversion. An instance fixes the engine kind once, either given
 * directly or detected from a connection string by GetDbKind, and each instance method switches on
 * that stored kind. The switches handle only Access, SQL Server and Oracle, so any other kind,
 * including Unknow from detection, makes those methods throw. The static name tables and
 * GetTopSQLStr need no instance.
 */
using System;
using System.Xml.Serialization;
using TorsaRen.Framework.Config;
using System.Xml.Schema;
using System.Windows.Forms;
using TorsaRen.Extend;

namespace TorsaRen.DB
{
    /// <summary>
    /// 处理DBConnect里解决步骤之间的Sql语句
    /// </summary>
    public class ExSql
    {
        public static string[] cSubStrFun = new string[]{
                                            "subStr",
                                            "mid",
                                            "substring",
                                            "subStr"};

        public static string[] cStrLengthFun = new string[] { "length",
                                                              "",
                                                              "len",
                                                              "length",
                                                              "length"};

        public static string[] cStrLinkSymbol = new string[] { "+",
                                                               "+",
                                                               "+",
                                                               "||"};

         public static string[] cBlobFieldName = new string[] { "blob",
                                                                "memo",
                                                                "blob",
                                                                "blob"};

         public static string[] cDateTimeFieldName = new string[] { "dateTime",
                                                                    "dateTime",
                                                                    "dateTime",
                                                                    "date"};

         public static string[] cVarCharFieldName = new string[] { "varChar",
                                                                   "varChar",
                                                                   "varChar",
                                                                   "varChar2"};

         public static string[] cLengthFunName = new string[] { "Length",
                                                                "Len",
                                                                "Length",
                                                                "Length"};

         /// <summary>
         /// Set by both constructors; nothing in this class changes it afterwards, so all methods
         /// of one instance target the same engine.
         /// </summary>
         protected eDBKind _DBKind;

         public static string GetTopSQLStr(int value)
         {
             // A value of 10 gives " Top 10 ", while zero or a negative value gives an empty
             // string and so no row limit. The spaces on both sides let the text be placed between
             // SELECT and the column list without extra padding.
             if (value > 0)
                 return " Top " + value + " ";
             else
                 return "";             
         }

         /// <summary>
         /// 取当前数据库sql语句中转换一个日期值中的字符串为日期值的字符串
         /// </summary>
         /// <param name="dateStr">要转换的字符串必须要yyyy-mm-dd格式的 否则结果就会错误</param>
         /// <returns>转换后的Sql串</returns>
         public string GetToDateSql(string dateStr)
         {
             // dateStr is placed between the delimiters exactly as given, so for a string d Access
             // gets #d#, SQL Server gets 'd' and Oracle gets a to_Date call using the yyyy-mm-dd
             // mask.
             switch (_DBKind)
             {
                 case eDBKind.MicrosoftAccess:
                     return "#" + dateStr + "#";
                 case eDBKind.MicrosoftSqlServer:
                     return "'" + dateStr + "'";
                 case eDBKind.Oracle:
                     return "to_Date(\"" + dateStr + "\", \"yyyy-mm-dd\")";
                 default:
                     throw( new Exception("类型错误：" + _DBKind));
             }
         }
         /// <summary>
         /// Uses the same wrapping as the string overload, but the DateTime becomes text through
         /// its default ToString, which follows the current thread culture and includes the time of
         /// day.
         /// </summary>
         public string GetToDateSql(DateTime date)
         {
             switch (_DBKind)
             {
                 case eDBKind.MicrosoftAccess:
                     return "#" + date + "#";
                 case eDBKind.MicrosoftSqlServer:
                     return "'" + date + "'";
                 case eDBKind.Oracle:
                     return "to_Date(\"" + date + "\", \"yyyy-mm-dd\")";
                 default:
                     throw (new Exception("类型错误：" + _DBKind));
             }
         }


         //得到将dateTime字段转换到yyyy-mm-dd格式的函数
         public string getDateTimeToStrSql(string dateTimeFieldName)
         {
             // Wraps a column name in the engine's date-to-text function; in SQL Server, style 120
             // of convert yields text in the form yyyy-mm-dd hh:mi:ss.
             switch (_DBKind)
             {
                 case eDBKind.MicrosoftAccess:
                     return "cDate(" + dateTimeFieldName + ")";
                 case eDBKind.MicrosoftSqlServer:
                     return "convert(varchar, " + dateTimeFieldName + ", 120)";
                 case eDBKind.Oracle:
                     return "to_char(" + dateTimeFieldName + ", \"yyyy-mm-dd\")";
                 default:
                     throw (new Exception("类型错误：" + _DBKind));
             }
         }
 
        public eDBKind DBKind
        {
            get
            {
                return _DBKind;
            }
        }
        /// <summary>
        /// 构造函数 要求必须给定DBKind数值 在这里会对字符串等进行一些处理
        /// </summary>
        /// <param name="DBKind"></param>
        public ExSql(eDBKind DBKind)
        {
            _DBKind = DBKind;
        }
        /// <summary>
        /// 自动根据连接字符串进行判断 Sql服务器 与Access数据库相同的部分中间层是可以通用的 规则弹性太大 固定分成两类 
        /// Microsoft.Jet.OLEDB   类型为MDB文件
        /// SQLOLEDB              类型为SQL服务器
        /// 
        /// </summary>
        /// <param name="connStr"></param>
        public ExSql(String connStr)
        {
            // Detection may yield Unknow. Construction still succeeds, but the date methods then
            // throw.
            _DBKind = GetDbKind(connStr);
        }

        public static eDBKind GetDbKind(String connStr)
        {
            // IndexOf returns -1 when the marker is absent, so 0 <= means it was found anywhere in
            // the string. Access is tested first, so a string holding both markers counts as
            // Access. A null connStr throws NullReferenceException.
            if (0 <= connStr.IndexOf("Microsoft.Jet.OLEDB."))
                return eDBKind.MicrosoftAccess;
            else if (0 <= connStr.IndexOf("SQLOLEDB."))
                return eDBKind.MicrosoftSqlServer;
            else
                return eDBKind.Unknow;
        }
    }
}
