using System;
using System.Collections.Generic;

namespace Server
{
    /// <summary>
    /// Enumerable extension
    /// </summary>
    public static class EnumerableEx
    {
        /// <summary>
        /// Zip all
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="TReturn"></typeparam>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <param name="f"></param>
        /// <param name="seed1"></param>
        /// <param name="seed2"></param>
        /// <returns></returns>
        public static IEnumerable<TReturn> ZipAll<T1, T2, TReturn>(
        this IEnumerable<T1> first,
        IEnumerable<T2> second,
        Func<T1, T2, TReturn> f,
        T1 seed1,
        T2 seed2)
        {
            // Pads the shorter input: [1, 2, 3] with ["a"] yields f(1, "a"), f(2, seed2), f(3,
            // seed2). Nothing runs until the result is enumerated.
            using (var iter1 = first.GetEnumerator())
            using (var iter2 = second.GetEnumerator())
            {
                while (iter1.MoveNext())
                {
                    if (iter2.MoveNext())
                        yield return f(iter1.Current, iter2.Current);
                    else
                        yield return f(iter1.Current, seed2);
                }

                // Reached once first is exhausted; any items left in second are paired with seed1.
                while (iter2.MoveNext())
                    yield return f(seed1, iter2.Current);
            }
        }

        /// <summary>
        /// Zip all
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="TReturn"></typeparam>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public static IEnumerable<TReturn> ZipAll<T1, T2, TReturn>(
        this IEnumerable<T1> first,
        IEnumerable<T2> second,
        Func<T1, T2, TReturn> f)
        {
            // Pads with default values: null for reference types and 0 for numbers.
            return first.ZipAll(second, f, default(T1), default(T2));
        }
    }
}
