/*
 * Tells whether two int-keyed dictionaries of doubles hold the same entries, with a null check
 * first, then a count check, then a per-key lookup.
 */
using System.Collections.Generic;

namespace Common
{
    public static partial class ValueValidate
    {
        /// <summary>
        /// Both dictionaries hold the same keys with equal values (doubles compared as CalRange.DoubleEquals does).
        /// </summary>
        public static bool IsEquaDic(Dictionary<int, double> a, Dictionary<int, double> b)
        {
            if (a == null || b == null)
            {
                // Two nulls count as equal; one null against a dictionary does not.
                return a == b;
            }
            // Equal counts plus every key of a being found in b means both hold the same key set.
            if (a.Count != b.Count)
            {
                return false;
            }
            foreach (KeyValuePair<int, double> kv in a)
            {
                double v;
                // One key missing from b, or one value DoubleEquals rejects, decides the result as
                // false.
                if (!b.TryGetValue(kv.Key, out v) || !BramedorCalculation.CalRange.DoubleEquals(kv.Value, v))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
