/*
 * Saves named query conditions and defines the condition atoms they are built from. WhereRemDB
 * keeps, under each key, named WhereLists in table TWhereRem. It converts between RemItem, whose
 * Where is text, and WhereListRemItem, whose Where is a WhereList, and its nested WhereItemOrm
 * creates the table and indexes on first use. Each WhereAtom type describes one condition on the
 * field named by Bind, with a Compare selector and one or two values, and Enabled tells whether
 * the condition is switched on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Windows.Forms;

using TorsaRen.Extend;
using TorsaRen.DB;
using TorsaRen.Framework.ORM;

namespace TorsaRen.Framework.CommWhere {
	#region WhereRem解析器
	#region ------------------------------数据接口放------------------------------  
	#region -WhereRemDB-
	/// <summary>
	/// Entries are addressed by Key plus Name, and each public method trims these first. Save keeps
	/// one row per pair, and SetDefault leaves at most one default per key.
	/// </summary>
	public class WhereRemDB : IWhereRem {
		internal WhereItemOrm Orm;

		/// <summary>
		/// Stored form to working form: the Where text is parsed by WhereList.StringToList into a
		/// new WhereList. Key is not carried over, and null maps to null.
		/// </summary>
		private WhereListRemItem RemItemToWhereListRemItem(RemItem value) {
			if (value == null) return null;
			WhereListRemItem Result = new WhereListRemItem();
			
			Result.Name = value.Name;
			Result.IsDefault =value.IsDefault;
			Result.Where = new WhereList(WhereList.StringToList(value.Where));

			return Result;
		}
		private RemItem WhereListRemItemToRemItem(WhereListRemItem value) {
			if (value == null) return null;
			RemItem Result = new RemItem();

			Result.Name = value.Name;
			Result.IsDefault = value.IsDefault;
			Result.Where = WhereList.ListToString(value.Where);

			return Result;
		}

		/// <summary>
		/// Debug.Assert checks the connection only in debug builds. AccreditWhereRemTable runs
		/// here, so the table exists before any other method queries it.
		/// </summary>
		public WhereRemDB(DbConnection conn) {
			Debug.Assert(conn != null);
			Orm = new WhereItemOrm(conn);
			Orm.AccreditWhereRemTable();
		}

		#region +方法解+
		public IList<WhereListRemItem> Query(string key) {
			key = key.SafeTrim();
			Debug.Assert(!string.IsNullOrEmpty(key));

			IList<RemItem> ResultRem = Orm.Query(
				new WhereAtom[] { new WhereAtomString("Key", key) });
			IList<WhereListRemItem> Result = new List<WhereListRemItem>();
			foreach (RemItem oRem in ResultRem) {
				Result.Add(this.RemItemToWhereListRemItem(oRem));
			}

			return Result;
		}
		/// <summary>
		/// Upserts by Key and Name. With no match it inserts a row, and with a match it rewrites
		/// only the Where column, so IsDefault is left to SetDefault. The trim changes Name on the
		/// caller's own object.
		/// </summary>
		public void Save(string key, WhereListRemItem value) {
			key = key.SafeTrim();
			value.Name = value.Name.SafeTrim();
			Debug.Assert(!string.IsNullOrEmpty(key)
				&& !string.IsNullOrEmpty(value.Name));

			IList<RemItem> ResultRem = Orm.Query(
				new WhereAtom[]{new WhereAtomString("Key", key),
				new WhereAtomString("Name", value.Name)});

			// A new row gets Key, Name and Where; IsDefault is not set here.
			if (ResultRem.Count == 0) {
				RemItem oRemItem = new RemItem();
				oRemItem.Key = key;
				oRemItem.Name = value.Name;
				oRemItem.Where = WhereList.ListToString(value.Where);

				Orm.Add(oRemItem);
			} else if (ResultRem.Count >= 1) {
				// R and ResultRem[0] are the same object, so Update writes the Where just
				// assigned.
				RemItem R = ResultRem[0];
				ResultRem[0].Where = WhereList.ListToString(value.Where);
				Orm.Update(R, "Where");

				// Later rows with the same Key and Name are duplicates. With three matches, row 0
				// is updated and rows 1 and 2 are deleted.
				for (int I = 1; I < ResultRem.Count; I++) {
					Orm.Delete(ResultRem[I]);
				}
			} 
		}

		public void Delete(string key, string name) {
			key = key.SafeTrim();
			name = name.SafeTrim();
			Debug.Assert(!string.IsNullOrEmpty(key) 
				&& !string.IsNullOrEmpty(name));

			// The delete gets Key and Name equality conditions rather than a row, so it targets
			// every row matching both, duplicates included.
			Orm.Delete( 
				new WhereAtom[] {new WhereAtomString("Key", key),
				new WhereAtomString("Name", name)});
		}
		#endregion
		#region +属性解+
		#endregion

		/// <summary>
		/// Makes the named entry the only default under its key. A row is written only when its
		/// flag must change, and only the IsDefault column goes to the database. If no row has the
		/// name, every default under the key is cleared. Example: A is default and B is not;
		/// SetDefault(key, "B") sets B true and A false in two updates.
		/// </summary>
		public void SetDefault(string key, string name) {
			key = key.SafeTrim();
			name = name.SafeTrim();
			Debug.Assert(!string.IsNullOrEmpty(key)
				&& !string.IsNullOrEmpty(name));

			IList<RemItem> ResultRem = Orm.Query(
				new WhereAtom[] { new WhereAtomString("Key", key) });
			foreach (RemItem oRem in ResultRem) {
				if (oRem.Name == name && !oRem.IsDefault) {
					oRem.IsDefault = true;
					Orm.Update(oRem, "IsDefault");
				} else if (oRem.IsDefault && oRem.Name != name) {
					oRem.IsDefault = false;
					Orm.Update(oRem, "IsDefault");
				}
			}
		}
		#region ------------------------------临时存储------------------------------
		/// <summary>
		/// The ORM for RemItem rows, holding the TWhereRem DDL in a SQL Server form and a Microsoft
		/// Access form. Each form is a table keyed by an auto-numbered Id plus separate indexes on
		/// FKey and FName.
		/// </summary>
		internal class WhereItemOrm : OrmPlanar<RemItem> {
			protected const string cCreateWhereRemSql_SqlServer =
					"CREATE TABLE [TWhereRem](	[Id] [bigint] IDENTITY(1,1) NOT NULL,	[FKey] [varchar](50) NOT NULL, " +
					"	[FName] [varchar](50) NOT NULL, 	[FIsDefault] [bit] NULL, " +
					"	[FWhere] [text] NULL,  CONSTRAINT [PK_TWhereRem] PRIMARY KEY CLUSTERED (	[Id] ASC " +
					")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, " +
					"ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
			protected const string cCreateWhereRemSql_SqlServerIdxKey =
					"CREATE NONCLUSTERED INDEX [IX_TWhereRem_Key] ON [TWhereRem] ("
					+ "	[FKey] ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, " +
					"IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)" + 
					" ON [PRIMARY]";
			protected const string cCreateWhereRemSql_SqlServerIdxName =
					"CREATE NONCLUSTERED INDEX [IX_TWhereRem_Name] ON [TWhereRem] (	[FName] ASC" +
					")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, " +
					"IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)" +
					" ON [PRIMARY]";
			protected const string cCreateWhereRemSql_Access = 
					"CREATE TABLE [TWhereRem] (" + 
					"[Id] Counter, " + 
					"[FKey] Text(50), [FName] Text (50), [FIsDefault] logical, [FWhere] Memo, " + 
					"primary key(Id))";
			protected const string cCreateWhereRemSql_AccessIdxKey = 
					"Create Index idxKey ON TWhereRem (FKey)";
			protected const string cCreateWhereRemSql_AccessIdxName = 
					"Create Index idxName ON TWhereRem (FName)";

			public WhereItemOrm(DbConnection conn) : base(conn) { }

			/// <summary>
			/// The probe query uses 1 = 2, so it returns no rows but still fails when the table is
			/// missing. Any exception from it leads to creation.
			/// </summary>
			public void AccreditWhereRemTable() {
				try {
					ExecuteNonQuery("select * from TWhereRem where 1 = 2", null);
				} catch {
					//尝试创建该表和相应索引。
					ExSql oES = new ExSql(Conn.ConnectionString);
					// The dialect comes from ExSql's reading of the connection string. Only
					// Microsoft Access gets its own DDL; every other kind gets the SQL Server
					// statements. The table comes before its indexes, and errors in these
					// statements reach the caller.
					switch (oES.DBKind) {
						case eDBKind.MicrosoftAccess:
							ExecuteNonQuery(cCreateWhereRemSql_Access, null);
							ExecuteNonQuery(cCreateWhereRemSql_AccessIdxKey, null);
							ExecuteNonQuery(cCreateWhereRemSql_AccessIdxName, null);
							break;
						default:
							ExecuteNonQuery(cCreateWhereRemSql_SqlServer, null);
							ExecuteNonQuery(cCreateWhereRemSql_SqlServerIdxKey, null);
							ExecuteNonQuery(cCreateWhereRemSql_SqlServerIdxName, null);
							break;
					}
				}
			}
		}
		#endregion
	}
	#endregion
	#endregion
	#region ------------------------------选中条件------------------------------  
	#region -WhereAtom->1个选中条件-
	/// <summary> Where语句的基础数据结构</summary>
	[SerializableAttribute]
	public abstract class WhereAtom {
		/// <summary>WhereAtom绑定的元素</summary>
		private string _Bind;
		/// <summary>
		/// The field the condition applies to. The lookups in this document pass column names such
		/// as Key, Name and Module.
		/// </summary>
		public string Bind {
			get { return _Bind; }
			set { _Bind = value; }
		}

		/// <summary>是否已选中</summary>
		public abstract bool Enabled { get; }
		
		/// <summary>WhereAtom的备注 （用作记录，不用于计算）</summary>
		private string _Remark;
		public string Remark {
			get { return _Remark; }
			set { _Remark = value; }
		}
	}
	#endregion
	#region -WhereAtomBoolean->bool-
	[SerializableAttribute]
	public class WhereAtomBoolean : WhereAtom {
		private eBooleanCompare _Compare;
		public eBooleanCompare Compare {
			get { return _Compare; }
			set { _Compare = value; }
		}
		public WhereAtomBoolean() : base() { }
		public WhereAtomBoolean(string bind, bool value) : base() {
			Bind = bind;
			// true becomes True and false becomes False. Invalid is never produced here.
			Compare = (value ? eBooleanCompare.True : eBooleanCompare.False);
		}

		/// <summary>
		/// Any Compare other than Invalid enables the condition, so True and False both filter.
		/// </summary>
		public override bool Enabled {
			get { return (Compare != eBooleanCompare.Invalid); }
		}
	}
	#endregion
	#region -WhereAtomString->string-
	[SerializableAttribute]
	public class WhereAtomString : WhereAtom {
		private eStringCompare _Compare;
		private string _CompareValue;
		public eStringCompare Compare {
			get { return _Compare; }
			set { _Compare = value; }
		}
		public string CompareValue {
			get { return _CompareValue; }
			set { _CompareValue = value; }
		}
		public WhereAtomString() : base() { }
		public WhereAtomString(string bind, string value) : base() {
			Bind = bind;
			Compare = eStringCompare.Equal;
			CompareValue = value;
		}
		public override bool Enabled {
			get { return (Compare != eStringCompare.Invalid); }
		}
	}
	#endregion
	#region -WhereAtomDate->DateTime-
	[SerializableAttribute]
	public class WhereAtomDate : WhereAtom {
		/// <summary>
		/// Starts as a range over the current month: Low and Top come from ExDateTime's month
		/// helpers for DateTime.Now, with both ends included. Compare stays at its enum default.
		/// </summary>
		public WhereAtomDate() : base() {
			CompareValueLow = ExDateTime.getFirstDateOfMonth(DateTime.Now);
			CompareValueTop = ExDateTime.getLastDateOfMonth(DateTime.Now);
			IncludeLow = true;
			IncludeTop = true;
		}
		/// <summary>
		/// An equality test on one moment: only Low is set, so Top stays DateTime.MinValue and both
		/// Include flags stay false.
		/// </summary>
		public WhereAtomDate(string bind, DateTime value) : base() {
			Bind = bind;
			Compare = eValueCompare.Equal;
			CompareValueLow = value;
		}
		public override bool Enabled {
			// Unlike the other atoms, a non-default CompareKind alone also enables it, even when
			// Compare is Invalid.
			get { return (CompareKind != default(eTimeCompareKind) || Compare != eValueCompare.Invalid); }
		}

		/// <summary> WhereAtom的条件选择项</summary>
		private eValueCompare _Compare;
		public eValueCompare Compare {
			get { return _Compare; }
			set { _Compare = value; }
		}

		/// <summary> 表示时间的类型：天和小时</summary>
		private eTimeCompareKind _CompareKind;
		public eTimeCompareKind CompareKind {
			get { return _CompareKind; }
			set { _CompareKind = value; }
		}

		/// <summary>比较时的值</summary>
		private DateTime _CompareValueLow;
		public DateTime CompareValueLow {
			get { return _CompareValueLow; }
			set { _CompareValueLow = value; }
		}

		/// <summary>比较时的值[范围比较时的最大值]</summary>
		private DateTime _CompareValueTop;
		public DateTime CompareValueTop {
			get { return _CompareValueTop; }
			set { _CompareValueTop = value; }
		}

		/// <summary>范围比较时，是否包含最小值的情况</summary>
		private bool _IncludeLow;
		public bool IncludeLow {
			get { return _IncludeLow; }
			set { _IncludeLow = value; }
		}
		/// <summary>范围比较时，是否包含最大值的情况</summary>
		private bool _IncludeTop;
		public bool IncludeTop {
			get { return _IncludeTop; }
			set { _IncludeTop = value; }
		}
	}
	#endregion
	#region -WhereAtomInt->long-
	/// <summary>
	/// Holds whole numbers as long, so Int16, Int32 and Int64 fields share one atom type. Low
	/// carries the single value for Equal, while Top and the Include flags bound a range.
	/// </summary>
	[SerializableAttribute]
	public class WhereAtomInt : WhereAtom {
		private eValueCompare _Compare;
		public eValueCompare Compare {
			get { return _Compare; }
			set { _Compare = value; }
		}
		private long _CompareValueLow;
		public long CompareValueLow {
			get { return _CompareValueLow; }
			set { _CompareValueLow = value; }
		}
		private long _CompareValueTop;
		public long CompareValueTop {
			get { return _CompareValueTop; }
			set { _CompareValueTop = value; }
		}
		private bool _IncludeLow;
		public bool IncludeLow {
			get { return _IncludeLow; }
			set { _IncludeLow = value; }
		}
		private bool _IncludeTop;
		public bool IncludeTop {
			get { return _IncludeTop; }
			set { _IncludeTop = value; }
		}

		#region 方法解

		public WhereAtomInt() : base() { }
		/// <summary>
		/// Equality on one value: Compare is Equal and Low is set, while Top stays 0 and both
		/// Include flags stay false.
		/// </summary>
		public WhereAtomInt(string bind, long value) : base() {
			Bind = bind;
			Compare = eValueCompare.Equal;
			CompareValueLow = value;
		}
		public override bool Enabled {
			get { return (Compare != eValueCompare.Invalid); }
		}
		#endregion
	}
	#endregion
	#region -WhereAtomDecimal->decimal-
	[SerializableAttribute]
	public class WhereAtomDecimal : WhereAtom {
		private eValueCompare _Compare;
		public eValueCompare Compare {
			get { return _Compare; }
			set { _Compare = value; }
		}
		private decimal _CompareValueLow;
		public decimal CompareValueLow {
			get { return _CompareValueLow; }
			set { _CompareValueLow = value; }
		}
		private decimal _CompareValueTop;
		public decimal CompareValueTop {
			get { return _CompareValueTop; }
			set { _CompareValueTop = value; }
		}
		private bool _IncludeLow;
		public bool IncludeLow {
			get { return _IncludeLow; }
			set { _IncludeLow = value; }
		}
		private bool _IncludeTop;
		public bool IncludeTop {
			get { return _IncludeTop; }
			set { _IncludeTop = value; }
		}

		#region 方法解
		public WhereAtomDecimal() : base() { }
		public WhereAtomDecimal(string bind, decimal value) : base() {
			Bind = bind;
			Compare = eValueCompare.Equal;
			CompareValueLow = value;
		}
		public override bool Enabled {
			get { return (Compare != eValueCompare.Invalid); }
		}
		#endregion
	}
	#endregion
	#region -WhereAtomCode->string-
	/// <summary>
	/// The code atoms compare an identifier with eCodeCompare: this one a Guid, the next two a
	/// string and a long. None has a value constructor, so Compare starts at its enum default until
	/// it is set.
	/// </summary>
	[SerializableAttribute]
	public class WhereAtomGuidCode : WhereAtom {
		private eCodeCompare _Compare;
		public eCodeCompare Compare {
			get { return _Compare; }
			set { _Compare = value; }
		}

		private Guid _CompareValue;
		public Guid CompareValue {
			get { return _CompareValue; }
			set { _CompareValue = value; }
		}

		public override bool Enabled {
			get { return (Compare != eCodeCompare.Invalid); }
		}
	}

	[SerializableAttribute]
	public class WhereAtomStringCode : WhereAtom {
		private eCodeCompare _Compare;
		public eCodeCompare Compare {
			get { return _Compare; }
			set { _Compare = value; }
		}

		private string _CompareValue;
		public string CompareValue {
			get { return _CompareValue; }
			set { _CompareValue = value; }
		}

		public override bool Enabled {
			get { return (Compare != eCodeCompare.Invalid); }
		}
	}

	[SerializableAttribute]
	public class WhereAtomIntCode : WhereAtom {
		private eCodeCompare _Compare;
		public eCodeCompare Compare {
			get { return _Compare; }
			set { _Compare = value; }
		}

		private long _CompareValue;
		public long CompareValue {
			get { return _CompareValue; }
			set { _CompareValue = value; }
		}

		public override bool Enabled {
			get { return (Compare != eCodeCompare.Invalid); }
		}
	}

	/// <summary>
	/// Tree codes use their own eTreeCodeCompare set instead of eCodeCompare, with the code held as
	/// a string.
	/// </summary>
	[SerializableAttribute]
	public class WhereAtomTreeCode : WhereAtom {
		private eTreeCodeCompare _Compare;
		public eTreeCodeCompare Compare {
			get { return _Compare; }
			set { _Compare = value; }
		}

		private string _CompareValue;
		public string CompareValue {
			get { return _CompareValue; }
			set { _CompareValue = value; }
		}

		public override bool Enabled {
			get { return (Compare != eTreeCodeCompare.Invalid); }
		}
	}
	#endregion
	#endregion
	#endregion
}
