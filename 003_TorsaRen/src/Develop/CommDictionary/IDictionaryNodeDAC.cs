/*
 * Storage contract for dictionary nodes: fetch by long id, query with any number of where atoms,
 * and add, delete or update.
 */
using System.Collections.Generic;
using TorsaRen.Framework.CommWhere;

namespace TorsaRen.Develop.CommDictionary
{
    public interface IDictionaryNodeDAC
    {
        DictionaryNode GetNode(long id);

        IList<DictionaryNode> Query(params WhereAtom[] where);

        void AddNode(DictionaryNode node);

        void DeleteNode(DictionaryNode node);

        void UpdateNode(DictionaryNode node);
    }
}
