/*
 * Stores configuration in an XML file and also keeps it in memory. A root element carries a
 * version attribute; its children are sections, and each key under a section is an element with a
 * value attribute. Element names are "C_" plus the name, hex-encoded when Encode is set, and are
 * escaped with XmlConvert.EncodeLocalName. ReadString and WriteString first set the Section
 * property, which caches the section element in xmlSection and creates it if missing, and then
 * search inside it. Any change is saved to FileName at once. The typed readers come from
 * EmptyConfig.
 */
using System.Xml;
using TorsaRen.Extend;

namespace TorsaRen.Framework.Config
{
    /// <summary>
    /// 一个特殊的配置实现，在内存中保存有全部的配置属性，即使没有保存到文件中
    /// </summary>
    public class ConfigXML : EmptyConfig
    {
        #region 属性定义

        const string cRootId = "ConfigXML";
        /// <summary>
        /// A loaded file whose root carries any other version is replaced by a new empty document
        /// in initXmlDoc.
        /// </summary>
        const string cConfigVersion = "1.0.0.0";
        /// <summary>
        /// Prefix on every section and key element name, because XML names cannot start with a
        /// digit, which hex-encoded names often do. Any other character that an XML name cannot
        /// hold, such as a space, is escaped by XmlConvert.EncodeLocalName.
        /// </summary>
        const string cKeyHead = "C_";
        private string FileName;
        private bool Encode;

        #endregion

        #region 构造析构

        /// <summary>
        /// 在指定的文件名上创建对象，如果Encode为true,则会使用Hex转换后写入，保证文件的密保性
        /// </summary>
        public ConfigXML(string FileName, bool Encode)
        {
            this.FileName = FileName;
            FileName.makeReadyDir();
            this.Encode = Encode;
            // The document is loaded before any Section is set, because the Section setter reads
            // xmlRoot and xmlDoc.
            initXmlDoc();
        }

        #endregion
        #region 实用方法和属性

        private string section;
        private string EncodeSection;
        private XmlDocument xmlDoc;
        private XmlElement xmlRoot;
        private XmlElement xmlSection;
        protected string Section
        {
            get
            {
                return section;
            }
            set
            {
                // The name is passed through cConfig.ArrangeKey first, so the comparison with the
                // cached name uses the arranged form.
                value = cConfig.ArrangeKey(value);
                //调用方式和原来保持一致，如果节名和原来一致，无需加载
                if (section == value) return;
                //目的节，首先赋值
                section = value;
                //然后查找，对于目的节前缀增加C_避免启始字符不是字符
                EncodeSection = Encode ? section.GetHexStr() : section;
                // Sections are the root's own children; a key deeper down may bear the same name.
                XmlNodeList xmlNodeList = xmlRoot.SelectNodes(XmlConvert.EncodeLocalName(cKeyHead + EncodeSection));
                // Only the first matching element is used.
                if (xmlNodeList.Count > 0)
                    xmlSection = xmlNodeList[0] as XmlElement;
                else
                {
                    //添加节，保存
                    xmlSection = xmlDoc.CreateElement(XmlConvert.EncodeLocalName(cKeyHead + EncodeSection));
                    xmlRoot.AppendChild(xmlSection);
                    // A new section is saved at once, so even reading a key from a missing section
                    // writes the file.
                    xmlDoc.Save(FileName);
                }
            }
        }
        private void NewXmlDoc()
        {
            //创建新对象
            xmlDoc = new XmlDocument();
            //创建定义
            XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmlDeclaration);
            //创建根节点
            xmlRoot = xmlDoc.CreateElement(cRootId);
            xmlRoot.SetAttribute("ConfigXmlVersion", cConfigVersion);
            xmlDoc.AppendChild(xmlRoot);
            // This save overwrites FileName with the empty document, discarding whatever the file
            // held.
            xmlDoc.Save(FileName);
        }
        private void initXmlDoc()
        {
            try
            {
                xmlDoc = new XmlDocument();
                // A null XmlResolver stops Load from fetching external DTDs or entities.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(FileName);
            }
            catch
            {
                // Any failure, including a missing or malformed file, falls back to a fresh
                // document.
                NewXmlDoc();
            }
            XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName(cRootId);
            if (xmlNodeList.Count > 0) xmlRoot = xmlNodeList[0] as XmlElement;
            // A missing root, or a root of another version, leads to a new document that replaces
            // the file contents.
            if ((xmlRoot == null) || (xmlRoot.GetAttribute("ConfigXmlVersion") != cConfigVersion))
                NewXmlDoc();
        }
        public override string ReadString(string Section, string Key)
        {
            this.Section = Section;
            Key = cConfig.ArrangeKey(Key);
            if (Encode) Key = Key.GetHexStr();

            // GetElementsByTagName searches all descendants of the section, not only its direct
            // children.
            XmlNodeList xmlNodeList = xmlSection.GetElementsByTagName(XmlConvert.EncodeLocalName(cKeyHead + Key));
            if (xmlNodeList.Count > 0)
            {
                string t = (xmlNodeList[0] as XmlElement).GetAttribute("value");
                // A missing key gives null, which EmptyConfig's readers treat as absent.
                // GetAttribute returns "" for a key element that has no value attribute.
                return (t != null) ? (Encode ? t.HexStrToString() : t) : "";
            }
            else
                return null;
        }
        public override bool WriteString(string Section, string Key, string Value)
        {
            this.Section = Section;
            Key = cConfig.ArrangeKey(Key);
            //如果Value不符合格式，返回失败
            if (!cConfig.CheckValue(Value)) return false;

            //转换为Hex，保证节和项名为安全字符到XML中
            if (Encode)
            {
                // The value is encoded too, so the comparison below checks it in the same form it
                // has in the file.
                Key = Key.GetHexStr();
                Value = Value.GetHexStr();
            }
            XmlNodeList xmlNodeList = xmlSection.GetElementsByTagName(XmlConvert.EncodeLocalName(cKeyHead + Key));
            //先查找是否存在相关项
            XmlElement xe = null;
            if (xmlNodeList.Count > 0)
                xe = xmlNodeList[0] as XmlElement;
            if (xe == null)
            {
                //不存在，则添加
                xe = xmlDoc.CreateElement(XmlConvert.EncodeLocalName(cKeyHead + Key));
                xe.SetAttribute("value", Value);
                xmlSection.AppendChild(xe);
                xmlDoc.Save(FileName);
            }
            else
                //存在，如果值不同则保存
                if (xe.GetAttribute("value") != Value)
                {
                    // The file is rewritten only when the stored value actually differs.
                    xe.SetAttribute("value", Value);
                    xmlDoc.Save(FileName);
                }
            return true;
        }
        #endregion
    }
}
