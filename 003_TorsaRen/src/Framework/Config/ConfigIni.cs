/*
 * Stores configuration in an ini file: reading and writing both normalise the section and key
 * through cConfig.ArrangeKey and hex-encode them when Encode is set, so the same names always
 * reach the same entry.
 */
using TorsaRen.Extend;

namespace TorsaRen.Framework.Config
{
    /// <summary>
    /// ini文件的配置实现，如果Encode为true,则节、项和值都使用Hex转换后写入
    /// </summary>
    public class ConfigIni : EmptyConfig
    {
        private IniFile iniFile;
        private bool Encode;

        public ConfigIni(string FileName, bool Encode)
        {
            // The folder is created before the ini file is opened.
            FileName.makeReadyDir();
            iniFile = new IniFile(FileName);
            this.Encode = Encode;
        }

        /// <summary>
        /// ini文件不区分空值和不存在的项，都返回null
        /// </summary>
        public override string ReadString(string Section, string Key)
        {
            Section = cConfig.ArrangeKey(Section);
            Key = cConfig.ArrangeKey(Key);
            if (Encode)
            {
                Section = Section.GetHexStr();
                Key = Key.GetHexStr();
            }
            string t = iniFile.ReadValue(Section, Key);
            // Tested before decoding, so an empty stored value gives null instead of a decoded
            // empty string.
            if (t.IsNullOrEmpty()) return null;
            return Encode ? t.HexStrToString() : t;
        }

        public override bool WriteString(string Section, string Key, string Value)
        {
            Section = cConfig.ArrangeKey(Section);
            Key = cConfig.ArrangeKey(Key);
            // A value that cConfig.CheckValue rejects is not written, and false is returned.
            if (!cConfig.CheckValue(Value)) return false;
            // Null is stored as an empty entry, which ReadString then returns as null.
            if (Value == null) Value = "";
            if (Encode)
            {
                Section = Section.GetHexStr();
                Key = Key.GetHexStr();
                Value = Value.GetHexStr();
            }
            return iniFile.WriteValue(Section, Key, Value);
        }
    }
}
