/*
 * A property attribute that adds two join property names to OrmPropertyAttribute: JoinProperty and
 * JoinToProperty. Clone copies both strings shallowly.
 */
namespace TorsaRen.Framework.ORM
{
	public class OrmJoinPropertyAttribute : OrmPropertyAttribute
	{
		private string joinProperty;
		private string joinToProperty;

		public OrmJoinPropertyAttribute Clone()
		{
			return this.MemberwiseClone() as OrmJoinPropertyAttribute;
		}

		public string JoinProperty
		{
			get { return joinProperty; }
			set { joinProperty = value; }
		}

		public string JoinToProperty
		{
			get { return joinToProperty; }
			set { joinToProperty = value; }
		}



	}




}
