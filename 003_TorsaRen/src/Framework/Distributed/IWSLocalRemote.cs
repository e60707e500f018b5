/*
 * Converts objects between type pairs given to Add, which returns the instance so calls can chain;
 * generic forms map one item or a sequence to an array, IList or List.
 */
using System;
using System.Collections.Generic;


namespace TorsaRen.Framework.Distributed
{
    public interface IWSLocalRemote
    {
        IWSLocalRemote Add(Type typeA, Type typeB);

        object Convert(object source);

        T Convert<S, T>(S source) where S : class, new() where T : class, new();

        T[] ToArray<S, T>(IEnumerable<S> source) where S : class, new() where T : class, new();

        IList<T> ToIList<S, T>(IEnumerable<S> source) where S : class, new() where T : class, new();

        List<T> ToList<S, T>(IEnumerable<S> source) where S : class, new() where T : class, new();
    }
}
