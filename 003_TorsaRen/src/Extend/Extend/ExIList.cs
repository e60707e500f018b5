using System;
using System.Collections;
using System.Collections.Generic;

namespace TorsaRen.Extend.Extend
{
    /// <summary>
    /// Static helpers for lists: conversion to List or array, in-place sorting through List.Sort,
    /// appending one list to another with optional per-item To conversion, membership and equality
    /// tests based on CompareTo, and element copying. Most methods treat a null or empty source as
    /// a no-op or an empty result instead of throwing. Elements are assigned as they are, never
    /// cloned.
    /// </summary>
    public static class ExIList
    {
        public static List<T> ToList<T>(IEnumerable<T> Value)
        {
            if (Value == null) return null;
            // An existing List is returned as the same instance, so changes to the result change
            // the input; any other sequence is copied.
            if (Value is List<T>) return Value as List<T>;
            return new List<T>(Value);
        }
        /// <summary>
        /// 利用List.Sort实现的IList排序方法
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="comparison"></param>
        public static void Sort<T>(this IList<T> Value, Comparison<T> comparison) where T : class
        {
            // A null or empty list is left untouched.
            if (Value == null || Value.Count == 0) return;
            if (Value is List<T>)
            {
                (Value as List<T>).Sort(comparison);
            }
            else
            {
                // A non-List is copied and sorted, then written back by index, so the caller's own
                // instance ends up in sorted order; its indexer must allow setting.
                List<T> vl = new List<T>(Value);
                vl.Sort(comparison);
                for (int i = 0; i < Value.Count; ++i)
                {
                    Value[i] = vl[i];
                }
            }
        }
        public static T[] ToArray<T>(this IList<T> SValue)
        {
            // A null input gives an empty array, never null.
            if (SValue == null) return new T[0];
            T[] Values = new T[SValue.Count];
            for (int i = 0; i < SValue.Count; ++i)
            {
                Values[i] = SValue[i];
            }
            return Values;
        }
        /// <summary>
        /// SValue中添加到TValue
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="SValue"></param>
        /// <param name="TValue"></param>
        public static void Append<T>(IList SValue, IList TValue) where T : class
        {
            // An empty source returns before TValue is touched; otherwise TValue must be non-null.
            if (SValue == null || SValue.Count == 0) return;
            foreach (object value in SValue)
            {
                TValue.Add(value);
            }
        }
        /// <summary>
        /// SValue中添加到TValue中
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="SValue"></param>
        /// <param name="TValue"></param>
        public static void Append<T>(IList SValue, IList<T> TValue) where T : class
        {
            if (SValue == null || SValue.Count == 0) return;
            foreach (object value in SValue)
            {
                // Each item is converted with the To extension before it is added.
                TValue.Add(value.To<T>());
            }
        }
        /// <summary>
        /// SValue 中添加到TValue
        /// </summary>
        /// <param name="SValue"></param>
        /// <param name="TValue"></param>
        public static void Append<T>(IList<T> SValue, IList TValue)
        {
            if (SValue == null || SValue.Count == 0) return;
            foreach (T value in SValue)
            {
                TValue.Add(value);
            }
        }
        /// <summary>
        /// 把SValue中添加到TValue
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="SValue"></param>
        /// <param name="TValue"></param>
        public static void Append<T>(this IList<T> SValue, IList<T> TValue)
        {
            if (SValue == null || SValue.Count == 0) return;
            foreach (T value in SValue)
            {
                TValue.Add(value);
            }
        }
        /// <summary>
        /// 把SValue添加到TValue中
        /// </summary>
        /// <typeparam name="S"></typeparam>
        /// <typeparam name="T"></typeparam>
        /// <param name="SValue"></param>
        /// <param name="TValue"></param>
        public static void Append<S, T>(IList<S> SValue, IList<T> TValue) where T : class
        {
            if (SValue == null || SValue.Count == 0) return;
            foreach (S value in SValue)
            {
                TValue.Add(value.To<T>());
            }
        }
        public static bool InList<T>(T v,IList<T> list) where T:IComparable
        {
            if (list == null) return false;
            foreach (T cv in list)
            {
                // A match means CompareTo returns 0, not Equals; the first match stops the search.
                if (cv.CompareTo(v) == 0)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool ListEquals<T>(IList<T> v1, IList<T> v2) where T : IComparable
        {
            if (v1 == null && v2 == null) return true;
            // Exactly one null list means the lists are unequal; two nulls were counted equal just
            // above.
            if((v1==null)^(v2==null))return false;
            if (v1.Count != v2.Count) return false;
            for (int i = 0; i < v1.Count; ++i)
            {
                // The comparison is ordered: [1,2] and [2,1] are unequal.
                if(v1[i].CompareTo(v2[i])!=0)return false;
            }
            return true;
        }
        public static bool ListCopy<T>(IList<T> sv, IList<T> tv)
        {
            // A null source counts as success without touching tv; a count mismatch returns false
            // before anything is copied, and otherwise tv's slots are overwritten in place.
            if (sv == null) return true;
            if (sv.Count != tv.Count) return false;
            for (int i = 0; i < sv.Count; ++i)
            {
                tv[i] = sv[i];
            }
            return true;
        }
        public static IList<T> GetCopy<T>(this IList<T> s) 
        {
            // Gives a new List holding the same elements; a null s gives an empty list, because
            // Append returns early on a null source.
            IList<T> t = new List<T>();
            ExIList.Append(s, t);
            return t;
        }
    }
}
