/*
 * Formats nullable decimals with a format string, giving an empty string for null, and parses text
 * into a nullable decimal that is null when parsing fails.
 */
namespace NORSATIX.Isor.Common.Utils
{
    public static class NullableDecimalConversionExtensions
    {
        public static string ToStringWithOneDecimal(this decimal? input)
        {
            // Binds to the ToString(string) extension below, since Nullable<T> has no such
            // instance method; 2.46 gives "2.5".
            return input.ToString("0.0");
        }

        public static string ToString(this decimal? input, string format)
        {
            return input.HasValue ? input.Value.ToString(format) : "";
        }

        public static decimal? TryConvertToDecimal(this string input)
        {
            decimal result;
            if (decimal.TryParse(input, out result))
            {
                return result;
            }

            return null;
        }
    }
}
