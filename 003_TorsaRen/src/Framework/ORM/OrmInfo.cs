using System.Collections.Generic;
using System.Reflection;

namespace TorsaRen.Framework.ORM
{
	/// <summary>
	/// 一个映射属性的描述，由OrmAttributeMng生成
	/// </summary>
	public class OrmInfo
	{
		public PropertyInfo PropertyInfo;
		public OrmPropertyAttribute OrmAttribute;
		/// <summary>
		/// 所属实体的OrmAttributeMng
		/// </summary>
		public OrmAttributeMng Owner;
		public bool AllowNull;
		/// <summary>
		/// 从数据库读取
		/// </summary>
		public bool ByDBRead;
		/// <summary>
		/// 写入数据库
		/// </summary>
		public bool ByDBWrite;
	}

	/// <summary>
	/// 主键
	/// </summary>
	public class PKOrmInfo : OrmInfo
	{
		public OrmPKAttribute PkAttribute;
	}

	/// <summary>
	/// 值字段
	/// </summary>
	public class ValueOrmInfo : OrmInfo
	{
		public OrmValueAttribute ValueAttribute;
	}

	/// <summary>
	/// 外键字段
	/// </summary>
	public class JoinOrmInfo : OrmInfo
	{
		public OrmJoinFKAttribute JoinFKAttribute;
		/// <summary>
		/// 通过本外键取值的Join字段
		/// </summary>
		public List<JoinPropertyOrmInfo> Sons;
		/// <summary>
		/// 关联实体的OrmAttributeMng
		/// </summary>
		public OrmAttributeMng JoinAttributeMng;
	}

	/// <summary>
	/// 从关联实体取值的字段
	/// </summary>
	public class JoinPropertyOrmInfo : OrmInfo
	{
		public OrmJoinPropertyAttribute JoinPropertyAttribute;
		/// <summary>
		/// 所经由的外键
		/// </summary>
		public JoinOrmInfo Parent;
		/// <summary>
		/// 取值的来源字段（关联实体上的）
		/// </summary>
		public OrmInfo DataSource;
	}
}
