using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Quantum
{
    /// <summary>
    /// Helpers for building change sets, whose collections stand as null when empty.
    /// </summary>
    public static class Extensions
    {
        public static Dictionary<TKey, TValue> NullIfZeroCount<TKey, TValue>(this Dictionary<TKey, TValue> dictionary) =>
            dictionary?.Count > 0 ? dictionary : null;

        public static List<T> NullIfZeroCount<T>(this List<T> list) =>
            list?.Count > 0 ? list : null;

        /// <summary>
        /// Both sequences one after the other; a null sequence counts as empty.
        /// </summary>
        public static IEnumerable<T> Coalesce<T>(this IEnumerable<T> first, IEnumerable<T> second) =>
            (first ?? Enumerable.Empty<T>()).Concat(second ?? Enumerable.Empty<T>());

        /// <summary>
        /// Awaits every task of the sequence; a null sequence gives no results.
        /// </summary>
        public static Task<T[]> WhenAll<T>(this IEnumerable<Task<T>> tasks) =>
            tasks == null ? Task.FromResult(new T[0]) : Task.WhenAll(tasks);

        /// <summary>
        /// The exception itself or the first exception of the given type among the ones it wraps,
        /// searched depth first; null when there is none.
        /// </summary>
        public static T FindException<T>(this Exception exception) where T : Exception
        {
            if (exception == null || exception is T) return (T)exception;
            var inner = exception is AggregateException aggregate ? aggregate.InnerExceptions : (IEnumerable<Exception>)new[] { exception.InnerException };
            return inner.Select(e => e.FindException<T>()).FirstOrDefault(e => e != null);
        }
    }
}
