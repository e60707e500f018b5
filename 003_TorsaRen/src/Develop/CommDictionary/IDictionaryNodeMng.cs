/*
 * Handles dictionary nodes alongside a Depict property: lookup by long id, listing all or by
 * string parent id, and add, update, delete, with CanAdd and CanUpdate giving an error text.
 */
using System.Collections.Generic;

namespace TorsaRen.Develop.CommDictionary
{
    public interface IDictionaryNodeMng
    {
        DictionaryDepict Depict
        {
            get;
        }

        DictionaryNode GetEntity(long id);

        IList<DictionaryNode> GetCollect();

        IList<DictionaryNode> GetCollect(string parentId);

        DictionaryNode Add(DictionaryNode node);

        bool CanAdd(DictionaryNode node, out string errorInfo);

        DictionaryNode Update(DictionaryNode node);

        bool CanUpdate(DictionaryNode node, out string errorInfo);

        void Delete(DictionaryNode node);
    }
}
