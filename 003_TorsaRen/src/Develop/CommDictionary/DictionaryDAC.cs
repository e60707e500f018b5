/*
 * Reads and writes dictionary descriptions (DictionaryDepict) through one ORM accessor built over
 * the connection given to the constructor. Each method forwards a single call to that accessor, so
 * the connection must be ready before any call.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Framework.CommWhere;
using System.Windows.Forms;
using TorsaRen.Framework.ORM;
using System.Data.Common;

namespace TorsaRen.Develop.CommDictionary
{
    /// <summary>
    /// 字典管理数据对象
    /// </summary>
    public class DictionaryDAC : IDictionaryDAC
    {
        protected DbConnection conn;
        protected IOrmPlanar<DictionaryDepict> ORMDepict;

        public DictionaryDAC(DbConnection conn)
        {
            this.conn = conn;
            ORMDepict = new OrmPlanar<DictionaryDepict>(conn);
        }

        public DictionaryDepict GetDepict(Int64 id)
        {
            return this.ORMDepict.GetEntity(id);
        }

        public void AddDepict(DictionaryDepict depict)
        {
            this.ORMDepict.Add(depict);
        }

        public void UpdateDepict(DictionaryDepict depict)
        {
            this.ORMDepict.Update(depict);
        }

        public void DeleteDepict(DictionaryDepict depict)
        {
            this.ORMDepict.Delete(depict);
        }

        /// <summary>
        /// The where atoms go to the ORM unchanged; DictionaryMng.GetCollect passes null here as
        /// the whole array to ask for the full set.
        /// </summary>
        public IList<DictionaryDepict> Query(
            params WhereAtom[] where)
        {
            return this.ORMDepict.Query(where);
        }
    }
}
