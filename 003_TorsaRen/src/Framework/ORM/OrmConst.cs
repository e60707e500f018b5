namespace TorsaRen.Framework.ORM
{
	/// <summary>
	/// ORM常量
	/// </summary>
	public static class OrmConst
	{
		/// <summary>
		/// 没有指定表名、字段名时，表名加前缀T，字段名加前缀F
		/// </summary>
		public const bool AutoDefaultDBPrefix = true;
	}
}
