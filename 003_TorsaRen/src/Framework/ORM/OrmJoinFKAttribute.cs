/*
 * A property attribute that adds join details to OrmPropertyAttribute: a target entity type, a
 * target property name, and AllowNull and Index flags. Clone copies shallowly, so the copy shares
 * the same JoinEntity Type object.
 */
using System;

namespace TorsaRen.Framework.ORM
{

	public class OrmJoinFKAttribute : OrmPropertyAttribute
	{
		private bool allowNull;
		private Type joinEntity;
		private string joinToProperty;
		private bool index;

		public OrmJoinFKAttribute Clone()
		{
			return this.MemberwiseClone() as OrmJoinFKAttribute;
		}

		public bool AllowNull
		{
			get { return allowNull; }
			set { allowNull = value; }
		}

		public Type JoinEntity
		{
			get { return joinEntity; }
			set { joinEntity = value; }
		}

		public string JoinToProperty
		{
			get { return joinToProperty; }
			set { joinToProperty = value; }
		}

		public bool Index
		{
			get { return index; }
			set { index = value; }
		}
	}




}
