/*
 * Stores query notes by key: list them, save one, and delete one or mark one as default by name.
 */
using System.Collections.Generic;

namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    /// 查询备注
    /// </summary>
    public interface IWhereRem
    {
        IList<WhereListRemItem> Query(string key);

        void Save(string key, WhereListRemItem value);

        void Delete(string key, string name);

        void SetDefault(string key, string name);
    }
}
