/*
 * Computes edit distance with a dynamic-programming table kept as two rows; row i holds the cost
 * of turning the first i characters of s into each prefix of t.
 */
using System;

namespace FlagImaging
{
    class Levenshtein
    {
        /// <summary>
        /// The edit distance: inserting, deleting or replacing a character costs 1 each.
        /// </summary>
        public Int32 iLD(String s, String t)
        {
            int[] previous = new int[t.Length + 1];
            int[] current = new int[t.Length + 1];
            for (int j = 0; j <= t.Length; j++)
                previous[j] = j;

            for (int i = 1; i <= s.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= t.Length; j++)
                {
                    int replace = previous[j - 1] + (s[i - 1] == t[j - 1] ? 0 : 1);
                    current[j] = Math.Min(replace, Math.Min(previous[j] + 1, current[j - 1] + 1));
                }
                // After the swap the finished row sits in previous, so an empty s returns
                // t.Length.
                int[] swap = previous;
                previous = current;
                current = swap;
            }
            return previous[t.Length];
        }
    }
}
