/*
 * Combo item rules: add, update, delete, query by where atoms, plus a module text and a sequence
 * of kind strings.
 */
using System.Collections.Generic;
using TorsaRen.Framework.CommWhere;
namespace TorsaRen.Develop.CommComboItems
{
    public interface IComboItemBizRule
    {
        ComboItem Add(ComboItem value);

        void Update(ComboItem value);

        void Delete(ComboItem value);

        IList<ComboItem> Query(IList<WhereAtom> where);

        string ModuleText { get; }

        IEnumerable<string> eachKind();
    }
}
