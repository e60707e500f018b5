/*
 * Describes an ordinary mapped column with settings beyond the inherited FieldName and Title;
 * unset options keep their defaults, so a bare [OrmValue], as on RemItem, gives size 0, no index
 * and AllowNull false.
 */
namespace TorsaRen.Framework.ORM
{
	/// <summary>
	/// 普通值字段
	/// </summary>
	public class OrmValueAttribute : OrmPropertyAttribute
	{
		private int size;
		private bool allowNull;
		private bool ignoreWrite;
		private eOrmValueKind valueKind;
		private bool index;

		public int Size
		{
			get { return size; }
			set { size = value; }
		}
		public bool AllowNull
		{
			get { return allowNull; }
			set { allowNull = value; }
		}
		/// <summary>
		/// 只读不写（不参与insert/update）
		/// </summary>
		public bool IgnoreWrite
		{
			get { return ignoreWrite; }
			set { ignoreWrite = value; }
		}
		public eOrmValueKind ValueKind
		{
			get { return valueKind; }
			set { valueKind = value; }
		}
		public bool Index
		{
			get { return index; }
			set { index = value; }
		}
	}
}
