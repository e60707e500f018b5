/*
 * Writes log lines to a UTF-8 text file through one StreamWriter. Each Write* call is filtered and
 * counted by the SimpleLogCount base, then stamped with time and level and appended. WriteStr
 * flushes once PushTime milliseconds have passed since the last Push. Push also fits an
 * event-handler signature, and after End closes the writer every write is silently dropped.
 */
using System;
using System.IO;
using System.Text;
using TorsaRen.Extend;

namespace TorsaRen.Framework.Log
{
    /// <summary>
    /// 简易文本日志（非线程安全，多线程请用 SimpleLog2ThreadSafeText）
    /// </summary>
    public class SimpleLog2Text : SimpleLogCount, ISimpleLog, IAsyncEngine
    {
        private string logFileName;
        private StreamWriter writer;
        private uint pushTime;
        /// <summary>
        /// Set at creation, so the first timed flush comes PushTime ms after construction.
        /// </summary>
        private DateTime lastPush = DateTime.Now;

        /// <param name="LogFileName">日志文件名</param>
        /// <param name="Append">是否追加到原文件</param>
        /// <param name="PushTime">写盘间隔（毫秒），0 表示只在 Push 或 End 时写盘</param>
        /// <param name="level">日志级别</param>
        public SimpleLog2Text(string LogFileName, bool Append, uint PushTime, LogLevel level)
            : base(level)
        {
            logFileName = LogFileName;
            pushTime = PushTime;
            LogFileName.makeReadyDir();
            // With Append false an existing file is overwritten; the file stays open until End.
            writer = new StreamWriter(LogFileName, Append, Encoding.UTF8);
        }

        /// <summary>
        /// 日志文件名
        /// </summary>
        public string LogFileName
        {
            get { return logFileName; }
        }

        private void Write(LogLevel msgLevel, string message)
        {
            if (!Accept(msgLevel)) return;
            WriteStr(string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}", DateTime.Now, msgLevel, message));
        }

        public void WriteStr(string Str)
        {
            if (writer == null) return;
            writer.WriteLine(Str);
            // Checked only when a line is written: with PushTime 1000, a line written 1.2 s after
            // the last push flushes, but lines before a quiet spell stay buffered until the next
            // write, Push or End.
            if (pushTime > 0 && (DateTime.Now - lastPush).TotalMilliseconds >= pushTime) Push(this, EventArgs.Empty);
        }

        public void WriteInfo(string message)
        {
            Write(LogLevel.Info, message);
        }

        public void WriteWarn(string message)
        {
            Write(LogLevel.Warn, message);
        }

        public void WriteError(string message)
        {
            Write(LogLevel.Error, message);
        }

        public void WriteFatal(string source, Exception e)
        {
            // A null source logs only the exception text.
            Write(LogLevel.Fatal, source == null ? e.ToString() : source + " " + e.ToString());
        }

        public void WriteFatal(Exception e)
        {
            WriteFatal(null, e);
        }

        /// <summary>
        /// 写盘
        /// </summary>
        public void Push(object sender, EventArgs e)
        {
            lastPush = DateTime.Now;
            if (writer != null) writer.Flush();
        }

        public void End()
        {
            if (writer == null) return;
            // Close flushes whatever is still buffered.
            writer.Close();
            writer = null;
        }
    }
}
