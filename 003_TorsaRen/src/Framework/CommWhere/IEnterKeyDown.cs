using System;

namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// 回车接口
    /// </summary>
    public interface IEnterKeyDown
    {
        /// <summary>
        /// 回车事件
        /// </summary>
        event EventHandler EnterKeyDown;
    }
}
