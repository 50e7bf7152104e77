/*
 * Returns a new dictionary with the same pairs in random order, sorting on one Random value drawn
 * per entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace lab4
{
    public static class DictionaryExtensions
    {
        public static Dictionary<TKey, TValue> Shuffle<TKey, TValue>(this Dictionary<TKey, TValue> source)
        {
            var r = new Random();
            return source.OrderBy(x => r.Next()).ToDictionary(item => item.Key, item => item.Value);
        }
    }
}
