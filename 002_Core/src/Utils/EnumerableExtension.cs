/*
 * LINQ helpers for random shuffling and picking, plus a containment check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Utils
{
    public static class EnumerableExtension
    {
        public static T PickRandom<T>(this IEnumerable<T> source)
        {
            // Single throws on an empty source, so a caller must ensure at least one element.
            return source.PickRandom(1).Single();
        }

        public static IEnumerable<T> PickRandom<T>(this IEnumerable<T> source, int count)
        {
            // Yields fewer than count items when the source is shorter.
            return source.Shuffle().Take(count);
        }

        public static IEnumerable<T> Shuffle<T>(this IEnumerable<T> source)
        {
            // Sorting by a new Guid per element gives a random order; it is re-evaluated on each
            // enumeration.
            return source.OrderBy(x => Guid.NewGuid());
        }

        public static bool ContainsAll<A>(this IEnumerable<A> l1, IEnumerable<A> l2)
        {
            // This is true when every element of l2 is in l1; an empty l2 gives true.
            return l2.All(e => l1.Contains(e));
        }
    }
}
