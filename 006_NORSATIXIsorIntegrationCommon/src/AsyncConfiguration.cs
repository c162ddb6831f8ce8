/*
 * Reads two appSettings values into a lazily created singleton: a comma-separated list of
 * operation codes and an unsigned sleep value. The static constructor fixes the key names and the
 * separator before any member is used. Instance builds a fresh object and runs LoadConfig on it.
 * It stores the object in the shared volatile field only when loading succeeds. LoadConfig stops
 * at the first missing or invalid value and reports why through its out parameter.
 */
namespace NORSATIX.Isor.Integration.Common
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;
    using NORSATIX.Isor.Common.Utils;

    public class AsyncConfiguration
    {
        #region .   Updateable   .
        /// <summary>
        /// Key names and separator are public so other classes can quote them in their own
        /// messages, as AsyncOperationCodeManager does.
        /// </summary>
        public static readonly string rAsyncConfig_ConfiguredOperationCodesKey;
        public static readonly string rAsyncConfig_ConfiguredOperationCodesSeparator;
        public static readonly string rAsyncConfig_WorkingThreadSleepKey;
        #endregion

        #region members:
        private static object locker = new object();
        /// <summary>
        /// Volatile so the unlocked first check in Instance reads the published reference rather
        /// than a stale cached null.
        /// </summary>
        private static volatile AsyncConfiguration cfg;
        #endregion

        #region properties:
        public List<string> AsyncOperationCodesConfigured { get; private set; }
        public uint WorkingThreadSleep { get; private set; }
        /// <summary>
        /// Creates the single instance lazily under a lock and hands it out only once it has loaded.
        /// If loading fails, the exception message carries the Czech reason from LoadConfig, and
        /// the next access tries again.
        /// </summary>
        public static AsyncConfiguration Instance
        {
            get
            {
                if (object.ReferenceEquals(cfg, null))
                {
                    lock (locker)
                    {
                        if (object.ReferenceEquals(cfg, null))
                        {
                            AsyncConfiguration loaded = new AsyncConfiguration();
                            if (!loaded.LoadConfig(out string Res))
                            {
                                throw new Exception(string.Format("AsyncConfiguration cannot load configuration values. Cause:{0}", Res));
                            }
                            cfg = loaded;
                        }
                    }
                }                
                return cfg;
            }
        }
        #endregion

        #region construction & destruction:
        static AsyncConfiguration()
        {
            rAsyncConfig_ConfiguredOperationCodesKey = "IAP_AllowedOperationCodes";
            rAsyncConfig_ConfiguredOperationCodesSeparator = ",";
            rAsyncConfig_WorkingThreadSleepKey = "IAP_WorkingThreadSleep";
        }
        private AsyncConfiguration()
        {            
        }
        #endregion

        #region helper methods
        private bool LoadConfig(out string res)
        {
            bool Ret = false;
            res = "OK";
            // Spaces are removed everywhere, not just at the ends, so " A, B " becomes "A,B". A
            // value made only of spaces becomes empty and fails here.
            string Section = ConfigurationManager.AppSettings[rAsyncConfig_ConfiguredOperationCodesKey]?.Replace(" ", "");
            if (string.IsNullOrEmpty(Section))
            {
                res = string.Format("Nedefinovaná nebo prázdná hodnota v klíči {0}.", rAsyncConfig_ConfiguredOperationCodesKey);
                return Ret;
            }

            // RemoveEmptyEntries drops the blanks left by doubled or trailing separators, so ",,"
            // yields zero entries and fails the next check. Duplicate codes are kept.
            string[] ConfiguredCodes = Section.Split(new string[] { rAsyncConfig_ConfiguredOperationCodesSeparator }, StringSplitOptions.RemoveEmptyEntries);
            if (ConfiguredCodes.Length == 0)
            {
                res = string.Format("Klíč {0} neobsahuje žádná relevantní data.", rAsyncConfig_ConfiguredOperationCodesKey);
                return Ret;
            }
            // Set before the sleep value is checked, but a later failure makes Instance throw and
            // discard this object.
            AsyncOperationCodesConfigured = ConfiguredCodes.ToList();

            // Only trimmed, unlike the code list, so inner spaces reach TryParse and make it fail.
            string Section2 = ConfigurationManager.AppSettings[rAsyncConfig_WorkingThreadSleepKey]?.Trim();
            if (string.IsNullOrEmpty(Section2))
            {
                res = string.Format("Nedefinovaná nebo prázdná hodnota v klíči {0}.", rAsyncConfig_WorkingThreadSleepKey);
                return Ret;
            }                
            // TryParse rejects negatives, decimals and values above uint.MaxValue; "5000" gives
            // 5000. Ret carries the false result out on failure.
            if (!(Ret = uint.TryParse(Section2, out uint WorkingThreadSleep)))
            {
                res = string.Format("Hodnota v klíči {0} není převoditelná na unsigned int.", rAsyncConfig_WorkingThreadSleepKey);
                return Ret;
            }
            this.WorkingThreadSleep = WorkingThreadSleep;
            return true;
        }
        #endregion
    }
}
