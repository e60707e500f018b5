/*
 * Saves a splitter's position together with its parent form's remembered state as one string, and
 * restores both from it. The position comes first as a hex prefix whose width is taken from
 * `GetHexLen`, followed by whatever `FormRem.DefGetFmRemValue` produces for the form.
 * `SetRemValue` splits that prefix off by width and passes the rest to `FormRem.DefSetFmRemValue`.
 */
using TorsaRen.Ctl;
using TorsaRen.Extend;
using System.Windows.Forms;

namespace TorsaRen.CtlExtend
{
    /// <summary>
    /// 用于：记忆窗体上的Splitter控件（一个窗体应该只能有一个Splitter记忆对象）
    /// </summary>
    public class FormRemSplitter : FormRem
    {
        protected Splitter splitter;

        public FormRemSplitter(Splitter splitter,Framework.Config.IConfig Cfg, string Section)
        {
            this.RemFm = splitter.GetControlParentForm();
            this.Cfg = Cfg;
            this.Section = Section;
            this.splitter = splitter;
            // By the time `initiation` runs, `RemFm`, `Cfg`, `Section` and `splitter` have all
            // been set.
            initiation();
        }

        #region FormRem 成员

        /// <summary>
        /// 获得要记忆的内容
        /// </summary>
        /// <returns></returns>
        public override string GetRemValue()
        {
            // The position goes first so that `SetRemValue` can cut it off by a known width
            // without any separator.
            return (splitter.SplitPosition.GetHexStr()) + FormRem.DefGetFmRemValue(RemFm);
        }
        /// <summary>
        /// 设置被记忆过的内容
        /// </summary>
        /// <param name="RemValue"></param>
        public override void SetRemValue(string RemValue)
        {
            // This width is used both to take the prefix and to find where the form's part starts.
            int HexLen = 0.GetHexLen();
            string s = RemValue.SafeSubstring(0, HexLen);
            RemValue = RemValue.SafeSubstring(HexLen, RemValue.Length);

            // A value shorter than the prefix, such as an empty string, leaves both the form and
            // the splitter unchanged.
            if (s.Length == HexLen)
            {
                FormRem.DefSetFmRemValue(RemFm, RemValue);
                try
                {
                    // If the prefix fails to parse, or the splitter rejects the position, the
                    // exception is ignored; the form state above has already been applied by then.
                    splitter.SplitPosition = s.HexStrToInt32();  

                }
                catch { }
            }
        }

        #endregion
    }
}
