/*
 * Makes a SimpleLog2Text usable from several threads by taking one lock, LockObj, around each call
 * that reaches it. A System.Timers.Timer calls Push every PushTime milliseconds on a thread-pool
 * thread, under the same lock. The inner log is created with 0 in place of PushTime. The log is
 * ended either by End or Dispose, which stop the timer and unhook the process-exit handler, or by
 * that handler when the process exits.
 */
using System;
using System.Web;
using System.Threading;
using System.Timers;

namespace TorsaRen.Framework.Log
{
	/// <summary>
	/// SimpleLog2Text 的ThreadSafe相应实现
	/// </summary>
	public class SimpleLog2ThreadSafeText : ISimpleLog, IAsyncEngine
    {
        SimpleLog2Text Log;
        uint PushTime;
        object LockObj;
        System.Timers.Timer timer;

        bool _IgnoreInfo = false;
        public bool IgnoreInfo
        {
            get { return _IgnoreInfo; }
            set { _IgnoreInfo = value; }
        }
		public SimpleLog2ThreadSafeText(string LogFileName, bool Append, uint PushTime, LogLevel level)
		{
			AppDomain.CurrentDomain.ProcessExit += new EventHandler(ProcessExit);
			// 0 is passed where the outer PushTime would go; the timer below does the periodic
			// pushing.
			Log = new SimpleLog2Text(LogFileName, Append, 0, level);
			LockObj  = new object();
			this.PushTime = PushTime;
            this.timer = new System.Timers.Timer();
            // Timer.Interval rejects values of zero or below with ArgumentException, so PushTime
            // must be at least 1.
            this.timer.Interval = (double)PushTime;
            this.timer.Elapsed += new ElapsedEventHandler(this.Push);
            this.timer.Start();
        }

		private void ProcessExit(object sender, EventArgs e)
		{
			// Taking the lock keeps ending the log from overlapping a write or a timer push.
			lock(LockObj)
			{
				Log.End();
			}
        }

        public override string ToString()
        {
            return Log.LogFileName;
        }


        #region ISimpleLog 成员
        internal void Push(object sender, EventArgs e)
		{
			lock(LockObj)
			{
                Log.Push(sender, e);
			}
		}
        public void Dispose()
        {
            End();
        }
        public LogLevel Level
        {
            get { return Log.Level; }
        }
        public void WriteStr(string Str)
        {
            lock (LockObj)
            {
                Log.WriteStr(Str);
            }
        }
        public void WriteInfo(string message)
        {
            // IgnoreInfo drops info messages only.
            if (IgnoreInfo) return;
            lock (LockObj)
            {
                Log.WriteInfo(message);
            }
        }
        public void WriteWarn(string message)
        {
            lock (LockObj)
            {
                Log.WriteWarn(message);
            }
        }
        public void WriteError(string message)
        {
            lock (LockObj)
            {
                Log.WriteError(message);
            }
        }

        public void WriteFatal(string source, Exception e)
        {
            lock (LockObj)
            {
                Log.WriteFatal(source, e);
            }
        }
        public void WriteFatal(Exception e)
        {
            // A null source is passed on.
            WriteFatal(null, e);
        }

        public Indexer<int, LogLevel> Count
        {
            get { return ((ISimpleLog)Log).Count; }
        }


        #endregion
        #region IAsyncEngine 成员

        /// <summary>
        /// Does nothing; the timer already runs from the constructor onward.
        /// </summary>
        public void Start()
        {
        }

        public void End()
        {
            lock(LockObj)
            {
				// The timer is stopped before the inner log is ended, both under the lock.
				timer.Stop();
                Log.End();
            }
            // Once ended, the process no longer needs to hold this log until it exits.
            AppDomain.CurrentDomain.ProcessExit -= new EventHandler(ProcessExit);
        }
        #endregion
    }
}
