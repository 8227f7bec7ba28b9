/*
 * Small numeric helpers over params arrays: generic maximum and minimum, median, mean and sample
 * standard deviation, with int overloads converting to double first.
 */
using System;
using System.Linq;

namespace Midelor.Shared.Extensions
{
    public static class MathExtensions
    {
        /// <summary>
        /// Seeds with the first element and replaces it only on a strictly greater value, so ties
        /// keep the earliest; an empty array throws IndexOutOfRangeException.
        /// </summary>
        public static T Max<T>(params T[] arr) where T : IComparable
        {
            T retVal = arr[0];
            foreach (T t in arr)
                if (t.CompareTo(retVal) > 0)
                    retVal = t;
            return retVal;
        }

        public static T Min<T>(params T[] arr) where T : IComparable
        {
            T retVal = arr[0];
            foreach (T t in arr)
                if (t.CompareTo(retVal) < 0)
                    retVal = t;
            return retVal;
        }

        public static double Median(params double[] arr)
        {
            double median = 0;

            var arrOrdered = from item in arr
                             orderby item
                             select item;

            int numElem = arrOrdered.Count();
            int midIndex = numElem / 2;
            // Odd counts take the middle value, and even counts average the two middle values: {4,
            // 1, 3, 2} sorts to 1, 2, 3, 4 and gives (2 + 3) / 2 = 2.5.
            if (numElem % 2 != 0)
                median = arrOrdered.ElementAt(midIndex);
            else
                median = (arrOrdered.ElementAt(midIndex) + arrOrdered.ElementAt(midIndex - 1)) / 2;

            return median;
        }

        public static int Median(params int[] arr)
        {
            // The cast truncates, so {1, 2, 3, 4} gives 2.5 and then 2.
            return (int)Median(arr.Select(x => (double)x).ToArray());
        }

        public static double Mean(params double[] arr)
        {
            double mean = 0;
            foreach (double v in arr)
            {
                mean += v;
            }
            // An empty array gives 0 / 0, which is NaN.
            return (mean / arr.Count());
        }

        public static double Mean(params int[] arr)
        { 
            return Mean(arr.Select(x => (double)x).ToArray());
        }

        public static double StandardDeviation(double[] arr)
        {
            int N = arr.Length;

            double mean = arr.Average();
            // Sample deviation divides by N - 1: {2, 4, 4, 4, 5, 5, 7, 9} has mean 5 and squared
            // deviations summing to 32, so the result is sqrt(32 / 7), about 2.138.
            return Math.Pow((arr.Sum(x => Math.Pow((x - mean), 2)) / (N - 1)), 0.5);
        }
    }
}
