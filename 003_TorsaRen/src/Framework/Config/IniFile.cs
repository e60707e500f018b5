using System.Runtime.InteropServices;
using System.Text;

namespace TorsaRen.Framework.Config
{
    /// <summary>
    /// 用于：ini格式的文件存取
    /// </summary>
    public class IniFile 
    {
        public string FileName; //INI文件名

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile(string FileName)
        {
            this.FileName = FileName;

        }

        //写INI文件

        public bool WriteValue(string Section, string Key, string Value)
        {
            if (Value == null) Value = "";

            // Values longer than 4000 characters are refused because ReadValue reads at most 4000.
            // A null value is written as an empty string.
            if (Value.Length > 4000)
                return false;

            // The API result is not checked, so true only means the length check passed.
            WritePrivateProfileString(Section, Key, Value, FileName);
            return true;
        }


        //读INI文件
        public string ReadValue(string Section, string Key)
        {
            // One place more than the longest value, for the terminating null.
            StringBuilder temp = new StringBuilder(4001);
            // A missing section or key gives the empty default.
            int i = GetPrivateProfileString(Section, Key, "", temp, 4001, FileName);
            return temp.ToString();

        }
    }
}
