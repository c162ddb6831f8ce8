using System;

namespace NORSATIX.Isor.Common.Utils
{
    /// <summary>
    /// Converts between base 10 and bases 2 to 36, with digits above 9 written as the upper-case
    /// letters A to Z.
    /// </summary>
    public static class NumberConversion
    {
        /// <summary>
        /// Converts a integer decimal number to string in any base
        /// </summary>
        /// <param name="number">integer number in base 10</param>
        /// <param name="target_base">target base</param>
        public static string ToAnyBase(this int number, int target_base)
        {
            // Check the base is valid
            if (target_base < 2 || target_base > 36) return "";

            // Handle base 10 separately
            if (target_base == 10) return number.ToString();

            // Perform the conversion
            int n = target_base;
            // The digits are those of the magnitude (a long, so int.MinValue has one), and a
            // negative number gets a leading minus sign.
            long q = Math.Abs((long)number);

            string digits = "";

            int r;

            while (q >= n)
            {
                r = (int)(q % n);
                q = q / n;

                if (r < 10)
                    digits = r.ToString() + digits;
                else
                {
                    // Adding 55 maps 10 to 'A', since 'A' has code 65. For example, 255 in base 16
                    // gives "FF".
                    char c = Convert.ToChar(r + 55);
                    digits = c.ToString() + digits;
                }
            }

            if (q < 10)
                digits = q.ToString() + digits;
            else
            {
                char c = Convert.ToChar(q + 55);
                digits = c.ToString() + digits;
            }

            return (number < 0 ? "-" : "") + digits;


        }

        /// <summary>
        /// Converts a number in any base (not greater than 36) to integer decimal number
        /// </summary>
        /// <param name="number">number</param>
        /// <param name="start_base">source number base</param>
        public static int ToBase10(this string number, int start_base)
        {
            // Check the base is valid
            if (start_base < 2 || start_base > 36) return 0;

            // Handle base 10 separately
            if (start_base == 10) return Convert.ToInt32(number);

            // Perform the conversion
            char[] n = number.ToCharArray();
            // len is the positional power of the leftmost digit, so "FF" in base 16 is 15*16 + 15
            // = 255.
            int len = n.Length - 1;
            int b = start_base;

            int currdigit;
            int result = 0;

            foreach (char c in n)
            {
                // Only upper-case letters map correctly through the minus 55 offset; a digit's
                // value is not checked against the base.
                if (char.IsNumber(c))
                    currdigit = int.Parse(c.ToString());
                else
                    currdigit = Convert.ToInt32(c) - 55;

                // Math.Pow returns a double that is rounded back to int, and the sum can overflow
                // without any error.
                result += currdigit * Convert.ToInt32(Math.Pow(b, len));
                len--;

            }

            return result;
        }
    }
}
