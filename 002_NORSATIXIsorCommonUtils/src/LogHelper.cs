/*
 * Formats lists of loggable objects, arrays and tick counts as text for log messages. Every list
 * and array formatter returns "null" for a null input and wraps the elements in braces. Array
 * elements are separated by commas with the trailing comma dropped. The lowercase and
 * ArrayToDelimitedString variants produce the same output as their capitalised counterparts.
 */
using System.Collections.Generic;
using System.Text;
using System;

namespace NORSATIX.Isor.Common.Utils
{
    public class LogHelper
    {
        /// <summary>
        /// Each non-null item's ToLoggerOutput goes on its own line and null items are skipped, so
        /// items A and B give "{A" newline "B}", and an empty list gives "{}".
        /// </summary>
        public static string ListToString(List<ILoggable> list)
        {
            if (list == null)
            {
                return "null";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("{");

            foreach (ILoggable item in list)
            {
                if (item != null)
                {
                    sb.AppendLine(item.ToLoggerOutput());
                }
            }

            // Removes the line end that the last AppendLine wrote, when any item was written.
            if (sb.Length > 1)
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }
            sb.Append("}");

            return sb.ToString();
        }

        // vypíše dimenze pole + název datového typu pole
        public static string ArrayToString(object[] array)
        {
            if (array == null)
            {
                return "null";
            }

            // Elements are separated by commas; a null element formats as an empty string.
            String result = array.GetType().ToString() + "{";

            foreach (object o in array)
            {
                result += o + ",";
            }

            // The length check leaves the opening brace alone when there is no comma to strip. The
            // prefix is the runtime type, so a string[] holding "x" and "y" gives
            // "System.String[]{x,y}", and new object[0] gives "System.Object[]{}".
            if (array.Length > 0)
            {
                result = result.Remove(result.Length - 1);
            }

            result += "}";
            return result;
        }

        /// <summary>
        /// Elements {1, 2} give "int[] {1,2}"; an empty array gives "int[] {}".
        /// </summary>
        public static string ArrayToString(int[] array)
        {
            if (array == null)
            {
                return "null";
            }

            String result = "int[] {";

            foreach (int i in array)
            {
                result += i.ToString() + ",";
            }

            if (array.Length > 0)
            {
                result = result.Remove(result.Length - 1);
            }

            result += "}";

            return result;
        }

        /// <summary>
        /// Elements {5} give "long[] {5}"; an empty array gives "long[] {}".
        /// </summary>
        public static string ArrayToString(long[] array)
        {
            if (array == null)
            {
                return "null";
            }

            StringBuilder sb = new StringBuilder("long[] {");

            foreach (long l in array)
            {
                sb.AppendFormat("{0},", l);
            }

            if (array.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// Same output as ListToString.
        /// </summary>
        public static string listToString(List<ILoggable> list)
        {
            if (list == null)
            {
                return "null";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("{");

            foreach (ILoggable item in list)
            {
                if (item != null)
                {
                    sb.AppendLine(item.ToLoggerOutput());
                }
            }

            if (sb.Length > 1)
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }
            sb.Append("}");

            return sb.ToString();
        }

        // converts array to delimited string
        public static string arrayToString(object[] array)
        {
            if (array == null)
            {
                return "null";
            }

            StringBuilder sb = new StringBuilder(array.GetType().ToString() + "{");

            foreach (object o in array)
            {
                sb.AppendFormat("{0},", o);
            }

            if (array.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Same output as ArrayToString(int[]).
        /// </summary>
        public static string arrayToString(int[] array)
        {
            if (array == null)
            {
                return "null";
            }

            StringBuilder sb = new StringBuilder("int[] {");

            foreach (int i in array)
            {
                sb.AppendFormat("{0},", i);
            }

            if (array.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// Same output as ArrayToString(long[]).
        /// </summary>
        public static string arrayToString(long[] array)
        {
            if (array == null)
            {
                return "null";
            }

            StringBuilder sb = new StringBuilder("long[] {");

            foreach (long l in array)
            {
                sb.AppendFormat("{0},", l);
            }

            if (array.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// Output matches arrayToString(int[]), including the "int[] {" prefix and braces.
        /// </summary>
        public static string ArrayToDelimitedString(int[] array)
        {
            if (array == null)
            {
                return "null";
            }

            StringBuilder sb = new StringBuilder("int[] {");

            foreach (int i in array)
            {
                sb.AppendFormat("{0},", i);
            }

            if (array.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// Output matches arrayToString(long[]), including the "long[] {" prefix and braces.
        /// </summary>
        public static string ArrayToDelimitedString(long[] array)
        {
            if (array == null)
            {
                return "null";
            }

            StringBuilder sb = new StringBuilder("long[] {");

            foreach (long l in array)
            {
                sb.AppendFormat("{0},", l);
            }

            if (array.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// tick is in 100-nanosecond units, as TimeSpan(long) takes them, so 10,050,000 ticks is
        /// the 1,005 ms below.
        /// </summary>
        public static string GetTickFormat(long tick)
        {
            TimeSpan ts = new TimeSpan(tick);
            // Prints the whole seconds and the zero-padded milliseconds of the span, so 1005 ms
            // shows as "1.005".
            return string.Format("{0}.{1:000}", (long)ts.TotalSeconds, ts.Milliseconds);
        }
    }
}
