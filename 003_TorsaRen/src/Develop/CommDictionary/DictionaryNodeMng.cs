using System;
using System.Collections.Generic;
using TorsaRen.Extend;
using TorsaRen.Framework.CommWhere;

namespace TorsaRen.Develop.CommDictionary
{
    /// <summary>
    /// 一个字典的内容管理器
    /// </summary>
    public class DictionaryNodeMng : IDictionaryNodeMng
    {
        /// <summary>
        /// Every node handled here belongs to Depict: its Kind is set to Depict.Kind, and queries
        /// are limited to that Kind.
        /// </summary>
        protected IDictionaryNodeDAC DAC;
        protected DictionaryDepict depict;

        public DictionaryNodeMng(IDictionaryNodeDAC DAC, DictionaryDepict depict)
        {
            this.DAC = DAC;
            this.depict = depict;
        }

        /// <summary>
        /// 所属的字典描述
        /// </summary>
        public DictionaryDepict Depict
        {
            get
            {
                return depict;
            }
        }

        /// <summary>
        /// 获取一个字典节点，不是本字典的返回null
        /// </summary>
        public DictionaryNode GetEntity(Int64 id)
        {
            DictionaryNode node = DAC.GetNode(id);
            return (node != null && node.Kind == depict.Kind) ? node : null;
        }

        /// <summary>
        /// 获取本字典的所有节点
        /// </summary>
        public IList<DictionaryNode> GetCollect()
        {
            return DAC.Query(new WhereAtomString("Kind", depict.Kind));
        }

        /// <summary>
        /// 获取本字典中某个父节点下的节点
        /// </summary>
        public IList<DictionaryNode> GetCollect(string parentId)
        {
            return DAC.Query(new WhereAtomString("Kind", depict.Kind), new WhereAtomString("ParentId", parentId));
        }

        /// <summary>
        /// 添加一个字典节点，从参数中复制数据，返回的节点被赋予正确的ID
        /// </summary>
        public DictionaryNode Add(DictionaryNode node)
        {
            string ErrorInfo = "";
            if (!CanAdd(node, out ErrorInfo))
                throw new Exception("程序错误,用无效的数据调用Add方法:" + ErrorInfo);
            node = node.Clone();
            DAC.AddNode(node);
            return node;
        }

        /// <summary>
        /// 修改字典节点，从参数中复制数据
        /// </summary>
        public DictionaryNode Update(DictionaryNode node)
        {
            string ErrorInfo = "";
            if (!CanUpdate(node, out ErrorInfo))
                throw new Exception("程序错误,用无效的数据调用CanUpdate方法:" + ErrorInfo);
            node = node.Clone();
            DAC.UpdateNode(node);
            return node;
        }

        public void Delete(DictionaryNode node)
        {
            DAC.DeleteNode(node);
        }

        /// <summary>
        /// 检查字典节点基础数据是否合乎标准
        /// </summary>
        public bool CheckNode(DictionaryNode node, out string errorInfo)
        {
            // Trimming and the Kind are set on the caller's object, as CheckDepict does.
            node.Key = ExString.SafeTrim(node.Key);
            node.Description = ExString.SafeTrim(node.Description);
            node.Kind = depict.Kind;
            errorInfo = "";
            if (string.IsNullOrEmpty(node.Key))
            {
                errorInfo = "必须定义'字典Key'";
                return false;
            }
            if (string.IsNullOrEmpty(node.Description))
            {
                errorInfo = "必须定义'名称'";
                return false;
            }
            return true;
        }

        public bool CanUpdate(DictionaryNode node, out string errorInfo)
        {
            // Matching the node's own Id is allowed, so saving an unchanged Key does not count as
            // a duplicate.
            return this.CheckNode(node, out errorInfo) && this.CheckUnique(node, true, out errorInfo);
        }

        public bool CanAdd(DictionaryNode node, out string errorInfo)
        {
            return this.CheckNode(node, out errorInfo) && this.CheckUnique(node, false, out errorInfo);
        }

        /// <summary>
        /// Key and Description must each be unique within the dictionary.
        /// </summary>
        private bool CheckUnique(DictionaryNode node, bool skipSelf, out string errorInfo)
        {
            errorInfo = "";
            foreach (string property in new string[] { "Key", "Description" })
            {
                string value = property == "Key" ? node.Key : node.Description;
                foreach (var Entity in DAC.Query(new WhereAtomString("Kind", depict.Kind), new WhereAtomString(property, value)))
                {
                    if (!skipSelf || Entity.Id != node.Id)
                    {
                        errorInfo = (property == "Key" ? "'字典Key'" : "'名称'") + "与已有数据重复，不可添加："
                            + Entity.Description + "(" + Entity.Key + ")";
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
