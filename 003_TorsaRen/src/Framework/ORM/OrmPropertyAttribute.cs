using System;

namespace TorsaRen.Framework.ORM
{
	/// <summary>
	/// 属性映射到表字段的特性基类
	/// </summary>
	public class OrmPropertyAttribute : Attribute
	{
		private string fieldName;
		private string title;

		/// <summary>
		/// Shallow copy that keeps the runtime type, so a clone of a subclass is that subclass.
		/// </summary>
		public OrmPropertyAttribute Clone()
		{
			return this.MemberwiseClone() as OrmPropertyAttribute;
		}

		public string FieldName
		{
			get { return fieldName; }
			set { fieldName = value; }
		}

		public string Title
		{
			get { return title; }
			set { title = value; }
		}
	}
}
