/*
 * Reads and writes config values addressed by section and key, deletes whole sections or single
 * items, and checks whether a key exists. Typed reads of Int64, Int32 and Boolean take a default
 * value, as does one ReadString overload.
 */
using System;

namespace TorsaRen.Framework.Config 
{
    /// <summary>
    /// 配置文件
    /// </summary>
    public interface IConfig
    {
        void DeleteSection(string Section);

        void DeleteItem(string Section, string Key);

        bool Exist(string Section, string Key);

        Int64 ReadInt64(string Section, string Key, Int64 DefValue);

        Int32 ReadInt32(string Section, string Key, Int32 DefValue);

        Boolean ReadBoolean(string Section, string Key, Boolean DefValue);

        void WriteInt64(string Section, string Key, Int64 Value);

        void WriteInt32(string Section, string Key, Int32 Value);

        void WriteBoolean(string Section, string Key, Boolean Value);

        String ReadString(string Section, string Key);    

        String ReadString(string Section, string Key, String DefValue);
        
        /// <summary>
        /// Unlike the other writes, WriteString returns a bool.
        /// </summary>
        bool WriteString(string Section, string Key, string Value);
    }
}
