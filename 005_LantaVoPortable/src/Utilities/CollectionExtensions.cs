/*
 * Helpers over sequences and dictionaries. Several of them treat a null sequence or dictionary as
 * empty and give false, -1 or the default instead of throwing. Yield and YieldWhen are iterators,
 * so their bodies run only when the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LantaVo.Portable.Utilities
{
    public static class CollectionExtensions
    {
        public static bool HasItems<T>(this IEnumerable<T> items) => items != null && items.Any();

        /// <summary>
        /// Count() walks the whole sequence unless it is a collection, so a lazy source is
        /// enumerated in full; a negative index gives false.
        /// </summary>
        public static bool IsInRange<T>(this IEnumerable<T> items, int index) => items != null && index >= 0 && index < items.Count();

        /// <summary>
        /// The index of the first item that matches, or -1.
        /// </summary>
        public static int IndexOf<T>(this IEnumerable<T> items, Func<T, bool> match)
        {
            var index = 0;
            // A null sequence counts as empty and gives -1; e.g. [4, 7, 9] with x => x > 5 returns
            // 1.
            foreach (var item in items ?? Enumerable.Empty<T>())
            {
                if (match(item))
                    return index;
                index++;
            }
            return -1;
        }

        /// <summary>
        /// The indexer adds a missing key or overwrites an existing one, so a duplicate key never
        /// throws.
        /// </summary>
        public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
            => dictionary[key] = value;

        /// <summary>
        /// The null-key check comes first because TryGetValue throws ArgumentNullException for a
        /// null key.
        /// </summary>
        public static TValue TryGetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
            => key != null && dictionary != null && dictionary.TryGetValue(key, out var value) ? value : defaultValue;

        /// <summary>
        /// The key under which the value stands, e.g. the country name of a country code.
        /// </summary>
        public static TKey TryGetKeyOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TValue value, TKey defaultKey)
        {
            if (dictionary == null)
                return defaultKey;

            // A linear scan in the dictionary's enumeration order; when several keys hold the
            // value, the first one met is returned.
            foreach (var pair in dictionary)
            {
                if (EqualityComparer<TValue>.Default.Equals(pair.Value, value))
                    return pair.Key;
            }
            return defaultKey;
        }

        public static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }

        /// <summary>
        /// The item alone, when the predicate holds; nothing otherwise.
        /// </summary>
        public static IEnumerable<T> YieldWhen<T>(this T item, Func<bool> predicate)
        {
            // The predicate runs only when the result is enumerated, and again on each
            // enumeration.
            if (predicate())
                yield return item;
        }

        public static IIterator<T> GetIterator<T>(this IEnumerable<T> items) => EnumerableIterator<T>.GetIterator(items);

        public static bool IsSameDay(this DateTime dateTime, DateTime other) => dateTime.Date == other.Date;
    }
}
