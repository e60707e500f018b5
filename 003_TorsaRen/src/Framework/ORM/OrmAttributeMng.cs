/*
 * Builds mapping metadata for one entity type by reflection. The constructor reads the entity's
 * table attribute and each property's ORM attribute into OrmInfo objects, takes out the single
 * primary key, and validates types and settings. It then builds name lookup dictionaries, sets
 * read/write flags, checks titles and links every JoinProperty entry to its JoinFK property.
 * BuildTree is a separate, one-time step run later. It gives out table aliases and follows join
 * chains into nested managers it creates for the joined entity types. Every alias in that tree
 * comes from the root manager's counter.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using TorsaRen.Extend;
namespace TorsaRen.Framework.ORM
{
    #region 类定义 OrmAttributeMng

    public class OrmAttributeMng
    {
        #region 生成字典

        /// <summary>
        /// 属性名到ormInfo的字典
        /// </summary>
        public IDictionary<string, OrmInfo> PropertyName2OrmInfo;
        /// <summary>
        /// 数据库名到ormInfo的字典
        /// </summary>
        public IDictionary<string, OrmInfo> FieldName2OrmInfo;

        /// <summary>
        /// The PK entry has already been taken out of PropertyOrmInfoList, so neither dictionary
        /// holds it, and both lookups test the PK first. Property names are stored as written;
        /// field names are uppercased, so field lookup ignores case. A duplicate name makes Add
        /// throw.
        /// </summary>
        private void LoadOrmInfoDict()
        {
            PropertyName2OrmInfo = new Dictionary<string, OrmInfo>();
            FieldName2OrmInfo = new Dictionary<string, OrmInfo>();
            foreach(OrmInfo ormInfo in this.PropertyOrmInfoList)
            {
                PropertyName2OrmInfo.Add(ormInfo.PropertyInfo.Name, ormInfo);
                if(!string.IsNullOrEmpty(ormInfo.OrmAttribute.FieldName))
                    FieldName2OrmInfo.Add(ormInfo.OrmAttribute.FieldName.ToUpper(), ormInfo);
            }
        }

        /// <summary>
        /// 根据字段名获取PropertyOrmInfo
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public OrmInfo GetOrmInfoFormFieldName(string fieldName)
        {
            // Trims and uppercases, so " fName " matches a field stored as "FNAME". Blank input
            // gives null, and so does an unknown name, because TryGetValue leaves ormInfo null.
            fieldName = fieldName.SafeTrim();
            if(string.IsNullOrEmpty(fieldName)) return null;
            fieldName = fieldName.ToUpper();
            if(fieldName == this.PKFieldName) return this.PKOrmInfo;
            OrmInfo ormInfo;
            FieldName2OrmInfo.TryGetValue(fieldName, out ormInfo);
            return ormInfo;
        }
        /// <summary>
        /// 根据属性名获取PropertyOrmInfo
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public OrmInfo GetOrmInfoFormPropertyName(string propertyName)
        {
            propertyName = propertyName.SafeTrim();
            if(string.IsNullOrEmpty(propertyName)) return null;
            // Unlike field lookup, the property name must match exactly, including case.
            if(this.PKOrmInfo != null && this.PKOrmInfo.PropertyInfo.Name == propertyName)
                return this.PKOrmInfo;
            OrmInfo ormInfo;
            PropertyName2OrmInfo.TryGetValue(propertyName, out ormInfo);
            return ormInfo;
        }
        #endregion

        private void SetByReadWrite()
        {
            // The PK and JoinFK columns are both read and written. Value columns are written
            // unless IgnoreWrite is set. JoinProperty values come from a joined entity, so they
            // are read only.
            if(this.PKOrmInfo != null)
            {
                this.PKOrmInfo.ByDBRead = true;
                this.PKOrmInfo.ByDBWrite = true;
            }
            foreach(OrmInfo ormInfo in this.PropertyOrmInfoList)
            {
                if(ormInfo is ValueOrmInfo)
                {
                    ormInfo.ByDBRead = true;
                    ormInfo.ByDBWrite = !(ormInfo as ValueOrmInfo).ValueAttribute.IgnoreWrite;
                }
                else if(ormInfo is JoinOrmInfo)
                {
                    ormInfo.ByDBRead = true;
                    ormInfo.ByDBWrite = true;
                }
                else if(ormInfo is JoinPropertyOrmInfo)
                {
                    ormInfo.ByDBRead = true;
                    ormInfo.ByDBWrite = false;
                }
            }
        }

        /// <summary>
        /// 将JoinPropertyOrmInfo加回JoinParent上
        /// </summary>
        private void LinkJoinDict()
        {
            foreach(OrmInfo ormInfo in this.PropertyOrmInfoList)
            {
                if(ormInfo is JoinPropertyOrmInfo)
                {
                    JoinPropertyOrmInfo joinPropertyInfo = ormInfo as JoinPropertyOrmInfo;
                    // Needs PropertyName2OrmInfo, so it runs after LoadOrmInfoDict. The named
                    // property must be a JoinFK in this entity. Naming the PK also fails, because
                    // the lookup then returns a PKOrmInfo.
                    OrmInfo parent = this.GetOrmInfoFormPropertyName(joinPropertyInfo.JoinPropertyAttribute.JoinProperty);
                    if(parent == null)
                        throw new Exception(GetPropertyFullName(ormInfo) + " 是JoinProperty字段, 指定的JoinProperty并不存在");
                    if(parent is JoinOrmInfo)
                        joinPropertyInfo.Parent = parent as JoinOrmInfo;
                    else
                        throw new Exception(GetPropertyFullName(ormInfo) + " 是JoinProperty字段, 但指定的JoinProperty并不是JoinFK");
                }
            }
        }

        /// <summary>
        /// 当前表别名
        /// </summary>
        private string NowTableAlias = "A";
        /// <summary>
        /// 是否已经构造树型关系
        /// </summary>
        public bool IsTreeBuild = false;

        /// <summary>
        /// 根据表别名树，简历JOIN树，并设置为查找做好准备
        /// </summary>
        public void BuildTree()
        {
            // The flag is set before any work, so a second call does nothing even if the first one
            // threw partway.
            if(IsTreeBuild) return;
            IsTreeBuild = true;
            this.TableAlias = GetNewTableAlias();
            //把JoinPropertyOrmInfo放在上层的Sons列表中
            foreach(OrmInfo curOrmInfo in this.PropertyOrmInfoList)
            {
                // Groups each JoinProperty under its JoinFK parent. DataSource starts as the entry
                // itself, so BuileJoinOrmInfo reads the entry's own JoinToProperty on the first
                // hop.
                if(curOrmInfo is JoinPropertyOrmInfo)
                {
                    JoinPropertyOrmInfo curJoinPropertyInfo = curOrmInfo as JoinPropertyOrmInfo;
                    if(curJoinPropertyInfo.Parent.Sons == null) curJoinPropertyInfo.Parent.Sons = new List<JoinPropertyOrmInfo>();
                    curJoinPropertyInfo.Parent.Sons.Add(curJoinPropertyInfo);
                    curJoinPropertyInfo.DataSource = curJoinPropertyInfo;
                }
            }
            foreach(OrmInfo curOrmInfo in this.PropertyOrmInfoList)
            {
                if(curOrmInfo is JoinOrmInfo)
                {
                    JoinOrmInfo curJoinInfo = curOrmInfo as JoinOrmInfo;
                    if(curJoinInfo.Sons != null && curJoinInfo.Sons.Count > 0)
                        BuileJoinOrmInfo(curJoinInfo);
                }
            }
        }

        private void BuileJoinOrmInfo(JoinOrmInfo parent)
        {
            if(parent.Sons.Count == 0) return;
            // Creates the joined entity's manager only once. Its constructor runs the whole
            // load-and-check sequence for JoinEntity. The alias comes from this manager's counter,
            // so nested aliases continue the root's sequence after its own.
            if(parent.JoinAttributeMng == null)
            {
                parent.JoinAttributeMng = new OrmAttributeMng(parent.JoinFKAttribute.JoinEntity);
                parent.JoinAttributeMng.TableAlias = GetNewTableAlias();
            }
            foreach(JoinPropertyOrmInfo curJoinPropertyInfo in parent.Sons)
            {
                // Looks up the current DataSource's JoinToProperty in the joined entity. If that
                // is itself a JoinProperty, the son moves into that entity's JoinFK Sons and
                // recursion goes one table further. Example: A.X joins to B.Y, and B.Y joins to
                // C.Z, so X's DataSource ends at C.Z. The chain stops at the first entry that is
                // not a JoinProperty.
                OrmInfo findOrmInfo = parent.JoinAttributeMng.GetOrmInfoFormPropertyName((curJoinPropertyInfo.DataSource as JoinPropertyOrmInfo).JoinPropertyAttribute.JoinToProperty);
                if(findOrmInfo == null)
                    throw new Exception(GetPropertyFullName(curJoinPropertyInfo) + "JoinToProperty的属性在Join实体中不存在");
                curJoinPropertyInfo.DataSource = findOrmInfo;
                if(findOrmInfo is JoinPropertyOrmInfo)
                {
                    JoinPropertyOrmInfo findJoinPropertyInfo = findOrmInfo as JoinPropertyOrmInfo;
                    if(findJoinPropertyInfo.Parent.Sons == null) findJoinPropertyInfo.Parent.Sons = new List<JoinPropertyOrmInfo>();
                    findJoinPropertyInfo.Parent.Sons.Add(curJoinPropertyInfo);
                    BuileJoinOrmInfo(findJoinPropertyInfo.Parent);
                }
            }
            // Goes backward so RemoveAt does not shift the entries still to visit. Every non-null
            // son is removed, which leaves Sons empty of resolved entries once this parent is
            // processed.
            for(int i = parent.Sons.Count - 1; i >= 0; i--)
            {
                if(parent.Sons[i] != null)
                    parent.Sons.RemoveAt(i);
            }
        }
        private string GetNewTableAlias()
        {
            // The first call on a new manager returns "TA". Later aliases depend on
            // ExTreeCode.GetNextStringCode advancing NowTableAlias.
            string ret = "T" + NowTableAlias;
            NowTableAlias = ExTreeCode.GetNextStringCode(NowTableAlias);
            return ret;
        }


        #region 基础构造

        /// <summary>
        /// OrmAttributeMng的构造函数
        /// </summary>
        /// <param name="entityType"></param>
        public OrmAttributeMng(Type entityType)
        {
            // The order matters. The PK must leave the list before CheckPropertyOrmInfo, which
            // throws on a PKOrmInfo it finds there. The dictionaries are built after the PK is
            // removed, and LinkJoinDict needs those dictionaries.
            this.EntityType = entityType;

            if(entityType == null)
                throw new Exception("OrmAttributeMng构造函数必须指定entityType");

            //加载实体的属性
            LoadEntityAttribute();

            //读取Orm属性
            LoadPropertyOrmInfo();

            //设置主键
            PickupPKOrmInfo();
            //检查字段定义的正确性
            CheckPKOrmInfo();
            CheckPropertyOrmInfo();

            //加载属性名字、表名字到OrmInfo的字典
            LoadOrmInfoDict();

            //设置字段是否参与读、数据库是否用以写
            SetByReadWrite();

            //检查实体标题
            CheckTitle();

            //将JoinPropertyOrmInfo加回JoinParent上，
            //注意：LinkJoinDict必须在加载property属性完成之后才可以调用
            LinkJoinDict();
        }
        private string GetPropertyFullName(OrmInfo ormInfo)
        {
            return this.EntityType.Name + "." + ormInfo.PropertyInfo.Name;
        }



        /// <summary>
        /// 相应的实体类型
        /// </summary>
        public Type EntityType;

        /// <summary>
        /// 实体类型容器的Attribute的信息
        /// </summary>
        public OrmEntityAttribute EntityAttribute;

        /// <summary>
        /// HQL里面用于生成SQL的表名缩写 
        /// 比如TStuR_Student_D查询里可以这样用，select 课表.StudentID from T_Student_D as 课表，几个地方都可以用这个缩写
        /// </summary>
        public string TableAlias;

        private void LoadEntityAttribute()
        {
            // Looks only at attributes declared on the type itself, not inherited ones, and uses
            // the first OrmEntityAttribute. A blank table name defaults to the type name, prefixed
            // with "T" when AutoDefaultDBPrefix is set: Student becomes TStudent. Without the
            // attribute, EntityAttribute stays null.
            foreach(Attribute attr in this.EntityType.GetCustomAttributes(false))
            {
                if(attr is OrmEntityAttribute)
                {
                    this.EntityAttribute = (attr as OrmEntityAttribute).Clone();
                    this.EntityAttribute.TableName = this.EntityAttribute.TableName.SafeTrim();
                    if(string.IsNullOrEmpty(this.EntityAttribute.TableName))
                        this.EntityAttribute.TableName = (OrmConst.AutoDefaultDBPrefix ? "T" : "") + this.EntityType.Name;
                    return;
                }
            }
        }



        /// <summary>
        /// PropertyInfo列表
        /// </summary>
        public IList<OrmInfo> PropertyOrmInfoList;

        /// <summary>
        /// 数据库主键的字段名
        /// </summary>
        protected string PKFieldName;
        /// <summary>
        /// 主键的OrmInfo
        /// </summary>
        public PKOrmInfo PKOrmInfo;

        /// <summary>
        /// 获取属性OrmInfo列表
        /// </summary>
        private void LoadPropertyOrmInfo()
        {
            PropertyOrmInfoList = new List<OrmInfo>();
            // Each property contributes at most one OrmInfo: the first OrmPropertyAttribute found,
            // inherited ones included, then break. The type tests run in order, PK first. A
            // subclass of OrmPropertyAttribute not named here throws. AllowNull is copied only for
            // value and JoinFK entries.
            foreach(PropertyInfo objPropertyInfo in EntityType.GetProperties())
            {
                foreach(Attribute objAttribute in objPropertyInfo.GetCustomAttributes(true))
                {
                    if(objAttribute is OrmPropertyAttribute)
                    {
                        Attribute objClone = (objAttribute as OrmPropertyAttribute).Clone();

                        OrmInfo objOrmInfo;
                        if(objClone is OrmPKAttribute)
                        {
                            objOrmInfo = new PKOrmInfo();
                            (objOrmInfo as PKOrmInfo).PkAttribute = objClone as OrmPKAttribute;
                        }
                        else if(objClone is OrmValueAttribute)
                        {
                            objOrmInfo = new ValueOrmInfo();
                            (objOrmInfo as ValueOrmInfo).ValueAttribute = objClone as OrmValueAttribute;
                            objOrmInfo.AllowNull = (objOrmInfo as ValueOrmInfo).ValueAttribute.AllowNull;
                        }
                        else if(objClone is OrmJoinFKAttribute)
                        {
                            objOrmInfo = new JoinOrmInfo();
                            (objOrmInfo as JoinOrmInfo).JoinFKAttribute = objClone as OrmJoinFKAttribute;
                            objOrmInfo.AllowNull = (objOrmInfo as JoinOrmInfo).JoinFKAttribute.AllowNull;
                        }
                        else if(objClone is OrmJoinPropertyAttribute)
                        {
                            objOrmInfo = new JoinPropertyOrmInfo();
                            (objOrmInfo as JoinPropertyOrmInfo).JoinPropertyAttribute = objClone as OrmJoinPropertyAttribute;
                        }
                        else throw new Exception(this.EntityType.Name + "." + objPropertyInfo.Name + " OrmAttributeMng不能处理类型：" + objClone.GetType().Name);

                        objOrmInfo.PropertyInfo = objPropertyInfo;
                        objOrmInfo.OrmAttribute = objClone as OrmPropertyAttribute;

                        objOrmInfo.OrmAttribute.FieldName = objOrmInfo.OrmAttribute.FieldName.SafeTrim();
                        // A blank field name defaults to the property name, with "F" in front
                        // under AutoDefaultDBPrefix, so Name maps to FName.
                        if(string.IsNullOrEmpty(objOrmInfo.OrmAttribute.FieldName))
                            objOrmInfo.OrmAttribute.FieldName = (OrmConst.AutoDefaultDBPrefix ? "F" : "") + objOrmInfo.PropertyInfo.Name;

                        objOrmInfo.Owner = this;


                        PropertyOrmInfoList.Add(objOrmInfo);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 检查Title属性的正确性
        /// </summary>
        private void CheckTitle()
        {
            if(this.EntityAttribute == null) return;
            // A single quote is rejected in the entity title, the PK title and every property
            // title. The PK is checked separately because it is no longer in PropertyOrmInfoList.
            if(!string.IsNullOrEmpty(this.EntityAttribute.Title) && this.EntityAttribute.Title.IndexOf("'") >= 0)
                throw new Exception("Title属性不允许出现字符<'>：" + this.EntityType.Name);
            if(this.PKOrmInfo != null && !string.IsNullOrEmpty(this.PKOrmInfo.OrmAttribute.Title) && this.PKOrmInfo.OrmAttribute.Title.IndexOf("'") >= 0)
                throw new Exception("Title属性不允许出现字符<'>：" + this.EntityType.Name + "." + this.PKOrmInfo.PropertyInfo.Name);
            foreach(OrmInfo ormInfo in this.PropertyOrmInfoList)
            {
                if(!string.IsNullOrEmpty(ormInfo.OrmAttribute.Title) && ormInfo.OrmAttribute.Title.IndexOf("'") >= 0)
                    throw new Exception("Title属性不允许出现字符<'>：" + this.EntityType.Name + "." + ormInfo.PropertyInfo.Name);
            }
        }

        /// <summary>
        /// 捡出PK的OrmInfo
        /// </summary>
        private void PickupPKOrmInfo()
        {
            // Goes backward so RemoveAt keeps the remaining indices valid. A second PK throws, and
            // the message names both properties. After this loop the list holds only non-PK
            // entries.
            for(int i = PropertyOrmInfoList.Count - 1; i >= 0; i--)
            {
                if(PropertyOrmInfoList[i] is PKOrmInfo)
                {
                    if(this.PKOrmInfo == null)
                        this.PKOrmInfo = PropertyOrmInfoList[i] as PKOrmInfo;
                    else
                        throw new Exception(@"系统目前仅支持单一的主键，但程序发现实体" + this.EntityType.Name
                                            + "定义了主键：" + this.PKOrmInfo.PropertyInfo.Name + "、" + PropertyOrmInfoList[i].PropertyInfo.Name);
                    PropertyOrmInfoList.RemoveAt(i);
                }
            }
            // Uppercased to match the uppercased name that GetOrmInfoFormFieldName compares
            // against.
            if(this.PKOrmInfo != null)
                this.PKFieldName = this.PKOrmInfo.OrmAttribute.FieldName.ToUpper();
        }

        /// <summary>
        /// 检查主键的正确性(可以自动为parent、string类型主键)
        /// </summary>
        private void CheckPKOrmInfo()
        {
            if(this.PKOrmInfo == null) return;

            // Only the exact types Int64, Guid, Int32 and String pass; nullable forms such as
            // Int32? are rejected. A String key always gets IsCustomerBuild set to true.
            if(this.PKOrmInfo.PropertyInfo.PropertyType != typeof(Int64)
               && this.PKOrmInfo.PropertyInfo.PropertyType != typeof(Guid)
               && this.PKOrmInfo.PropertyInfo.PropertyType != typeof(Int32)
               && this.PKOrmInfo.PropertyInfo.PropertyType != typeof(String))
                throw new Exception(GetPropertyFullName(this.PKOrmInfo) + " 是PK字段, 属性必须是Int64、Guid、Int32或String类型");
            if(this.PKOrmInfo.PropertyInfo.PropertyType == typeof(String))
                this.PKOrmInfo.PkAttribute.IsCustomerBuild = true; //如果是字符串主键，则自动设置为用户定义
        }
        /// <summary>
        /// 检查其他字段的正确性
        /// </summary>
        private void CheckPropertyOrmInfo()
        {
            foreach(OrmInfo ormInfo in this.PropertyOrmInfoList)
            {
                if(ormInfo is ValueOrmInfo) CheckValueOrmInfo(ormInfo as ValueOrmInfo);
                else if(ormInfo is JoinOrmInfo) CheckJoinOrmInfo(ormInfo as JoinOrmInfo);
                else if(ormInfo is JoinPropertyOrmInfo) CheckJoinPropertyOrmInfo(ormInfo as JoinPropertyOrmInfo);
                else if(ormInfo is PKOrmInfo) throw new Exception("程序错误：PKOrmInfo没有被捡出");
                else throw new Exception(GetPropertyFullName(ormInfo) + " OrmAttribute是未能处理的类型：" + ormInfo.GetType().Name);
            }
        }
        private void CheckValueOrmInfo(ValueOrmInfo ormInfo)
        {
            // Kinds not listed here are not checked. Memo and AllowCutStr need a string and get
            // Size 50 when Size is zero or less. Money accepts int, long, float or decimal.
            // OnlyDate needs a non-nullable DateTime.
            switch(ormInfo.ValueAttribute.ValueKind)
            {
                case eOrmValueKind.Memo:
                case eOrmValueKind.AllowCutStr:
                    if(ormInfo.PropertyInfo.PropertyType != typeof(string))
                        throw new Exception(GetPropertyFullName(ormInfo) + " 是AllowCutStr/Memo字段, 属性必须是String");
                    if(ormInfo.ValueAttribute.Size <= 0) ormInfo.ValueAttribute.Size = 50; //自动设置长度
                    break;
                case eOrmValueKind.Money:
                    if(ormInfo.PropertyInfo.PropertyType != typeof(int)
                       && ormInfo.PropertyInfo.PropertyType != typeof(long)
                       && ormInfo.PropertyInfo.PropertyType != typeof(float)
                       && ormInfo.PropertyInfo.PropertyType != typeof(decimal))
                        throw new Exception(GetPropertyFullName(ormInfo) + " 是Money字段, 属性必须是Int/Float/Decimal");
                    break;
                case eOrmValueKind.OnlyDate:
                    if(ormInfo.PropertyInfo.PropertyType != typeof(DateTime))
                        throw new Exception(GetPropertyFullName(ormInfo) + " 是OnlyDate字段, 属性必须是DateTime");
                    break;
            }
        }
        private void CheckJoinOrmInfo(JoinOrmInfo ormInfo)
        {
            if(ormInfo.JoinFKAttribute.JoinEntity == null)
                throw new Exception(GetPropertyFullName(ormInfo) + " 是FK字段, 必须设置JoinEntity");
            // JoinToProperty is only trimmed here and may stay empty; only JoinEntity is required.
            ormInfo.JoinFKAttribute.JoinToProperty = ormInfo.JoinFKAttribute.JoinToProperty.SafeTrim();
        }
        private void CheckJoinPropertyOrmInfo(JoinPropertyOrmInfo ormInfo)
        {
            ormInfo.JoinPropertyAttribute.JoinProperty = ormInfo.JoinPropertyAttribute.JoinProperty.SafeTrim();
            if(string.IsNullOrEmpty(ormInfo.JoinPropertyAttribute.JoinProperty))
                throw new Exception(GetPropertyFullName(ormInfo) + " 是Join字段, 必须设置JoinProperty");
            ormInfo.JoinPropertyAttribute.JoinToProperty = ormInfo.JoinPropertyAttribute.JoinToProperty.SafeTrim();
            // With no JoinToProperty, the entry uses its own property name. A StudentName property
            // joined through Student therefore looks up StudentName in the joined entity.
            if(string.IsNullOrEmpty(ormInfo.JoinPropertyAttribute.JoinToProperty))
                ormInfo.JoinPropertyAttribute.JoinToProperty = ormInfo.PropertyInfo.Name;
        }
        #endregion

    }
    #endregion

}
