/*
 * A read-only indexer that maps one string to another string.
 */
using System;

namespace TorsaRen.Framework.ORM
{
    public interface IStringIndex
    {
        String this[String idx] { get; }
    }
}
