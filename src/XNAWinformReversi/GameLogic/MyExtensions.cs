/*
 * Adds an in-place Fisher–Yates shuffle to any IList, drawing from one shared Random.
 */
using System;
using System.Collections.Generic;

namespace XNAWinformReversi.GameLogic
{
    static class MyExtensions
    {
        private static readonly Random Random = new Random();

        public static void Shuffle<T>(this IList<T> list)
        {
            int n = list.Count;
            while (n > 1)
            {
                n--;
                // k ranges from 0 to n inclusive, so an item can stay in place; lists of 0 or 1
                // items are left untouched.
                int k = Random.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }
    }
}
