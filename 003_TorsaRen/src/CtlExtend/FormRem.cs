/*
 * Remembers a form's location and size in an IConfig store. On construction it reads a saved
 * string for the form and applies it, and it hooks the form's FormClosing event to write the
 * current value back. The key comes from GetIdentify, and both the key and the value come from the
 * form itself when it implements IFormRem, otherwise from this object, whose virtual members
 * subclasses override. FormRemSplitContainer adds a split container's splitter distance in front
 * of the form's value.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;

using TorsaRen.Extend;
using TorsaRen.Extend.Collections;
using TorsaRen.Framework.Config;
using TorsaRen.Ctl;

namespace TorsaRen.CtlExtend
{
    public class FormRem :IFormRem 
    {
        public const string cDefaultFormRemSection = "FormRem";
        protected Form RemFm;
        protected string RemFmId;
        protected IFormRem IRem;
        protected IConfig Cfg;
        protected string Section;

        public FormRem(Form Fm,IConfig Cfg, string Section)
        {
            // With a null Cfg the object stays inert: no fields are set, nothing is loaded and
            // nothing is saved on close.
            if (Cfg == null) return;
            RemFm = Fm;
            this.Cfg = Cfg;
            Section = ExString.SafeTrim (Section);
            // A null, empty or blank section falls back to "FormRem".
            if (string.IsNullOrEmpty(Section)) Section = cDefaultFormRemSection;
            this.Section = Section;
            initiation();
        }
        public FormRem(Form Fm, IConfig Cfg) : this(Fm,Cfg ,null ){}

        /// <summary>
        /// Lets subclasses assign RemFm, Cfg and Section themselves and then call initiation.
        /// </summary>
        protected FormRem() 
        {
        }

        /// <summary>
        /// Needs RemFm, Cfg and Section already set; it picks the IFormRem source, computes the
        /// key, subscribes to closing, then applies any stored value.
        /// </summary>
        protected void initiation() 
        {
            string v;
            if (RemFm is IFormRem) IRem = RemFm as IFormRem; else IRem = this;

            RemFmId = IRem.GetIdentify();

            // The closing handler holds a reference to this object, so callers need not keep one
            // for saving to happen.
            RemFm.FormClosing += new FormClosingEventHandler(FormClosing);
            v = Cfg.ReadString(Section, RemFmId);
            // With no stored value the form keeps its designer location and size.
            if (string.IsNullOrEmpty(v)) return;
            IRem.SetRemValue(v); 
        }

        public virtual string GetIdentify()
        {
            return DefGetFmIdentify(RemFm);
        }

        public virtual string GetRemValue()
        {
            return DefGetFmRemValue(RemFm);
        }

        public virtual void SetRemValue(string RemValue)
        {
            DefSetFmRemValue(RemFm, RemValue);
        }

        public static string DefGetFmIdentify(Form Fm)
        {
            return Fm.GetType().FullName.GetHashCode().ToString ();
        }

        public static string DefGetFmRemValue(Form Fm)
        {
            // Location part first, then size part; DefSetFmRemValue reads them back in the same
            // order.
            return ExDrawing.PointToStr(Fm.Location) + ExDrawing.SizeToStr(Fm.Size);
        }

        public static void DefSetFmRemValue(Form Fm,string RemValue)
        {
            Point p = ExDrawing.GetPointFromStr(ExString.Cut (ref RemValue ,16));
            Size s = ExDrawing.GetSizeFromStr(ExString.Cut(ref RemValue, 16));
            Fm.Location = p;
            // A zero width or height means no usable size was stored, so the current size is kept.
            if (s.Width != 0 && s.Height != 0) Fm.Size = s;
            // Resets to 0 any position off the primary screen's working area. For example, with a
            // 1920-wide area a Left of 2500 becomes 0. Top must also leave 30 pixels below it.
            if (Fm.Left < 0 || Fm.Left > Screen.PrimaryScreen.WorkingArea.Width) Fm.Left = 0;
            if (Fm.Top < 0 || Fm.Top > Screen.PrimaryScreen.WorkingArea.Height - 30) Fm.Top = 0;
        }

        private void FormClosing(object sender, FormClosingEventArgs e)
        {
            // Restoring the normal state first makes the saved bounds those of the normal window,
            // not the maximized or minimized one.
            RemFm.WindowState = FormWindowState.Normal;
            Cfg.WriteString(Section, RemFmId, IRem.GetRemValue());
        }
    }

    public class FormRemSplitContainer :FormRem 
    {
        protected SplitContainer splitContainer;
        public FormRemSplitContainer(SplitContainer splitContainer, IConfig Cfg, string Section)
        {
            RemFm = ExCtls.GetControlParentForm(splitContainer);
            this.Cfg = Cfg;
            this.Section = Section;
            this.splitContainer = splitContainer;
            initiation();
        }

        public override string  GetRemValue() 
        {
            // The saved value is the splitter distance in hex, followed by the form's own location
            // and size string.
            return  ExConvertHex.GetHexStr(splitContainer.SplitterDistance) + DefGetFmRemValue(RemFm);
        }

        public override void SetRemValue(string RemValue) 
        {
            // The hex prefix has a fixed width, so it is split off by length before the rest is
            // passed to DefSetFmRemValue.
            int hexLen = ExConvertHex.GetHexLen(0);
            string Dist = ExString.SafeSubstring(RemValue, 0, hexLen);
            RemValue = ExString.SafeSubstring(RemValue, hexLen, RemValue.Length);
            // A stored value shorter than the prefix restores nothing at all, not even the form
            // bounds.
            if (Dist.Length == hexLen) 
            {
                DefSetFmRemValue(RemFm, RemValue);
                // The SplitterDistance setter throws for distances the current layout can't take;
                // such values are ignored and the current distance stays.
                try
                {
                    splitContainer.SplitterDistance = ExConvertHex.HexStrToInt32(Dist);
                }
                catch { }
            }
        }
    }
        
}
