/*
 * Stores string values by section and key in the application's configuration file. It opens the
 * executable's config for a WinForms app and the site's root web.config otherwise. The file is
 * opened once at construction, and each successful write saves it immediately. When ValueEncode is
 * set, values pass through ExConvertHex on both write and read, so a file must be read with the
 * same setting it was written with.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

using System.Windows.Forms;
using System.Configuration;
using System.Web.Configuration;
using TorsaRen.Extend;
namespace TorsaRen.Framework.Config
{
    /// <summary>
    /// 这个类的目的是把一系列的以段/键/值 的方式组织写在app.config或web.config中
    /// </summary>
    public class ConfigConfiguration : EmptyConfig
    {
        bool ValueEncode;
        System.Configuration.Configuration config;
        public ConfigConfiguration(bool ValueEncode)
        {
            this.ValueEncode = ValueEncode;
            if (ExApp.IsWinFormApp())
                config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            else
                config = WebConfigurationManager.OpenWebConfiguration("~");
        }

        public override bool WriteString(string Section, string Key, string Value)
        {
            // A missing section is created as an appSettings section. An existing section of
            // another type, or a read-only one, makes the write return false without saving.
            ConfigurationSection configSection = config.Sections[Section];
            if (configSection == null)
            {
                configSection = new AppSettingsSection();
                config.Sections.Add(Section, configSection);
            }

            if (configSection is AppSettingsSection && !configSection.IsReadOnly())
            {
                // Encoding happens before the empty check below, so that check sees the encoded
                // text.
                Value = ValueEncode ? ExConvertHex.GetHexStr(Value) : Value;
                KeyValueConfigurationElement kvce = (configSection as AppSettingsSection).Settings[Key];

                if (kvce == null)
                {
                    // A null or empty value never creates a new key, yet it still overwrites the
                    // value of an existing key.
                    if (!String.IsNullOrEmpty(Value))
                        (configSection as AppSettingsSection).Settings.Add(Key, Value);
                }
                else
                    kvce.Value = Value;
                // Save writes the whole configuration file each time, including any newly added
                // section.
                config.Save();
                return true;
            }
            return false;
        }

        public override string ReadString(string Section, string Key)
        {
            ConfigurationSection configSection = config.Sections[Section];
            // A missing section, a section of another type and a missing key all give null, so a
            // caller can't tell them apart.
            if (!(configSection is AppSettingsSection))
                return null;

            KeyValueConfigurationElement kvce = (configSection as AppSettingsSection).Settings[Key];

            if (kvce == null)
                return null;

            return ValueEncode ? ExConvertHex.HexStrToString(kvce.Value) : kvce.Value;
        }

        public override void DeleteSection(string Section)
        {
        }

        public override void DeleteItem(string Section, string Key)
        {
        }
    }
}
