/*
 * Logger whose write methods and `End` do nothing, so it can stand in wherever an ISimpleLog or
 * IAsyncEngine is expected; its counters come from SimpleLogCount set up at level Info.
 */
using System;

namespace TorsaRen.Framework.Log
{
    /// <summary>
    /// 无效果日志实现类（用于取代loger）
    /// </summary>
    public class EmptyLog:SimpleLogCount,ISimpleLog,IAsyncEngine
    {
        public EmptyLog():base(LogLevel.Info){}
        #region ISimpleLog


        /// <summary>
        /// This returns the inherited counters; no method here writes, so nothing in this class
        /// raises them.
        /// </summary>
        Indexer<int, LogLevel> ISimpleLog.Count=>Count;

        public void WriteStr(string Str)
        {
        }

        public void WriteInfo(string message)
        {
        }

        public void WriteWarn(string message)
        {
        }

        public void WriteError(string message)
        {
        }

        public void WriteFatal(string source, Exception e)
        {
        }

        public void WriteFatal(Exception e)
        {
        }

        #endregion

        #region IAsyncEngine 成员

        public void End()
        {
        }

        #endregion
    }
}
