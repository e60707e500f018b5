/*
 * An ORM entity for one item shown on screen: it describes the item rather than holding entered
 * data, and maps to TAttributeDepict. The constructor turns on IsActive, IsCheckBox and
 * AllowAppend, so a new item starts active, multi-select and open to extra text. IsUsed and Items
 * carry no Orm attribute. Items holds the AttributeItem options.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Framework.ORM;

namespace TorsaRen.Develop.CommAttribute
{
	/// <summary>
    /// 项目，界面中对应项目的描述信息，并不是实际的数据
	/// </summary>
	[Serializable]
	[OrmEntity(TableName="TAttributeDepict",Title = "项目")]
	public class AttributeDepict
	{
	    private long id;
	    private bool isUsed;
	    private bool isActive;
	    private string name;
	    private bool isCheckBox;
	    private bool allowAppend;
	    private int order;

	    /// <summary>
	    /// The constructor never creates this list, so Items stays null until someone assigns it.
	    /// </summary>
	    private List<AttributeItem> items;

        public AttributeDepict()
        {
            IsActive = true;
            IsCheckBox = true;
            AllowAppend = true;
        }

        /// <summary>
        /// MemberwiseClone copies shallowly, so the clone and the original share one Items list;
        /// adding or removing options through either one changes both.
        /// </summary>
        public AttributeDepict GetClone()
        {
            return this.MemberwiseClone() as AttributeDepict;
        }

        [OrmPK(FieldName = "Id")]
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

		/// <summary>
		/// 有没有被使用过了
		/// </summary>
		public bool IsUsed
		{
			get { return isUsed; }
			set { isUsed = value; }
		}

		/// <summary>
		/// 指此项目是否可以使用
		/// </summary>
        [OrmValue(FieldName = "FIsActive",Title = "在使用中")]
        public bool IsActive
		{
			get { return isActive; }
			set { isActive = value; }
		}
		[OrmValue(FieldName = "FName",Title = "项目")]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// 待选项类型，是否可以有多选
		/// </summary>
		[OrmValue(FieldName = "FIsCheckBox",Title = "是多选类型")]
		public bool IsCheckBox
		{
			get { return isCheckBox; }
			set { isCheckBox = value; }
		}
		/// <summary>
		/// 是否允许填写
		/// </summary>
        [OrmValue(FieldName = "FAllowAppend", Title = "允许填其它")]
        public bool AllowAppend
		{
			get { return allowAppend; }
			set { allowAppend = value; }
		}

        /// <summary>
        /// Order is mapped to FOrder with no Title, unlike the other mapped fields.
        /// </summary>
        [OrmValue(FieldName = "FOrder")]
        public int Order
		{
			get { return order; }
			set { order = value; }
		}

        public List<AttributeItem> Items
	    {
	        get { return items; }
	        set { items = value; }
	    }
	}
}
