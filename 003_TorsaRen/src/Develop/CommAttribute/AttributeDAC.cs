/*
 * Gives data access to three entity types, AttributeDepict, AttributeItem and AttributeValue, over
 * one SqlConnection passed to the constructor. Each entity has a private property that creates its
 * OrmPlanar object the first time it is used and reuses it after that. Each public method forwards
 * straight to one ORM call on that object, with no extra logic. The AttributeValue methods have
 * the short names Query, Add, Update and Delete.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using TorsaRen.Framework.CommWhere;
using TorsaRen.Framework.ORM;

namespace TorsaRen.Develop.CommAttribute
{
    public class AttributeDAC
    {
        private IOrmPlanar<AttributeDepict> attributeDepictOrm;
        public AttributeDAC(SqlConnection Conn)
        {
            // The connection is only stored here and is not opened; every ORM object built later
            // uses this same connection.
            this.Conn = Conn;
        }
        private IOrmPlanar<AttributeDepict> AttributeDepictOrm
        {
            get
            {
                // The ORM object is built on first access, so Conn must be set before then; later
                // calls reuse the same instance.
                if (attributeDepictOrm == null) attributeDepictOrm = new OrmPlanar<AttributeDepict>(Conn);
                return attributeDepictOrm;
            }
        }
        protected SqlConnection Conn;
        public AttributeDepict GetAttributeDepict(long id)
        {
            return AttributeDepictOrm.GetEntity(id);
        }
        public IList<AttributeDepict> QueryAttributeDepict(params WhereAtom[] where)
        {
            return AttributeDepictOrm.Query(where);
        }
        public void DeleteAttributeDepict(AttributeDepict value)
        {
            AttributeDepictOrm.Delete(value);
        }
        public void UpdateAttributeDepict(AttributeDepict value)
        {
            AttributeDepictOrm.Update(value);
        }
        public void AddAttributeDepict(AttributeDepict value)
        {
            AttributeDepictOrm.Add(value);
        }
        private IOrmPlanar<AttributeItem> attributeItemOrm;
        private IOrmPlanar<AttributeItem> AttributeItemOrm
        {
            get
            {
                if (attributeItemOrm == null) attributeItemOrm = new OrmPlanar<AttributeItem>(Conn);
                return attributeItemOrm;
            }
        }
        public IList<AttributeItem> QueryAttributeItem(params WhereAtom[] where)
        {
            return AttributeItemOrm.Query(where);
        }
        /// <summary>
        /// This overload deletes the rows matching the conditions, while the AttributeItem overload
        /// below deletes a single entity.
        /// </summary>
        public void DeleteAttributeItem(params WhereAtom[] where)
        {
            AttributeItemOrm.Delete(where);
        }
        public void AddAttributeItem(AttributeItem item)
        {
            AttributeItemOrm.Add(item);
        }
        public void DeleteAttributeItem(AttributeItem item)
        {
            AttributeItemOrm.Delete(item);
        }
        public void UpdateAttributeItem(AttributeItem item)
        {
            AttributeItemOrm.Update(item);
        }
        private IOrmPlanar<AttributeValue> valueOrm;
        private IOrmPlanar<AttributeValue> ValueOrm
        {
            get
            {
                if (valueOrm == null) valueOrm = new OrmPlanar<AttributeValue>(Conn);
                return valueOrm;
            }
        }
        public IList<AttributeValue> Query(IList<WhereAtom> where, int maxRecordCount)
        {
            // A null order list means no ordering is requested, and maxRecordCount limits the
            // number of rows returned.
            return ValueOrm.Query(where, (IList<OrderAtom>)null, maxRecordCount);
        }
        public void Add(AttributeValue value)
        {
            ValueOrm.Add(value);
        }
        public void Update(AttributeValue value)
        {
            ValueOrm.Update(value);
        }
        public void Delete(IList<WhereAtom> where)
        {
            // One overload deletes rows by condition and the other deletes a given list of
            // entities.
            ValueOrm.Delete(where);
        }
        public void Delete(IList<AttributeValue> values)
        {
            ValueOrm.Delete(values);
        }
    }
}
