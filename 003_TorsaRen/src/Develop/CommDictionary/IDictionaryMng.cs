/*
 * Manages dictionary depictions by id and as a collection, exposes a developer flag and module
 * list, and hands out a node manager per depiction.
 */
using System.Collections.Generic;

namespace TorsaRen.Develop.CommDictionary
{
    public interface IDictionaryMng
    {
        bool IsDeveloper
        {
            get;
        }

        IList<string> ModuleList
        {
            get;
        }

        IDictionaryNodeMng GetNodeMng(DictionaryDepict depict);

        DictionaryDepict GetEntity(long id);

        IList<DictionaryDepict> GetCollect();

        DictionaryDepict Add(DictionaryDepict depict);

        /// <summary>
        /// Reports through errorInfo why a depiction can't be added; CanUpdate has the same shape.
        /// </summary>
        bool CanAdd(DictionaryDepict depict, out string errorInfo);

        DictionaryDepict Update(DictionaryDepict depict);

        bool CanUpdate(DictionaryDepict depict, out string errorInfo);

        void Delete(DictionaryDepict depict);
    }
}
