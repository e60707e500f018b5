/*
 * Filters log messages by level and counts the accepted ones per level; Count exposes those counts
 * through the class's own explicit indexer.
 */
using System;

namespace TorsaRen.Framework.Log
{
    /// <summary>
    /// 按级别计数的日志基类
    /// </summary>
    public class SimpleLogCount : Indexer<int, LogLevel>
    {
        private LogLevel level;
        /// <summary>
        /// Indexed by the level's numeric value, so there is one slot for every value up to All.
        /// </summary>
        private int[] counts = new int[(int)LogLevel.All + 1];

        public SimpleLogCount(LogLevel level)
        {
            this.level = level;
        }

        /// <summary>
        /// 日志级别
        /// </summary>
        public LogLevel Level
        {
            get { return level; }
        }

        /// <summary>
        /// 各级别的记录数
        /// </summary>
        public Indexer<int, LogLevel> Count
        {
            get { return this; }
        }

        int Indexer<int, LogLevel>.this[LogLevel idx]
        {
            get { return counts[(int)idx]; }
        }

        /// <summary>
        /// 该级别是否记录，记录时计数加一
        /// </summary>
        protected bool Accept(LogLevel msgLevel)
        {
            // A message passes when its level value is no greater than the configured one, and
            // only passed messages are counted.
            if (msgLevel > level) return false;
            counts[(int)msgLevel]++;
            return true;
        }

        /// <summary>
        /// 启动
        /// </summary>
        public void Start()
        {
        }
    }
}
