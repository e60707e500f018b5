/*
 * Rules such as Kind filtering and uniqueness are kept in DictionaryNodeMng. Here a single
 * OrmPlanar, created over the connection passed to the constructor, performs every read and write.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Framework.CommWhere;
using TorsaRen.Framework.ORM;
using System.Data.Common;

namespace TorsaRen.Develop.CommDictionary
{
    /// <summary>
    /// 字典节点数据对象
    /// </summary>
    public class DictionaryNodeDAC : IDictionaryNodeDAC
    {
        /// <summary>
        /// Thin pass-through from dictionary node operations to the ORM for DictionaryNode.
        /// </summary>
        protected DbConnection conn;
        /// <summary>
        /// Created once in the constructor and shared by every method, so all of them work on the
        /// same connection.
        /// </summary>
        protected IOrmPlanar<DictionaryNode> ORMNode;

        public DictionaryNodeDAC(DbConnection conn)
        {
            this.conn = conn;
            ORMNode = new OrmPlanar<DictionaryNode>(conn);
        }

        public DictionaryNode GetNode(Int64 id)
        {
            return this.ORMNode.GetEntity(id);
        }

        public void AddNode(DictionaryNode node)
        {
            this.ORMNode.Add(node);
        }

        public void UpdateNode(DictionaryNode node)
        {
            this.ORMNode.Update(node);
        }

        public void DeleteNode(DictionaryNode node)
        {
            this.ORMNode.Delete(node);
        }

        /// <summary>
        /// Conditions go to the ORM unchanged; DictionaryNodeMng always includes a Kind condition
        /// in its calls.
        /// </summary>
        public IList<DictionaryNode> Query(params WhereAtom[] where)
        {
            return this.ORMNode.Query(where);
        }
    }
}
