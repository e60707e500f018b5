/*
 * Storage contract for dictionary depictions: fetch by long id, query with any number of where
 * atoms, and add, update or delete.
 */
using System.Collections.Generic;
using TorsaRen.Framework.CommWhere;

namespace TorsaRen.Develop.CommDictionary
{
    public interface IDictionaryDAC
    {
        DictionaryDepict GetDepict(long id);

        IList<DictionaryDepict> Query(params WhereAtom[] where);

        void AddDepict(DictionaryDepict depict);
        void UpdateDepict(DictionaryDepict depict);
        void DeleteDepict(DictionaryDepict depict);
    }
}
