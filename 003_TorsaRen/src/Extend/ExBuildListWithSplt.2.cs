/*
 * Supplies the base class's per-item text conversion for value types: Encode uses ToString and
 * Decode uses Convert.ChangeType.
 */
using System;

namespace TorsaRen.Extend
{
    /// <summary>
    /// 转换IList成其他List,类似于GIListType这个Extend,
    /// 只是他可以在list转换过程中进行条件控制
    /// </summary>
    /// <typeparam name="T">gemeric的类型,查看文件GIListTypeChange.cs可以找到用例</typeparam>
    public class ExBuildListWithSplt<T> : ExBuildListWithSpltBase<T> where T : struct
    {
        public ExBuildListWithSplt(char aSpliter)
            : base(aSpliter)
        { }

        protected override string Encode(T t)
        {
            return t.ToString();
        }
        protected override T Decode(string Value)
        {
            // With T as int, "42" becomes 42; text that does not parse as T throws.
            return (T)Convert.ChangeType(Value, typeof(T));
        }
    }

}
