/*
 * Shuffles a list in place with a Fisher-Yates pass, using one shared static random generator.
 */
using System;
using System.Collections.Generic;

public static class ListExtensions
{
    private static System.Random rng = new System.Random();
    
    public static void Shuffle<T>(this IList<T> list)
    {
        int n = list.Count;
        while (n > 1)
        {
            n--;
            // The upper bound is exclusive, so k ranges over 0..n, including n itself.
            int k = rng.Next(n + 1);
            T value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }
}
