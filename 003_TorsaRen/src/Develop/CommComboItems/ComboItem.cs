/*
 * Describes a dropdown setting stored in the database. OrmEntity, OrmPK and OrmValue are used here
 * with no TableName or FieldName, so names come from whatever defaults the ORM applies. Valid
 * starts false because there is no constructor.
 */
using TorsaRen.Framework.ORM;

namespace TorsaRen.Develop.CommComboItems
{
	/// <summary>
	/// 此类代表数据库中下拉框项目的设置
	/// 用途：由于下拉框不能单独设计表格，所以用数据库来实现，实际应用状态模块中
	/// </summary>
	[OrmEntity]
	public class ComboItem
	{
		private long id;
		private string module;
		private string kind;
		private bool valid;
		private string dictName;

		/// <summary>
		/// Unlike the other entities shown, OrmPK here gives no FieldName.
		/// </summary>
		[OrmPK]
		public long Id
		{
			get { return id; }
			set { id = value; }
		}


		[OrmValue]
		public string Module
		{
			get { return module; }
			set { module = value; }
		}

		[OrmValue(Title = "类别")]
		public string Kind
		{
			get { return kind; }
			set { kind = value; }
		}

		[OrmValue(Title = "有效")]
		public bool Valid
		{
			get { return valid; }
			set { valid = value; }
		}

		[OrmValue(Title = "名称")]
		public string DictName
		{
			get { return dictName; }
			set { dictName = value; }
		}

	}
}
