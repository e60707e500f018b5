namespace TorsaRen.Framework
{    
    /// <summary>
    /// Background engine that is started with Start and stopped with End.
    /// </summary>
    public interface IAsyncEngine
    {
        /// <summary>
        /// 启动线程
        /// </summary>
        void Start();

        /// <summary>
        /// 关闭线程
        /// </summary>
        void End();
    }
}
