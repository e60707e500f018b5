namespace TorsaRen.Framework.CommWhere
{
	/// <summary>
	/// 远程存放查询条件列表条目
	/// </summary>
	public class WhereListRemItem
	{
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 是否为默认  
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// 查询条件列表
        /// </summary>
        public WhereList Where { get; set; }

		/// <summary>
		/// List controls show each saved condition set by this text.
		/// </summary>
		public override string ToString()
		{
			// Returns null when Name is unset.
			return this.Name;
		}
	}
}
