/*
 * Maps one saved query condition to the TWhereRem table through ORM attributes, with Id as the
 * primary key and the other properties as value columns.
 */
using TorsaRen.Framework.ORM;

namespace TorsaRen.Framework.CommWhere
{
	/// <summary>
	/// TWhereRem表的一行：按Key分组保存的查询条件
	/// </summary>
	[OrmEntity(TableName = "TWhereRem")]
	public class RemItem
	{
		private long id;
		private string key;
		private string name;
		private bool isDefault;
		private string where;

		/// <summary>
		/// FieldName is given here, so the column is Id rather than the F-prefixed default that
		/// OrmConst describes.
		/// </summary>
		[OrmPK(FieldName = "Id")]
		public long Id
		{
			get { return id; }
			set { id = value; }
		}
		[OrmValue]
		public string Key
		{
			get { return key; }
			set { key = value; }
		}
		[OrmValue]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		[OrmValue]
		public bool IsDefault
		{
			get { return isDefault; }
			set { isDefault = value; }
		}
		/// <summary>
		/// The only column marked Memo, which holds the condition text.
		/// </summary>
		[OrmValue(ValueKind = eOrmValueKind.Memo)]
		public string Where
		{
			get { return where; }
			set { where = value; }
		}
	}
}
