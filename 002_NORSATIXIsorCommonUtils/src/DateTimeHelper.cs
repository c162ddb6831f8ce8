using System;

namespace NORSATIX.Isor.Common.Utils
{
    /// <summary>
    /// Date helpers that take nullable inputs but throw ArgumentNullException when either value is
    /// missing.
    /// </summary>
    public static class DateTimeHelper
    {
        public static int GetMonthCount(DateTime? first, DateTime? second)
        {
            if (!first.HasValue) throw new ArgumentNullException("first");

            if (!second.HasValue) throw new ArgumentNullException("second");

            // Counts calendar months inclusively and ignores the day, so Jan 31 to Feb 1 gives 2,
            // and the same month gives 1. The order of the arguments does not matter.
            return Math.Abs(first.Value.Month - second.Value.Month +
                            12 * (first.Value.Year - second.Value.Year)) + 1;
        }

        public static int GetYearsCount(DateTime? first, DateTime? second)
        {
            if (!first.HasValue) throw new ArgumentNullException("first");

            if (!second.HasValue) throw new ArgumentNullException("second");

            // Returns 0 when the second date is later, so the count is never negative.
            if (second.Value > first.Value) return 0;

            var totalCalculatedTime = first.Value - second.Value;
            // Adding the span to DateTime.MinValue (year 1) turns the elapsed time into a calendar
            // year number; less one, that is the count of whole years, so a span under one year reads as 0.
            var calculatedDate = DateTime.MinValue + totalCalculatedTime;

            return calculatedDate.Year - 1;
        }

        public static DateTime? ToNullableDate(object input)
        {
            // Parsing follows the current culture. A null input throws on ToString instead of
            // returning null.
            if (DateTime.TryParse(input.ToString(), out DateTime result)) return result;
            return null;
        }

        public static string DateToShortStringOrNull(DateTime? date)
        {
            if (date != null)
            {
                return date.Value.ToShortDateString();
            }

            return string.Empty;
        }
    }
}
