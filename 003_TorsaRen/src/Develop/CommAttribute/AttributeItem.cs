/*
 * An ORM entity for one option under an item, mapped to TAttributeItem, describing the option
 * rather than holding entered data. AttribId is stored in FAttribId, and nothing in the class
 * itself ties it to a particular AttributeDepict. Only IsActive is set by the constructor.
 */
using System;
using TorsaRen.Framework.ORM;

namespace TorsaRen.Develop.CommAttribute
{
	/// <summary>
    /// 待选项，界面中对应项目的描述信息，并不是实际的数据
	/// </summary>
	[Serializable]
	[OrmEntity(TableName = "TAttributeItem", Title = "待选项")]
	public class AttributeItem
	{
	    private long id;
	    private bool isUsed;
	    private bool isActive;
	    private long attribId;
	    private string name;
	    private bool isDefault;
	    private int order;

	    /// <summary>
	    /// Only IsActive defaults to true; IsDefault and IsUsed start false, so a new option is not
	    /// preselected.
	    /// </summary>
	    public AttributeItem()
	    {
	        IsActive = true;
	    }

	    /// <summary>
	    /// Every field is a value type or an immutable string, so this shallow copy behaves as an
	    /// independent copy.
	    /// </summary>
	    public AttributeItem GetClone()
	    {
            return this.MemberwiseClone() as AttributeItem;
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
	        // IsUsed carries no Orm attribute, unlike IsActive below.
	        get { return isUsed; }
	        set { isUsed = value; }
	    }

	    /// <summary>
	    /// 指此项目是否可以使用
	    /// </summary>
	    [OrmValue(FieldName = "FIsActive", Title = "在使用中")]
	    public bool IsActive
	    {
	        get { return isActive; }
	        set { isActive = value; }
	    }

	    [OrmValue(FieldName = "FAttribId")]
	    public long AttribId
	    {
	        get { return attribId; }
	        set { attribId = value; }
	    }

	    [OrmValue(FieldName = "FName", Title = "待选项名称")]
	    public string Name
	    {
	        get { return name; }
	        set { name = value; }
	    }

	    [OrmValue(FieldName = "FIsDefault", Title = "缺省为选中")]
	    public bool IsDefault
	    {
	        // FIsDefault decides whether this option starts out selected.
	        get { return isDefault; }
	        set { isDefault = value; }
	    }

	    [OrmValue(FieldName = "FOrder")]
	    public int Order
	    {
	        get { return order; }
	        set { order = value; }
	    }
	}
}
