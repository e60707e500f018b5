/*
 * Primary-key marker that adds one flag to the FieldName and Title inherited from
 * OrmPropertyAttribute.
 */
namespace TorsaRen.Framework.ORM
{
	/// <summary>
	/// 主键
	/// </summary>
	public class OrmPKAttribute : OrmPropertyAttribute
	{
		private bool isCustomerBuild;

		/// <summary>
		/// 主键由用户生成（否则数据库自增或自动生成Guid）
		/// </summary>
		public bool IsCustomerBuild
		{
			get { return isCustomerBuild; }
			set { isCustomerBuild = value; }
		}
	}
}
