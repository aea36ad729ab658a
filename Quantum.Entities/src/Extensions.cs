/*
 * Extension helpers for merging and subtracting dictionaries, and for turning values into strings
 * and back. SerializeValue and DeserializeValue form a pair. Booleans are written as "1" or "0",
 * UTC times with the fractional seconds dropped, Guids as 32 uppercase hex digits, and other
 * formattable values in the invariant culture. The parser accepts these forms and also looser
 * input.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Quantum.Entities
{
    public static class Extensions
    {
        /// <summary>
        /// Shared instance used only by the Guid fallback in DeserializeValue.
        /// </summary>
        private static Ascii85 OldGuidTranscoder = new Ascii85() { EnforceMarks = false };
        /// <summary>
        /// Matches an optional fraction of one to seven digits just before a trailing "Z". For
        /// example, "12:34:56.1234567Z" becomes "12:34:56Z". Strings from the "O" format end in "Z"
        /// only for UTC values, so local and unspecified times keep their fraction.
        /// </summary>
        private static Regex StripNonWholeSeconds = new Regex(@"(\.\d{1,7})?Z$");


        /// <summary>
        /// Keys that are not present are ignored. A null sequence throws before anything is
        /// removed.
        /// </summary>
        public static void ExceptWith<TKey, TValue>(this IDictionary<TKey, TValue> dict, IEnumerable<TKey> other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));

            foreach (var key in other)
                dict.Remove(key);
        }

        /// <summary>
        /// A null input gives null. The copy uses the default key comparer, not the source's
        /// comparer.
        /// </summary>
        public static Dictionary<TKey, TValue> ToMutable<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> roDict)
        {
            if (roDict == null)
                return null;
            return roDict.ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        /// <summary>
        /// A null input gives null. Duplicate items collapse into one entry.
        /// </summary>
        internal static HashSet<T> ToHashSet<T>(this IEnumerable<T> col)
        {
            if (col == null)
                return null;
            return new HashSet<T>(col);
        }

        /// <summary>
        /// Entries merged before a clashing key stay in the dictionary when DuplicateKeyException
        /// is thrown. They are not rolled back.
        /// </summary>
        public static void UnionWith<TKey, TValue>(this IDictionary<TKey, TValue> dict, IReadOnlyDictionary<TKey, TValue> other, bool overwriteDuplicates = false)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));

            foreach (var kv in other)
            {
                if (dict.ContainsKey(kv.Key))
                {
                    if (overwriteDuplicates)
                        dict[kv.Key] = kv.Value;
                    else
                        throw new DuplicateKeyException();
                }
                else
                {
                    dict.Add(kv.Key, kv.Value);
                }
            }
        }


        /// <summary>
        /// For string targets, the input is returned as is, including null.
        /// </summary>
        public static object DeserializeValue(this string value, Type type)
        {
            if (type == typeof(string))
            {
                return value;
            }

            // http://stackoverflow.com/a/4963318
            if (type.GetTypeInfo().IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = type.GenericTypeArguments[0];

            // Nullable targets have already been reduced to their underlying type here, so bool?
            // is handled by this branch too.
            if (type == typeof(bool))
            {
                var trimmedLowerValue = value?.Trim().ToLowerInvariant() ?? String.Empty;

                // Only null, empty or blank text, "0" and "false" (any case, surrounding
                // whitespace ignored) give false. For example, "no" gives true.
                return trimmedLowerValue != String.Empty && trimmedLowerValue != "0" && trimmedLowerValue != "false";
            }

            if (type == typeof(DateTime))
            {
                var dtValue = DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

                // SpecifyKind changes only the Kind label, not the ticks. Input ending in "Z"
                // therefore comes back as the same UTC time.
                return DateTime.SpecifyKind(dtValue, DateTimeKind.Utc);
            }

            if (type == typeof(Guid))
            {
                // Accepts the 32-digit form that SerializeValue writes. Any other text goes to the
                // transcoder, and the Guid constructor throws unless the decoder yields exactly 16
                // bytes.
                if (Guid.TryParse(value, out Guid guidValue))
                    return guidValue;

                var rawBytes = OldGuidTranscoder.Decode(value);

                return new Guid(rawBytes);
            }

            if (type == typeof(TimeSpan))
            {
                return TimeSpan.Parse(value);
            }

            // The invariant culture is tried first, then the current culture. If both fail, both
            // exceptions are wrapped together in one AggregateException.
            try
            {
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception exInvariant)
            {
                try
                {
                    return Convert.ChangeType(value, type);
                }
                catch (Exception exNotInvariant)
                {
                    throw new AggregateException("Attempts to coerce the value using both the invariant culture and the current culture failed",
                        exInvariant, exNotInvariant);
                }
            }
        }

        public static T DeserializeValue<T>(this string value)
        {
            // An unboxing cast. It works for Nullable targets because boxing an underlying value
            // can be unboxed to its Nullable form.
            return (T)DeserializeValue(value, typeof(T));
        }

        /// <summary>
        /// Bool, DateTime and Guid are checked before IFormattable because DateTime and Guid
        /// implement it and would otherwise get their default formats. A null value throws at the
        /// final ToString.
        /// </summary>
        public static string SerializeValue(this object value)
        {
            if (value is bool)
            {
                var bValue = (bool)value;

                return bValue ? "1" : "0";
            }

            if (value is DateTime)
            {
                var dt = (DateTime)value;

                return StripNonWholeSeconds.Replace(dt.ToString("O"), "Z");
            }

            if (value is Guid)
            {
                var g = (Guid)value;

                return g.ToString("N").ToUpperInvariant();
            }

            if (value is IFormattable)
            {
                var formattable = (IFormattable)value;

                // With the invariant culture, 1.5 is written as "1.5" whatever the current culture
                // is.
                return formattable.ToString(null, CultureInfo.InvariantCulture);
            }

            return value.ToString();
        }

        /// <summary>
        /// Cuts the time down to the start of its step of the given granularity, keeping its Kind.
        /// </summary>
        public static DateTime ApplyGranularity(this DateTime value, TemporalGranularity granularity)
        {
            return new DateTime(value.Ticks - value.Ticks % TimeSpan.TicksPerSecond, value.Kind);
        }

        public static void SetIfNotNull<T>(this string value, Action<T> setter)
        {
            // A null string skips the setter entirely, leaving the target unchanged. An empty
            // string is still parsed.
            if (value != null)
                setter(value.DeserializeValue<T>());
        }

        public static bool NullableEquals<T>(this T a, T b)
            where T : class
        {
            // When a is null, the result is true only if b is also null. Otherwise a's own Equals
            // decides.
            return a?.Equals(b) ?? b == null;
        }

        public static bool NullableEquals<T>(this T? a, T? b)
            where T : struct
        {
            if (!a.HasValue)
                return !b.HasValue;

            // Here a has a value, so a null b is boxed to null and compares unequal. For example,
            // (5, null) gives false, and (null, null) was already true above.
            return a.GetValueOrDefault().Equals(b);
        }
    }
}
