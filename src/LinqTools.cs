using System;
using System.Collections.Generic;

/// <summary>
/// The few query helpers the scripts use, each handing on to System.Linq.
/// </summary>
namespace LinqTools
{
    public static class LinqExtensions
    {
        public static T Single<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return System.Linq.Enumerable.Single(source, predicate);
        }

        public static IEnumerable<TResult> Select<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector)
        {
            return System.Linq.Enumerable.Select(source, selector);
        }

        public static bool Contains<T>(this IEnumerable<T> source, T value)
        {
            return System.Linq.Enumerable.Contains(source, value);
        }

        public static bool Any<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return System.Linq.Enumerable.Any(source, predicate);
        }

        public static IEnumerable<T> Where<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return System.Linq.Enumerable.Where(source, predicate);
        }

        public static List<T> ToList<T>(this IEnumerable<T> source)
        {
            return System.Linq.Enumerable.ToList(source);
        }

        public static T First<T>(this IEnumerable<T> source)
        {
            return System.Linq.Enumerable.First(source);
        }
    }
}
