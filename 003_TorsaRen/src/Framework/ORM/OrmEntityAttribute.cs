/*
 * An attribute that gives an entity class its table name and title. ComboItem uses it with neither
 * set. Clone returns a shallow copy of both strings.
 */
using System;

namespace TorsaRen.Framework.ORM
{
	public class OrmEntityAttribute : Attribute
	{
		private string tableName;
		private string title;

		public OrmEntityAttribute Clone()
		{
			return this.MemberwiseClone() as OrmEntityAttribute;
		}

		public string Title
		{
			get { return title; }
			set { title = value; }
		}

		public string TableName
		{
			get { return tableName; }
			set { tableName = value; }
		}

	}




}
