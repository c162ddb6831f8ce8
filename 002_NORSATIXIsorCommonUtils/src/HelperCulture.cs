/*
 * Resolves a culture name to a CultureInfo. When the name is not among the cultures the system
 * lists, it falls back to a supplied culture or to the current thread's UI culture. The list of
 * all cultures is loaded once, lazily, under a lock, and cached in a volatile field for later
 * calls.
 */
using System.Globalization;
using System.Linq;
using System.Threading;

namespace NORSATIX.Isor.Common.Utils
{
    public static class HelperCulture
    {
        public static CultureInfo DefaultCulture => Thread.CurrentThread.CurrentUICulture;

        private static volatile CultureInfo[] cultures;
        private static object locker = new object();

        private static CultureInfo[] Cultures
        {
            get
            {
                // Double-checked locking: once the cache is filled, the volatile read skips the
                // lock, and the second check inside the lock stops two threads from both building
                // it.
                if (null == cultures)
                {
                    lock (locker)
                    {
                        if (null == cultures)
                        {
                            cultures = CreateCulturesCache();
                        }
                    }
                }
                return cultures;
            }
        }

        private static CultureInfo[] CreateCulturesCache()
        {
            return CultureInfo.GetCultures(CultureTypes.AllCultures);
        }

        private static bool CultureStringIsValid(string culture)
        {
            // Cultures may take the same lock again on first use, which Monitor allows on the same
            // thread.
            lock (locker)
            {
                if (!string.IsNullOrEmpty(culture))
                {
                    // Names match under invariant-culture comparison, which is case-sensitive, so
                    // "CS-CZ" does not match "cs-CZ".
                    return Cultures.Any(ci => string.Compare(ci.Name, culture, System.StringComparison.InvariantCulture) == 0);
                }
                // An empty name counts as valid and becomes the invariant culture through new
                // CultureInfo; null is invalid.
                return culture != null;
            }
        }

        public static CultureInfo GetCultureInfo(string cultureString)
        {
            return GetCultureInfo(cultureString, null);
        }

        public static CultureInfo GetCultureInfo(string culture, CultureInfo defaultCultureInfo)
        {
            if (CultureStringIsValid(culture))
            {
                return new CultureInfo(culture);
            }
            return (null == defaultCultureInfo) ? DefaultCulture : defaultCultureInfo;
        }
    }
}
