/*
 * Pairs a bool outcome with an info string. The constructors set nothing, the value, or both;
 * unset fields stay false and null, so new BoolInfoResult(true) has Value true and Info null.
 */
namespace TorsaRen.Extend
{
    public class BoolInfoResult
    {
        public BoolInfoResult()
        {
        }

        public BoolInfoResult(bool value)
        {
            Value = value;
        }

        public BoolInfoResult(bool value, string info)
        {
            Value = value;
            Info = info;
        }

        bool mValue;
        string mInfo;

        public bool Value
        {
            get { return mValue; }
            set { mValue = value; }
        }
        public string Info
        {
            get { return mInfo; }
            set { mInfo = value; }
        }
    }
}
