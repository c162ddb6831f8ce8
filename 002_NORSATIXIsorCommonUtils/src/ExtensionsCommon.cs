/*
 * Turns nullable values into a string or boxed object that is null when there is no value, and
 * strips trailing zeros from decimals.
 */
using System;

namespace NORSATIX.Isor.Common.Utils
{
    public static class ExtensionsCommon
    {
        public static string GetValueToStringOrNull<T>(this Nullable<T> cb) where T : struct
        {
            string value = null;
            if (cb.HasValue)
            {
                value = cb.Value.ToString();
            }

            return value;
        }

        public static object GetValueOrNull<T>(this Nullable<T> cb) where T : struct
        {
            // A missing value comes back as a null reference rather than a boxed default of T.
            if (!cb.HasValue)
            {
                return null;
            }

            return cb.Value;
        }

        public static decimal Normalize(this decimal value)
        {
            // Decimal division keeps only the scale the quotient needs, so dividing by one drops
            // trailing zeros: 2.500m becomes 2.5m.
            return value / 1.000000000000000000000000000000000m;
        }

        public static decimal? Normalize(this decimal? value)
        {
            if (value == null)
            {
                return null;
            }
            return Normalize(value.Value);
        }
    }
}
