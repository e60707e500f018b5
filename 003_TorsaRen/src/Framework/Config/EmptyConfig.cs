/*
 * Base class for configuration stores. The typed readers and writers all go through the virtual
 * ReadString and WriteString, so a subclass such as ConfigXML only overrides those two. Used as
 * is, it stores nothing: writes succeed without effect and every read gives "", so Exist is always
 * true and the typed reads fall back to their defaults. The typed reads write their default back
 * when a value is absent, so the first read of a key creates it.
 */
using System;
using TorsaRen.Extend;

namespace TorsaRen.Framework.Config
{
    public class EmptyConfig:IConfig
    {
        #region 其他方法

        public bool Exist(string Section, string Key)
        {
            // A stored empty string still counts as existing; only null means absent.
            return ReadString(Section, Key) != null;
        }

        #endregion

        #region 读取数据

        /// <summary>
        /// 提供读取Int64类型的接口方法，为扩展而设计
        /// </summary>
        public long ReadInt64(string Section, string Key, long DefValue)
        {
            string t = ReadString(Section, Key);
            // Null and empty both count as missing, and the default is written back before it is
            // returned. For any other text, DefValue is handed to TryToInt64 as its fallback.
            if (t.IsNullOrEmpty())
            {
                WriteInt64(Section, Key, DefValue);
                return DefValue;
            }
            return t.TryToInt64(DefValue);
        }

        /// <summary>
        /// 提供读取Int32类型的接口方法，为扩展而设计
        /// </summary>
        public int ReadInt32(string Section, string Key, int DefValue)
        {
            string t = ReadString(Section, Key);
            if (t.IsNullOrEmpty())
            {
                WriteInt32(Section, Key, DefValue);
                return DefValue;
            }
            return t.TryToInt32(DefValue);
        }

        /// <summary>
        /// 提供读取Boolean类型的接口方法，为扩展而设计
        /// </summary>
        public bool ReadBoolean(string Section, string Key, bool DefValue)
        {
            string t = ReadString(Section, Key);
            if (t.IsNullOrEmpty())
            {
                WriteBoolean(Section, Key, DefValue);
                return DefValue;
            }
            return t.TryToBoolean(DefValue);
        }

        #endregion

        #region 写入数据

        /// <summary>
        /// 提供写入Int64类型的接口方法，为扩展而设计
        /// </summary>
        public void WriteInt64(string Section, string Key, long Value)
        {
            // WriteString's result is dropped here, so a value rejected by the store is not
            // reported.
            WriteString(Section, Key, Convert.ToString(Value));
        }

        /// <summary>
        /// 提供写入Int32类型的接口方法，为扩展而设计
        /// </summary>
        public void WriteInt32(string Section, string Key, int Value)
        {
            WriteString(Section, Key, Convert.ToString(Value));
        }

        /// <summary>
        /// 提供写入Boolean类型的接口方法，为扩展而设计
        /// </summary>
        public void WriteBoolean(string Section, string Key, bool Value)
        {
            // Convert.ToString stores booleans as "True" or "False".
            WriteString(Section, Key, Convert.ToString(Value));
        }

        #endregion

        #region 读取数据

        /// <summary>
        /// 提供读取String类型的接口方法，为扩展而设计
        /// </summary>
        public string ReadString(string Section, string Key, string DefValue)
        {
            string t = ReadString(Section, Key);
            // Unlike the typed readers, only null triggers the default here; a stored "" is
            // returned as is.
            if (t == null)
            {
                WriteString(Section, Key, DefValue);
                return DefValue;
            }
            return t;
        }

        #endregion

        #region 顶级接口

        public virtual void DeleteSection(string Section)
        {
        }
        public virtual void DeleteItem(string Section, string Key)
        {
        }
        public virtual bool WriteString(string Section, string Key, string Value)
        {
            return true;
        }

        public virtual string ReadString(string Section, string Key)
        {
            return "";
        }

        #endregion
    }
}
