/*
 * Stores ComboItem rows through an OrmPlanar bound to the given connection, asking it to create
 * its table when the object is built. Each item belongs to a module: Add always stamps the module,
 * Update sets it only when the item has none, Delete ignores it, and Query limits results to it by
 * adding a Module equality condition to the caller's conditions.
 */
using System.Collections.Generic;

using TorsaRen.Framework.CommWhere;
using TorsaRen.Framework.ORM;
using System.Data.Common;

namespace TorsaRen.Develop.CommComboItems {
	public class ComboItemDataAccess : IComboItemDataAccess {
		internal DbConnection dbConn;
		internal OrmPlanar<ComboItem> ORM;

		public ComboItemDataAccess(DbConnection dbConn) {
			this.dbConn = dbConn;

			ORM = new OrmPlanar<ComboItem>(dbConn);
			ORM.TryCreateTable();
		}

		#region IComboItemDataAccess 成员

		public ComboItem Add(string module, ComboItem value) {
			value.Module = module;
			ORM.Add(value);

			return value;
		}

		public void Update(string module, ComboItem value) {
			if(string.IsNullOrEmpty(value.Module)) value.Module = module;

			ORM.Update(value);
		}

		public void Delete(string module, ComboItem value) {
			ORM.Delete(value);
		}

		public IList<ComboItem> Query(string module, IList<WhereAtom> where) {
			// The module condition goes on a copy, so the caller's list stays as it was.
			where = where == null ? new List<WhereAtom>() : new List<WhereAtom>(where);
			where.Add(new WhereAtomString("Module", module));
			return ORM.Query(where);
		}

		#endregion
	}
}
