/*
 * Compares nullable dates and decimals with values ordered before nulls, converts between int and
 * bool, and flattens exception chains into indented text. Also validates objects and collections,
 * reporting through a ref message that is only set while still empty, so a chain of checks reports
 * its first failure. Builds small arrays and turns * wildcards into % for LIKE searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.Common.Utils
{
    public static class HelperCommon
    {
        private static readonly string cNormalizeSearchPattern = @"\*+";
        private static readonly string cNormalizeSearchReplacement = @"%";
        /// <summary>
        /// A run of one or more asterisks matches as one unit, so "a**b" becomes "a%b".
        /// </summary>
        private static Regex re = new Regex(cNormalizeSearchPattern);

        /// <summary>
        /// Compares by invariant-culture rules, so the result does not depend on the thread's
        /// culture; null sorts before any string.
        /// </summary>
        public static int PorovnejStringy(this string s1, string s2)
        {
            return string.Compare(s1, s2, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Orders a value before a null: (date, null) gives -1, (null, date) gives 1, two nulls
        /// give 0, and otherwise DateTime.Compare decides.
        /// </summary>
        public static int PorovnejDateTimeNullable(DateTime? d1, DateTime? d2)
        {
            if (d1.HasValue)
            {
                if (!d2.HasValue)
                {
                    return -1;
                }
                else
                {
                    return DateTime.Compare(d1.Value, d2.Value);
                }

            }
            else
            {
                if (d2.HasValue)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Same ordering as the date comparison: values sort before nulls, and two nulls are equal.
        /// </summary>
        public static int PorovnejDecimalNullable(decimal? d1, decimal? d2)
        {
            if (d1.HasValue)
            {
                if (!d2.HasValue)
                {
                    return -1;
                }
                else
                {
                    return Decimal.Compare(d1.Value, d2.Value);
                }

            }
            else
            {
                if (d2.HasValue)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        public static bool EqualsDateTimeNullable(DateTime? d1, DateTime? d2)
        {
            return PorovnejDateTimeNullable(d1, d2) == 0;
        }

        public static bool EqualsLongNullable(long? l1, long? l2)
        {
            // Nullable.Compare treats two nulls as equal and a null as unequal to any value.
            return Nullable.Compare(l1, l2) == 0;
        }

        // konverze int <-> bool
        public static bool IntToBool(int i) { return i != 0; }
        /// <summary>
        /// Null stays null; any nonzero value, for example -3, maps to true.
        /// </summary>
        public static Nullable<bool> NullableIntToNullableBool(int? i) { return i.HasValue ? (bool?)(i != 0) : null; }
        public static int BoolToInt(bool b) { return b ? 1 : 0; }
        public static int? NullableBoolToNullableInt(bool? b) { return b.HasValue ? (int?)(b.Value ? 1 : 0) : null; }


        /// <summary>
        /// Builds one space per level; a level of 0 or less yields an empty string.
        /// </summary>
        private static string GetLevelSpaces(int level)
        {
            string spaces = string.Empty;
            while (level-- > 0)
            {
                spaces += " ";
            }
            return spaces;
        }

        public static string GetExceptionMessages(System.Exception ex)
        {
            return GetExceptionMessages(ex, 0);
        }

        /// <summary>
        /// Each exception adds a newline, level spaces, a dash and a space before its message, then
        /// recurses into InnerException with level + 1. For example, outer "A" with inner "B" gives
        /// "\n- A\n - B". A null ex throws NullReferenceException.
        /// </summary>
        public static string GetExceptionMessages(System.Exception ex, int level)
        {
            string outmess = string.Format("{0}{1}{2} ", "\n", GetLevelSpaces(level), "-");
            string mess = ex.Message;

            if (!string.IsNullOrEmpty(mess))
            {
                outmess += mess;
            }

            if (ex.InnerException != null)
            {
                outmess += GetExceptionMessages(ex.InnerException, level + 1);
            }

            return outmess;
        }




        public static string GetExceptionMessageTreeValues(this System.Exception ex)
        {
            return GetExceptionMessageTreeValues(ex, null, null, null, null);
        }

        /// <summary>
        /// Null arguments take defaults: newline, prefix \, indent -- and postfix space. Each
        /// exception adds a two-digit counter, the prefix, the indent so far and its message; from
        /// the second on, the postfix precedes the message, and the indent grows by indentstr each
        /// step. The leading newline is cut off, so with defaults outer A and inner B give "01\A"
        /// and "02\-- B" on separate lines; a null ex gives "Exception Message is empty".
        /// </summary>
        public static string GetExceptionMessageTreeValues(System.Exception ex, string newlinestr,
            string indprefix, string indentstr, string indpostfix)
        {
            StringBuilder sb = new StringBuilder();

            indentstr = indentstr == null ? "--" : indentstr;
            indprefix = indprefix == null ? @"\" : indprefix;
            indpostfix = indpostfix == null ? " " : indpostfix;
            newlinestr = newlinestr == null ? System.Environment.NewLine : newlinestr;
            string currind = "";
            int count = 1;
            string defaultMessage = "Exception Message is empty";

            bool first = true;
            while (ex != null)
            {
                if (first)
                {
                    sb.AppendFormat("{0}{1:00}{2}{3}{4}", newlinestr, count++, indprefix, currind, ex.Message);
                    first = false;
                }
                else
                {
                    sb.AppendFormat("{0}{1:00}{2}{3}{4}{5}", newlinestr, count++, indprefix, currind, indpostfix, ex.Message);
                }
                currind += indentstr;
                ex = ex.InnerException;
            }

            return sb.Length > 0 ? sb.ToString().Substring(newlinestr.Length) : defaultMessage;
        }


        /// <summary>
        /// A null obj fails and sets mess only if mess is empty. With errNullOnly false, an empty
        /// string also fails and overwrites mess unconditionally. Any other non-null value passes.
        /// </summary>
        public static bool TestObjectOK<T>(T obj, string objectName, bool errNullOnly, ref string mess)
        {
            if (obj == null)
            {
                if (string.IsNullOrEmpty(mess))
                {
                    mess = string.Format(@"Nedefinovaný objekt ({0}) typu ({1})", objectName, typeof(T).FullName);
                }
                return false;
            }

            if (!errNullOnly)
            {
                if (typeof(T) == typeof(string) && ((string)((object)obj)).Length == 0)
                {
                    mess = string.Format("Prázdný řetězec ({0})", objectName);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks only for null.
        /// </summary>
        public static bool TestObjectOK<T>(T obj, string objectName, ref string mess)
        {
            return TestObjectOK<T>(obj, objectName, true, ref mess);
        }


        /// <summary>
        /// Passes false, so an empty collection fails as well as a null one.
        /// </summary>
        public static bool TestCollectionOK<T>(IEnumerable<T> coll, string collectionName,
            ref string mess)
        {
            return TestCollectionOK<T>(coll, collectionName, false, ref mess);
        }


        public static bool TestCollectionOK<T>(IEnumerable<T> coll, string collectionName,
            bool errorOnNullOnly, ref string mess)
        {
            string messhere = string.Empty;
            bool testok = true;

            if (coll == null)
            {
                messhere = string.Format(@"Nedefinovaná kolekce '{0}' typů ({1})", collectionName, typeof(T).FullName);
                testok = false;
            }
            else if (!errorOnNullOnly) // errorOnNullOnly = false -> check on null and if Enumerable.Count = 0
            {
                // Any() pulls at most one element, so a lazy sequence is only started, not run
                // through.
                if (!coll.Any())
                {
                    messhere = string.Format(@"Prázdná kolekce '{0}' typů ({1})", collectionName, typeof(T).FullName);
                    testok = false;
                }
            }

            // Keeps an earlier message, so the first failing check in a chain is the one reported.
            if (!testok && string.IsNullOrEmpty(mess))
            {
                mess = messhere;
            }

            return testok;
        }

        /// <summary>
        /// Calls the activator once and wraps its result in a one-element array.
        /// </summary>
        public static T[] GetOneItemArrayOfElement<T>(Func<T> activator)
        {
            return new List<T>(new T[] { activator.Invoke() }).ToArray();
        }

        public static T[] GetOneItemArrayOfEmptyElement<T>()
            where T: new()
        {
            List<T> retval = new List<T>();
            // default(T) is null for reference types, which are then constructed; value types keep
            // their default, for example 0 for int.
            retval.Add(default(T) == null ? new T() : default(T));
            return retval.ToArray();
        }

        /// <summary>
        /// Returns a new zero-length array on each call.
        /// </summary>
        public static T[] GetEmptyArrayOfType<T>()
        {
            return new List<T>().ToArray();
        }

        /// <summary>
        /// Vyhodnocuje zda je vstupní řetězec prázdný nebo zástupný znak %
        /// </summary>
        public static bool SearchCokoli(string val)
        {
            // True for null, empty or exactly "%"; CompareTo here uses culture-sensitive
            // comparison.
            return string.IsNullOrEmpty(val) || val.CompareTo(cNormalizeSearchReplacement) == 0;
        }

        /// <summary>
        /// Metoda nahradí v reťazci znaky * za znak % -> tzv. escape sequence pre LIKE
        /// </summary>
        public static string NormalizeSearchString(string val)
        {
            // Null or empty input is returned as is; "ab*c**" becomes "ab%c%".
            return string.IsNullOrEmpty(val) ? val : re.Replace(val, cNormalizeSearchReplacement);
        }

    }
}
