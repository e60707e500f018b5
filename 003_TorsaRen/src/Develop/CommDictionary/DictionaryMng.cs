/*
 * Manages dictionary descriptions over an IDictionaryDAC, with a developer flag that widens what
 * may be seen and defined. Add and Update validate through CanAdd or CanUpdate, which run
 * CheckDepict's field rules and then query the store for clashes on Kind and KindDescription. Only
 * after that is depict.Clone() saved and returned in place of the argument. GetCollect and
 * GetNodeMng hide descriptions whose Nature is neither System nor User unless the flag is set.
 * Subclasses supply ModuleList and build the node manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Framework.CommWhere;
using TorsaRen.Framework.ORM;


namespace TorsaRen.Develop.CommDictionary
{
    /// <summary>
    /// 字典管理器接口
    /// </summary>
    public abstract class DictionaryMng : IDictionaryMng
    {
        protected IDictionaryDAC DAC;
        /// <summary>
        /// Fixed at construction; when true every Nature is listed and reachable, and CheckDepict
        /// allows natures other than User.
        /// </summary>
        protected bool isDeveloper;
        public DictionaryMng(IDictionaryDAC DAC, bool isDeveloper)
        {
            this.DAC = DAC;
            this.isDeveloper = isDeveloper;
        }
        /// <summary>
        /// 当前对象模式
        /// </summary>
        public bool IsDeveloper
        {
            get
            {
                return isDeveloper;
            }
        }
        /// <summary>
        /// 获取一个字典描述
        /// </summary>
        /// <param name="id">字典描述ID</param>
        /// <returns>返回字典描述，如果不存在或不是对应功能模块，则返回null</returns>
        public DictionaryDepict GetEntity(Int64 id)
        {
            return DAC.GetDepict(id);
        }

        /// <summary>
        /// 获取所有字典描述
        /// </summary>
        /// <returns></returns>
        public IList<DictionaryDepict> GetCollect()
        {
            IList<DictionaryDepict> Entities = new List<DictionaryDepict>();
            // A null literal binds to the params array itself, so the DAC receives a null where
            // array rather than one null element.
            foreach (var Entity in DAC.Query(null))
            {
                // A non-developer gets only System and User descriptions; any other Nature is
                // skipped.
                if (this.IsDeveloper
                    || Entity.Nature == eDictNature.System
                    || Entity.Nature == eDictNature.User)
                    Entities.Add(Entity);
            }
            return Entities;
        }

        /// <summary>
        /// 添加一个字典描述，自动进行数据检查。添加时，从参数字典描述中复制数据，
        /// 数据与参数独立，但是返回字段描述会被赋予正确的ID等信息
        /// </summary>
        /// <param name="depict">参数</param>
        public DictionaryDepict Add(DictionaryDepict depict)
        {
            string ErrorInfo = "";
            // Validation runs before cloning, so CheckDepict's trimming of Kind and
            // KindDescription is applied to the caller's object and carried into the clone.
            if (!CanAdd(depict, out ErrorInfo))
                throw new Exception("程序错误,用无效的数据调用Add方法:" + ErrorInfo);
            // The clone is what AddDepict receives, so callers should keep the returned object
            // rather than their argument.
            depict = depict.Clone();
            DAC.AddDepict(depict);
            return depict;
        }

        /// <summary>
        /// 修改字典类别
        /// 更新时，从参数字典描述中复制数据，
        /// 数据与参数独立，但是返回字段描述会被赋予正确的ID等信息
        /// </summary>
        /// <param name="depict">字典描述</param>
        public DictionaryDepict Update(DictionaryDepict depict)
        {
            string ErrorInfo = "";
            if (!CanUpdate(depict, out ErrorInfo))
                throw new Exception("程序错误,用无效的数据调用CanUpdate方法:" + ErrorInfo);
            depict = depict.Clone();
            DAC.UpdateDepict(depict);
            return depict;
        }

        /// <summary>
        /// 删除一个字典描述
        /// </summary>
        /// <param name="depict"></param>
        public void Delete(DictionaryDepict depict)
        {
            // No validation or Nature check runs here, unlike Add and Update.
            DAC.DeleteDepict(depict);
        }

        /// <summary>
        /// 检查字典描述基础数据是否合乎标准
        /// </summary>
        /// <param name="errorInfo">返回错误信息</param>
        public bool CheckDepict(DictionaryDepict depict, out string errorInfo)
        {
            // Trimming writes back into the argument before any rule runs, so it sticks even when
            // a later check throws or fails.
            depict.Kind = ExString.SafeTrim(depict.Kind);
            depict.KindDescription = ExString.SafeTrim(depict.KindDescription);

            errorInfo = "";

            //权限检查：没有添加系统字典权限
            if (!(this.isDeveloper || depict.Nature == eDictNature.User))
                throw new Exception("程序错误，非开发人员仅可以定义'用户自定义类型'的字典");

            // Checks run in a fixed order and the first failure wins, so only one message is
            // returned.
            if (depict.Nature == eDictNature.Invalid)
            {
                errorInfo = "'字典性质'必须设置";
                return false;
            }
            // Module must be set exactly for User dictionaries: a module on another Nature throws,
            // while a User dictionary without one returns false.
            if (depict.Nature != eDictNature.User && !string.IsNullOrEmpty(depict.Module))
                throw new Exception("程序错误，仅用户自定义类型的字典可以设置'功能模块'");
            if (depict.Nature == eDictNature.User && string.IsNullOrEmpty(depict.Module))
            {
                errorInfo = "用户自定义类型的字典必须设置'功能模块'";
                return false;
            }
            if (depict.Structure == eDictStructure.Invalid)
            {
                errorInfo = "必须定义字典的'数据结构'";
                return false;
            }
            if (string.IsNullOrEmpty(depict.Kind))
            {
                errorInfo = "必须定义字典的'类别标识'";
                return false;
            }
            if (string.IsNullOrEmpty(depict.KindDescription))
            {
                errorInfo = "必须定义字典的'类别名称'";
                return false;
            }
            return true;
        }

        public bool CanUpdate(DictionaryDepict depict, out string errorInfo)
        {
            errorInfo = "";
            if (!this.CheckDepict(depict, out errorInfo))
                return false;

            IList<DictionaryDepict> Entities =
                DAC.Query(new WhereAtomString("Kind", depict.Kind));
            // A row with the same Id is the record being updated and is allowed; any other Id is a
            // clash. Example: updating Id 5 whose Kind matches only row 5 passes, but a match on
            // row 7 fails.
            foreach (var Entity in Entities)
            {
                if (Entity.Id != depict.Id)
                {
                    errorInfo = "'类别标识'与已有数据重复，不可添加："
                        + Entity.KindDescription + "(" + Entity.Kind + ")";
                    return false;
                }
            }

            // The same rule is applied to KindDescription.
            Entities = DAC.Query(new WhereAtomString(
                "KindDescription", depict.KindDescription));
            foreach (var Entity in Entities)
            {
                if (Entity.Id != depict.Id)
                {
                    errorInfo = "'类别名称'与已有数据重复，不可添加："
                        + Entity.KindDescription + "(" + Entity.Kind + ")";
                    return false;
                }
            }

            return true;
        }

        public bool CanAdd(DictionaryDepict depict, out string errorInfo)
        {
            errorInfo = "";
            if (!this.CheckDepict(depict, out errorInfo))
                return false;

            var Entities = DAC.Query(new WhereAtomString(
                "Kind", depict.Kind));
            // A new description has no row yet, so any match at all is a clash; the first match
            // names the conflict.
            if (Entities.Count > 0)
            {
                errorInfo = "'类别标识'与已有数据重复，不可添加："
                    + Entities[0].KindDescription + "(" + Entities[0].Kind + ")";
                return false;
            }

            Entities = DAC.Query(new WhereAtomString(
                "KindDescription", depict.KindDescription));
            if (Entities.Count > 0)
            {
                errorInfo = "'类别名称'与已有数据重复，不可添加："
                    + Entities[0].KindDescription + "(" + Entities[0].Kind + ")";
                return false;
            }
            return true;
        }


        /// <summary>
        /// The module names are supplied by each subclass.
        /// </summary>
        public abstract IList<string> ModuleList { get; }


        public IDictionaryNodeMng GetNodeMng(DictionaryDepict depict)
        {
            // The description is reloaded by Id, so only the argument's Id is used; a missing row
            // throws.
            depict = this.DAC.GetDepict(depict.Id);
            if (depict == null)
                throw new Exception("不存在的字典描述");

            // Uses the same visibility rule as GetCollect, but a hidden Nature yields null rather
            // than an exception.
            if (this.IsDeveloper ||
                depict.Nature == eDictNature.System ||
                depict.Nature == eDictNature.User)
                return this.CreateNodeMng(depict);
            else
                return null;
        }

        /// <summary>
        /// Called only with a reloaded description that passed the visibility rule.
        /// </summary>
        protected abstract IDictionaryNodeMng CreateNodeMng(
                DictionaryDepict depict);
    }
}
