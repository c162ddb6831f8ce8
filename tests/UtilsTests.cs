/*
 * Tests the common utility library by calling each helper directly with literal inputs and
 * asserting exact outputs, so the expected strings show the formats. The areas covered are
 * exception texts, null-aware comparisons, int/bool and string/number conversions, argument checks
 * that keep the first message, search strings, date arithmetic, culture lookup, log formatting and
 * file logging, base conversion, IQueryable filtering, reflection calls and equality comparers.
 * The culture test restores the thread culture in a finally block. The logger test writes to files
 * in the working directory. The last test copies the test DLLs into a site folder and runs two web
 * helpers in an ASP.NET application domain created there.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.Common.Utils.Extensions;
using Xunit;

namespace Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// Its log text is always item, which keeps the ListToString expectations fixed.
        /// </summary>
        private class Item : ILoggable
        {
            public string ToLoggerOutput() => "item";
        }

        [Fact]
        public void ExceptionTexts_ListTheWholeChain()
        {
            var ex = new Exception("outer", new InvalidOperationException("inner", new ArgumentException("deepest")));
            // Each level gets a two-digit number, a separator and one indent unit per depth. With
            // the defaults these are \ and --, so the third exception prints as 03\---- deepest.
            Assert.Equal("01\\outer" + Environment.NewLine + "02\\-- inner" + Environment.NewLine + "03\\---- deepest", ex.GetExceptionMessageTreeValues());
            // Here the line separator is |, the number separator is :, the indent unit is + and a
            // space follows the indent, giving 02:+ inner.
            Assert.Equal("01:outer|02:+ inner|03:++ deepest", HelperCommon.GetExceptionMessageTreeValues(ex, "|", ":", "+", " "));
            Assert.Equal("Exception Message is empty", HelperCommon.GetExceptionMessageTreeValues(null));
            // GetExceptionMessages uses another layout: each message starts a new line, indented
            // one space per depth and prefixed with a dash.
            Assert.Equal("\n- outer\n - inner\n  - deepest", HelperCommon.GetExceptionMessages(ex));

            // IsCause searches the inner-exception chain, so an ArgumentException two levels down
            // counts.
            Assert.True(ExceptionHelper.IsCause(typeof(ArgumentException), ex));
            Assert.False(ExceptionHelper.IsCause(typeof(FormatException), ex));
            Assert.Equal("input", Assert.Throws<ArgumentNullException>(() => ExceptionHelper.CheckArgumentNullException(null, "input")).ParamName);
        }

        [Fact]
        public void Comparisons_PutNullsLast()
        {
            // PorovnejStringy is called both as an extension and statically.
            Assert.Equal(0, "abc".PorovnejStringy("abc"));
            Assert.True(HelperCommon.PorovnejStringy("a", "b") < 0);
            // A null sorts after any value: (value, null) gives -1, (null, value) gives 1, and two
            // nulls compare equal.
            Assert.Equal(-1, HelperCommon.PorovnejDateTimeNullable(DateTime.Today, null));
            Assert.Equal(1, HelperCommon.PorovnejDateTimeNullable(null, DateTime.Today));
            Assert.True(HelperCommon.PorovnejDateTimeNullable(DateTime.Today, DateTime.Today.AddDays(1)) < 0);
            Assert.Equal(-1, HelperCommon.PorovnejDecimalNullable(1m, null));
            Assert.Equal(0, HelperCommon.PorovnejDecimalNullable(null, null));
            Assert.True(HelperCommon.PorovnejDecimalNullable(2m, 1m) > 0);
            Assert.True(HelperCommon.EqualsDateTimeNullable(null, null));
            Assert.False(HelperCommon.EqualsLongNullable(1, null));
            Assert.True(HelperCommon.EqualsLongNullable(null, null));
        }

        [Fact]
        public void Conversions_BetweenIntAndBool()
        {
            // Any non-zero int, negative ones included, maps to true.
            Assert.True(HelperCommon.IntToBool(-3));
            Assert.False(HelperCommon.IntToBool(0));
            Assert.Null(HelperCommon.NullableIntToNullableBool(null));
            Assert.True(HelperCommon.NullableIntToNullableBool(2));
            Assert.Equal(1, HelperCommon.BoolToInt(true));
            Assert.Equal(0, HelperCommon.NullableBoolToNullableInt(false));
            Assert.Null(HelperCommon.NullableBoolToNullableInt(null));
            // ToAnoNe maps null to an empty string unless a replacement text is passed.
            Assert.Equal("Ano", ((bool?)true).ToAnoNe());
            Assert.Equal("Ne", ((bool?)false).ToAnoNe());
            Assert.Equal("", ((bool?)null).ToAnoNe());
            Assert.Equal("?", ((bool?)null).ToAnoNe("?"));
            // ToNullableLong returns null instead of throwing when the text is not a whole number.
            Assert.Equal(12L, "12".ToNullableLong());
            Assert.Null("12x".ToNullableLong());
        }

        [Fact]
        public void TestObjectOK_AndTestCollectionOK_KeepTheFirstMessage()
        {
            // A failing check writes mess only while it is still null. The first message is kept
            // and later ones are dropped, so mess is reset to null before the next failure is
            // checked.
            string mess = null;
            Assert.True(HelperCommon.TestObjectOK("", "name", ref mess));
            // An empty string passes by default and fails with the overload that takes false.
            Assert.False(HelperCommon.TestObjectOK("", "name", false, ref mess));
            Assert.Equal("Prázdný řetězec (name)", mess);
            Assert.False(HelperCommon.TestObjectOK<string>(null, "other", ref mess));
            Assert.Equal("Prázdný řetězec (name)", mess);
            mess = null;
            Assert.False(HelperCommon.TestObjectOK<string>(null, "other", ref mess));
            Assert.Equal("Nedefinovaný objekt (other) typu (System.String)", mess);

            mess = null;
            // An empty collection fails by default and passes when the extra argument is true,
            // while a null collection fails even then.
            Assert.False(HelperCommon.TestCollectionOK(new int[0], "list", ref mess));
            Assert.Equal("Prázdná kolekce 'list' typů (System.Int32)", mess);
            Assert.True(HelperCommon.TestCollectionOK(new int[0], "list", true, ref mess));
            mess = null;
            Assert.False(HelperCommon.TestCollectionOK<int>(null, "list", true, ref mess));
            Assert.Equal("Nedefinovaná kolekce 'list' typů (System.Int32)", mess);
            Assert.True(HelperCommon.TestCollectionOK(new[] { 1 }, "list", ref mess));
        }

        [Fact]
        public void SearchStrings_TurnAsterisksIntoOneWildcard()
        {
            // Each run of asterisks becomes a single %, and null stays null.
            Assert.Equal("a%b%", HelperCommon.NormalizeSearchString("a**b*"));
            Assert.Null(HelperCommon.NormalizeSearchString(null));
            // SearchCokoli returns true both for the normalized % and for an empty string, and
            // false once other text is present.
            Assert.True(HelperCommon.SearchCokoli(HelperCommon.NormalizeSearchString("***")));
            Assert.True(HelperCommon.SearchCokoli(""));
            Assert.False(HelperCommon.SearchCokoli("a%"));
        }

        [Fact]
        public void DateTimeHelper_CountsMonthsAndYears()
        {
            // Months are counted inclusively by calendar month: 31 Jan to 1 Feb 2020 touches
            // January and February, giving 2. Argument order does not matter, so Feb 2021 back to
            // Jan 2020 gives 12 + 2 = 14.
            Assert.Equal(2, DateTimeHelper.GetMonthCount(new DateTime(2020, 1, 31), new DateTime(2020, 2, 1)));
            Assert.Equal(14, DateTimeHelper.GetMonthCount(new DateTime(2021, 2, 1), new DateTime(2020, 1, 1)));
            Assert.Equal("second", Assert.Throws<ArgumentNullException>(() => DateTimeHelper.GetMonthCount(DateTime.Today, null)).ParamName);
            // GetYearsCount expects the later date first. 1 Jun 2022 against 1 Jan 2020 gives 2
            // whole years, and reversed arguments give 0 rather than a negative count.
            Assert.Equal(2, DateTimeHelper.GetYearsCount(new DateTime(2022, 6, 1), new DateTime(2020, 1, 1)));
            Assert.Equal(0, DateTimeHelper.GetYearsCount(new DateTime(2020, 1, 1), new DateTime(2022, 6, 1)));
            Assert.Null(DateTimeHelper.ToNullableDate("no date"));
            // The input comes from ToString in the same culture, so parsing and formatting agree.
            Assert.Equal(new DateTime(2020, 5, 6), DateTimeHelper.ToNullableDate(new DateTime(2020, 5, 6).ToString()));
            Assert.Equal("", DateTimeHelper.DateToShortStringOrNull(null));
        }

        [Fact]
        public void Extensions_In_NullableValues_AndNormalize()
        {
            // A null receiver throws rather than returning false.
            Assert.True(3.In(1, 2, 3));
            Assert.False("x".In("a", "b"));
            Assert.Throws<ArgumentNullException>(() => ((string)null).In("a"));
            Assert.Null(((int?)null).GetValueToStringOrNull());
            Assert.Null(((int?)null).GetValueOrNull());
            Assert.Equal(5, ((int?)5).GetValueOrNull());
            // Normalize drops trailing zeros from the decimal's scale, so 1.500 becomes 1.5, and
            // it passes null through.
            Assert.Equal("1.5", 1.500m.Normalize().ToString(CultureInfo.InvariantCulture));
            Assert.Null(((decimal?)null).Normalize());
        }

        [Fact]
        public void DecimalConversions_FollowTheCurrentCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The invariant culture fixes the decimal point as '.'.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                // 2.45 becomes 2.5, so the rounding here is not to even, which would give 2.4.
                Assert.Equal("2.5", ((decimal?)2.45m).ToStringWithOneDecimal());
                Assert.Equal("", ((decimal?)null).ToStringWithOneDecimal());
                Assert.Equal(1.25m, "1.25".TryConvertToDecimal());
                // Text with trailing characters gives null rather than an exception.
                Assert.Null("1,2x".TryConvertToDecimal());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void HelperCulture_FallsBackForUnknownNames()
        {
            // An unknown name returns the passed fallback object itself, null returns
            // DefaultCulture, and an empty name returns the invariant culture, whose name is
            // empty.
            Assert.Equal("cs-CZ", HelperCulture.GetCultureInfo("cs-CZ").Name);
            Assert.Same(CultureInfo.InvariantCulture, HelperCulture.GetCultureInfo("xx-nowhere", CultureInfo.InvariantCulture));
            Assert.Equal(HelperCulture.DefaultCulture, HelperCulture.GetCultureInfo(null));
            Assert.Equal("", HelperCulture.GetCultureInfo("").Name);
        }

        [Fact]
        public void LogHelper_WritesListsArraysAndTicks()
        {
            // Null entries are skipped and the rest are joined with new lines inside braces. A
            // list holding only null prints {}, and a null list prints null.
            Assert.Equal("{item" + Environment.NewLine + "item}", LogHelper.ListToString(new List<ILoggable> { new Item(), null, new Item() }));
            Assert.Equal("{}", LogHelper.ListToString(new List<ILoggable>()));
            Assert.Equal("{}", LogHelper.listToString(new List<ILoggable> { null }));
            Assert.Equal("null", LogHelper.ListToString(null));
            // Object arrays are prefixed with their runtime type name and print null as an empty
            // entry. Int and long arrays use the short names int[] and long[] with a space before
            // the braces.
            Assert.Equal("System.Object[]{a,,b}", LogHelper.ArrayToString(new object[] { "a", null, "b" }));
            Assert.Equal("int[] {1,2}", LogHelper.ArrayToString(new[] { 1, 2 }));
            Assert.Equal("long[] {1,2}", LogHelper.ArrayToString(new[] { 1L, 2L }));
            Assert.Equal("System.Object[]{a,}", LogHelper.arrayToString(new object[] { "a", null }));
            Assert.Equal("int[] {}", LogHelper.ArrayToDelimitedString(new int[0]));
            Assert.Equal("long[] {3,4}", LogHelper.ArrayToDelimitedString(new[] { 3L, 4L }));
            // The output is seconds with three decimals: 1005 ms prints as 1.005, and 61 s stays
            // 61.000 rather than rolling over into minutes.
            Assert.Equal("1.005", LogHelper.GetTickFormat(TimeSpan.FromMilliseconds(1005).Ticks));
            Assert.Equal("61.000", LogHelper.GetTickFormat(TimeSpan.FromSeconds(61).Ticks));
        }

        [Fact]
        public void Logger_AndLoggedTimer_AppendToTheirFile()
        {
            // The file is deleted first so that the line count covers only this test's writes.
            string file = Path.GetFullPath("logger-test.log");
            File.Delete(file);
            new Logger(file, true).Write("first", true);
            new Logger(file, true).Write("second");
            new Logger(file, false).Write("never");
            var timer = new LoggedTimer(file, true);
            timer.LogDifference("step");
            new LoggedTimer(file, false).LogDifference("off");
            // Only the enabled Logger and LoggedTimer write: first, a dashed line, second and the
            // step line, four in all.
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(4, lines.Length);
            Assert.EndsWith("    first", lines[0]);
            Assert.StartsWith("-----", lines[1]);
            Assert.EndsWith("    second", lines[2]);
            Assert.Matches(@"    -\d+ - step$", lines[3]);

            // The static Write takes a configuration key and appends to the file that key names.
            // An unknown key does not throw.
            Logger.Write("Common_IsorWcfServices_LogFilePath", "by key");
            Assert.EndsWith("by key", File.ReadAllLines("IsorWcfServices.log").Last());
            Logger.Write("NoSuchKey", "lost quietly");
        }

        [Fact]
        public void NumberConversion_BetweenBases()
        {
            // Digits run 0-9 and then letters, so 35 in base 36 is Z. Base 37 is beyond that range
            // and gives an empty string.
            Assert.Equal("FF", 255.ToAnyBase(16));
            Assert.Equal("101", 5.ToAnyBase(2));
            Assert.Equal("Z", 35.ToAnyBase(36));
            Assert.Equal("42", 42.ToAnyBase(10));
            Assert.Equal("", 42.ToAnyBase(37));
            Assert.Equal(255, "FF".ToBase10(16));
            Assert.Equal(5, "101".ToBase10(2));
            Assert.Equal(42, "42".ToBase10(10));
            // A base of 1 gives 0 rather than throwing.
            Assert.Equal(0, "42".ToBase10(1));
        }

        [Fact]
        public void WhereIn_FiltersByTheValues()
        {
            var rows = new[] { "a", "bb", "ccc", "dddd" }.AsQueryable();
            // Rows are kept when the selected key is in the list. 3001 values are refused with
            // ArgumentException, and an empty list returns no rows.
            Assert.Equal(new[] { "bb", "dddd" }, rows.WhereIn(s => s.Length, new[] { 2, 4 }).ToArray());
            Assert.Throws<ArgumentException>(() => rows.WhereIn(s => s.Length, Enumerable.Range(0, 3001)));
            Assert.Empty(rows.WhereIn(s => s.Length, new int[0]));
        }

        [Fact]
        public void ReflectionHelper_CallsAMethodOfTheAssemblyNamespace()
        {
            // The arguments are namespace, type name, method name and argument, and the static
            // method's result is returned. An empty type name gives null.
            Assert.Equal(42L, ReflectionHelper.GetObjectByReflection("NORSATIX.Isor.Common.Utils", "StringExtensions", "ToNullableLong", "42"));
            Assert.Null(ReflectionHelper.GetObjectByReflection("NORSATIX.Isor.Common.Utils", "", "ToNullableLong", "42"));
        }

        [Fact]
        public void Comparers_ForStringsAndTypes()
        {
            // Two nulls are equal and null never equals a string. Distinct keeps first occurrences
            // in their original order.
            var strings = new StringEqualityComparer();
            Assert.True(strings.Equals(null, null));
            Assert.False(strings.Equals("a", null));
            Assert.True(strings.Equals("a", "a"));
            Assert.False(strings.Equals("a", "b"));
            Assert.Equal(new[] { "a", "b" }, new[] { "a", "b", "a" }.Distinct(strings).ToArray());
            Assert.Equal(2, new[] { typeof(int), typeof(string), typeof(int) }.Distinct(new TypeEqualityComparer()).Count());
        }

        /// <summary>Runs in an ASP.NET application domain of Mono's System.Web, as a page would; System.Web
        /// takes over the configuration of the domain that it runs in.</summary>
        public class Page : MarshalByRefObject
        {
            /// <summary>
            /// A request for main.aspx carrying IdTab is built, and QuotedPartnerDeniedAccess
            /// redirects from it. The redirect ends by aborting the thread, and ResetAbort cancels
            /// that so the location can still be returned.
            /// </summary>
            public string Redirect(string idTab)
            {
                var response = new HttpResponse(new StringWriter());
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/main.aspx", "IdTab=" + idTab), response);
                try
                {
                    RedirectTo.QuotedPartnerDeniedAccess("main.aspx");
                }
                catch (ThreadAbortException)
                {
                    Thread.ResetAbort();
                }
                return response.RedirectLocation;
            }

            /// <summary>
            /// Session state is attached by hand with an in-process container. GetAndRemove returns
            /// the stored value and deletes it, so the second call gives null.
            /// </summary>
            public object[] GetAndRemoveTwice(string value)
            {
                var context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
                SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("id", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                context.Session["key"] = value;
                return new[] { context.Session.GetAndRemove("key"), context.Session.GetAndRemove("key") };
            }
        }

        [Fact]
        public void WebHelpers_RedirectTo_AndSessionGetAndRemove()
        {
            // ApplicationHost loads the Page type from the site's bin folder, so every DLL next to
            // the tests is copied there first.
            string site = Path.GetFullPath("site");
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                File.Copy(dll, Path.Combine(site, "bin", Path.GetFileName(dll)), true);
            }
            var page = (Page)ApplicationHost.CreateApplicationHost(typeof(Page), "/", site);
            // The redirect keeps IdTab and adds PgUrl with the control path URL-encoded, each '/'
            // becoming %2f.
            Assert.Equal("/main.aspx?IdTab=7&PgUrl=Essk%2fQuotedPartnerDeniedAccess.ascx", page.Redirect("7"));
            Assert.Equal(new object[] { "value", null }, page.GetAndRemoveTwice("value"));
        }
    }
}
