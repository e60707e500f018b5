/*
 * Data access for combo items, where each call takes a module string alongside the item or where
 * atoms.
 */
using System.Collections.Generic;
using TorsaRen.Framework.CommWhere;


namespace TorsaRen.Develop.CommComboItems
{
    public interface IComboItemDataAccess
    {
        ComboItem Add(string module, ComboItem value);

        void Update(string module, ComboItem value);

        void Delete(string module, ComboItem value);

        IList<ComboItem> Query(string module, IList<WhereAtom> where);
    }
}
