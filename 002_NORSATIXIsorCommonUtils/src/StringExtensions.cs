/*
 * Parses text into a nullable long, returning null instead of throwing for null, non-numeric or
 * out-of-range input.
 */
namespace NORSATIX.Isor.Common.Utils
{
    public static class StringExtensions
    {
        public static long? ToNullableLong(this string input)
        {
            long result;
            if (long.TryParse(input, out result))
            {
                return result;
            }

            return null;
        }
    }

}
