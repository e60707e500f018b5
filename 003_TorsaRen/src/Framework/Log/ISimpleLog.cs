using System;

namespace TorsaRen.Framework.Log
{    
    /// <summary>
    /// 简易日志接口
    /// </summary>
    public interface ISimpleLog : IAsyncEngine
    {
        /// <summary>
        /// 日志参数
        /// </summary>
        LogLevel  Level { get; }

        /// <summary>
        ///  写日志
        /// </summary>
        void WriteStr(String Str);

        /// <summary>
        /// 写消息
        /// </summary>
        void WriteInfo(string message);

        /// <summary>
        /// 写 消息
        /// </summary>
        void WriteWarn(string message);

        /// <summary>
        /// 写 消息
        /// </summary>
        void WriteError(string message);

        /// <summary>
        /// Fatal takes an exception; the second overload also names its source.
        /// </summary>
        void WriteFatal(Exception e);

        void WriteFatal(string source, Exception e);

        /// <summary>
        /// 记录数
        /// </summary>
        Indexer<int, LogLevel> Count { get; }
    }

    /// <summary>
    /// A read-only indexer, so that Count[LogLevel.Error] gives the number of error records.
    /// </summary>
    public interface Indexer<V, Idx>
    {
        V this[Idx idx] { get; }
    }
}
