/*
 * Tests whether a value equals any of the listed values; a null value throws ArgumentNullException
 * before Contains runs.
 */
using System;
using System.Linq;

namespace NORSATIX.Isor.Common.Utils.Extensions
{
    public static class CommonExtensions
    {
        public static bool In<T>(this T source, params T[] list)
        {
            if (null == source) throw new ArgumentNullException("source");
            return list.Contains(source);
        }
    }
}
