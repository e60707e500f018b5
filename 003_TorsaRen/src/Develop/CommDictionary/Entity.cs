/*
 * Defines two ORM-mapped entities for a common dictionary: DictionaryDepict describes a dictionary
 * kind (nature, module, kind key, structure, buffering, version) and maps to TDictionaryDepict,
 * while DictionaryNode holds one entry and maps to TDictionary. Each property is backed by a
 * private field and tagged with OrmPK or OrmValue attributes that give the column name and, for
 * strings, a size. Both types use an FKind column of size 36, and each offers a Clone that copies
 * its fields.
 */
using System;
using System.Windows.Forms;

using TorsaRen.Framework.ORM;

namespace TorsaRen.Develop.CommDictionary
{
	/// <summary>
	/// 字典描述
	/// </summary>
	[OrmEntity( TableName = "TDictionaryDepict" , Title = "字典管理" )]
	public class DictionaryDepict
	{
		public static string[] cDictNatureStr = new string[] { "无效的" , "系统内置的，用户不可维护值" , "必须的，值由用户维护" , "用户自定义的" };

		/// <summary>
		/// StructureDsp picks an entry by the integer value of Structure, so the order of these
		/// four strings must follow the eDictStructure values.
		/// </summary>
		public static string[] cDictStructureStr = new string[] { "无效的" , "少量数据，下拉选择" , "大量数据，弹出窗体查询并选择" , "树结构" };

		long fId;

		[OrmPK( FieldName = "Id" )]
		public long Id
		{
			get{return fId;}
			set{fId = value;}
		}

		eDictNature fNature;
		/// <summary>
		/// 字典性质
		/// </summary>
		[OrmValue( FieldName = "FNature" , Title = "字典性质" )]
		public eDictNature Nature
		{
			get{return fNature;}
			set{fNature = value;}
		}

		string fModule;
		[OrmValue( FieldName = "FModule" , Size = 36 , Title = "功能模块" )]
		public string Module
		{
			get{return fModule;}
			set{fModule = value;}
		}

		string fKindDescription;
		[OrmValue( FieldName = "FKindDescription" , Size = 50 , Title = "类别名称" )]
		public string KindDescription
		{
			get{return fKindDescription;}
			set{fKindDescription = value;}
		}

		string fKind;
		[OrmValue( FieldName = "FKind" , Size = 36 , Title = "类别标识" )]
		public string Kind
		{
			get{return fKind;}
			set{fKind = value;}
		}

		eDictStructure fStructure;
		[OrmValue( FieldName = "FStructure" , Title = "数据结构" )]
		public eDictStructure Structure
		{
			get{return fStructure;}
			set{fStructure = value;}
		}
		public string StructureDsp
		{
			get
			{
				// Invalid is refused with an exception instead of returning text; any other value
				// whose integer falls outside 0 to 3 would make the array lookup throw.
				if(Structure == eDictStructure.Invalid)
					throw new Exception("程序错误，Structure不可以为Invalid");
				// For example, a Structure whose integer value is 2 returns the third string.
				return cDictStructureStr[(int)Structure];
			}
		}

		bool fAllowBuffer;

		/// <summary>
		/// 允许缓冲
		/// </summary>
		[OrmValue( FieldName = "FAllowBuffer" , Title = "允许缓冲" )]
		public bool AllowBuffer
		{
			get{return fAllowBuffer;}
			set{fAllowBuffer = value;}
		}

		int fVerson;
		[OrmValue( FieldName = "FVerson" , Title = "版本" )]
		public int Verson
		{
			get{return fVerson;}
			set{fVerson = value;}
		}
		/// <summary>
		/// MemberwiseClone makes a shallow copy; since every field here is a number, enum, bool or
		/// immutable string, the clone can be changed without affecting the original.
		/// </summary>
		public DictionaryDepict Clone()
		{
			return this.MemberwiseClone() as DictionaryDepict;
		}
	}

	/// <summary>
	/// 字典节点
	/// </summary>
	[OrmEntity( TableName = "TDictionary" , Title = "字典" )]
	public class DictionaryNode
	{
		long fId;
		[OrmPK( FieldName = "Id" )]
		public long Id
		{
			get{return fId;}
			set{fId = value;}
		}

		string fKey;

		/// <summary>
		/// 字典Key
		/// </summary>
		[OrmValue( FieldName = "FKey" , Size = 64 , Title = "字典Key" )]
		public string Key
		{
			get{return fKey;}
			set{fKey = value;}
		}

		bool fIsActive;
		/// <summary>
		/// 在使用
		/// </summary>
		[OrmValue( FieldName = "FIsActive" , Title = "在使用" )]
		public bool IsActive
		{
			get{return fIsActive;}
			set{fIsActive = value;}
		}

		string fKind;
		/// <summary>
		/// 类别
		/// </summary>
		[OrmValue( FieldName = "FKind" , Size = 36 , Title = "类别" )]
		public string Kind
		{
			get{return fKind;}
			set{fKind = value;}
		}

		string fDescription;
		/// <summary>
		/// 描述
		/// </summary>
		[OrmValue( FieldName = "FDescription" , Size = 50 , Title = "描述" )]
		public string Description
		{
			get{return fDescription;}
			set{fDescription = value;}
		}

		/// <summary>
		/// The parent reference is kept as a string of up to 64 characters, not as the long type
		/// used for Id.
		/// </summary>
		string fParentId;
		/// <summary>
		/// 父ID
		/// </summary>
		[OrmValue( FieldName = "FParentId" , Size = 64 , Title = "父ID" )]
		public string ParentId
		{
			get{return fParentId;}
			set{fParentId = value;}
		}

		string fParentDescription;
		/// <summary>
		/// 父
		/// </summary>
		[OrmValue( FieldName = "FParentDescription" , Title = "父" )]
		public string ParentDescription
		{
			get{return fParentDescription;}
			set{fParentDescription = value;}
		}

		int fOrder;
		/// <summary>
		/// 排列顺序
		/// </summary>
		[OrmValue( FieldName = "FOrder" )]
		public int Order
		{
			get{return fOrder;}
			set{fOrder = value;}
		}

		string fTag;
		/// <summary>
		/// 标签
		/// </summary>
		[OrmValue( FieldName = "FTag" , Size = 50 )]
		public string Tag
		{
			get{return fTag;}
			set{fTag = value;}
		}

		/// <summary>
		/// Shallow copy, independent of the original for the same reason as DictionaryDepict.Clone.
		/// </summary>
		public DictionaryNode Clone()
		{
			return this.MemberwiseClone() as DictionaryNode;
		}
	}
}
