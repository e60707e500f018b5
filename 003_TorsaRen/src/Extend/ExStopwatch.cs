/*
 * Wraps a System.Diagnostics.Stopwatch to time code and report the elapsed milliseconds as a
 * number, as a formatted string, or in a message shown through ExUI.showInfo. Reset, Start and
 * Stop pass straight to the inner stopwatch. Search pauses timing while its message is shown, then
 * resumes.
 */
using System.Diagnostics;

namespace TorsaRen.Extend
{
    /// <summary>
    /// Stopwatch类的扩充
    /// </summary>
    public class ExStopwatch
    {
        private Stopwatch Stopwatch;


        /// <summary>
        /// 创建一个表示0的新毫秒数的实例
        /// </summary>
        public ExStopwatch()
        {
            this.Stopwatch = new Stopwatch();
        }

        /// <summary>
        /// 将实例属性重置为零
        /// </summary>
        public void Reset()
        {
            this.Stopwatch.Reset();
        }

        /// <summary>
        /// 启动或恢复当前时间间隔测量
        /// </summary>
        public void Start()
        {
            this.Stopwatch.Start();
        }

        /// <summary>
        /// 停止当前时间间隔并终止当前实例的毫秒数的测量
        /// </summary>
        public void Stop()
        {
            this.Stopwatch.Stop();
        }

        /// <summary>
        /// 弹出一个消息框，显示当前已经流过多少毫秒
        /// </summary>
        public void Search()
        {
            this.Search("程序运行");
        }

        /// <summary>
        /// 弹出一个消息框，显示Info属性+当前已经流过多少毫秒
        /// </summary>
        /// <param name="Info"></param>
        public void Search(string Info)
        {
            // Pausing keeps the time spent on the message out of the measurement; a stopwatch that
            // was already stopped stays stopped afterwards.
            bool bRunning = this.Stopwatch.IsRunning;
            if (bRunning)
                this.Stopwatch.Stop();
            ExUI.showInfo(Info + "耗时：" + this.GetFlowMillisecondsStr());
            if (bRunning)
                this.Stopwatch.Start();
        }

        /// <summary>
        /// 当前实例已经流过多少毫秒
        /// </summary>
        public long FlowMillisecond
        {
            get
            {
                return this.Stopwatch.ElapsedMilliseconds;
            }
        }

        /// <summary>
        /// 获取流过的毫秒数的字符串
        /// </summary>
        /// <returns></returns>
        public string GetFlowMillisecondsStr()
        {
            // "N0" adds group separators and drops decimals; 12345 ms becomes "12,345毫秒" under a
            // culture that groups with commas.
            return this.Stopwatch.ElapsedMilliseconds.ToString("N0") + "毫秒";
        }

    }
}
