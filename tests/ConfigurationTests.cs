/*
 * Checks how AsyncConfiguration and AsyncOperationCodeManager read appSettings: the good case
 * comes from the test run's own configuration, and each bad value comes from a settings file
 * written on the fly and read in a separate application domain. Start writes that file, creates a
 * domain that uses it as its configuration file, and builds the nested Program there through a
 * remoting proxy. It reads the answer twice and then unloads the domain, so the statics loaded for
 * one case never reach another.
 */
using System;
using System.IO;
using NORSATIX.Isor.Integration.AsyncProcessingWcfClientDispatcher;
using NORSATIX.Isor.Integration.Common;
using Xunit;

namespace Tests
{
    public class ConfigurationTests
    {
        /// <summary>Reads the settings in an application domain of its own, as a program started with them would.</summary>
        public class Program : MarshalByRefObject
        {
            public string Start()
            {
                try
                {
                    // The answer joins the sleep, the valid codes and the description of a
                    // dispatched TEST_ODM_CALL call, so it shows how far loading got.
                    return AsyncConfiguration.Instance.WorkingThreadSleep + " " + string.Join(",", AsyncOperationCodeManager.ValidOperationCodes)
                        + " " + WcfClientDispatcher.CallClient("TEST_ODM_CALL", 1, "data").Description;
                }
                catch (Exception ex)
                {
                    // An exception becomes the answer, so a failed load is compared by its message
                    // and nothing is thrown across the domain boundary.
                    return ex.Message;
                }
            }
        }

        private static string Start(string codes, string sleep)
        {
            string file = Path.GetFullPath("settings.config");
            // A null codes argument leaves the key out entirely, so a missing key can be told
            // apart from one that holds only blanks and commas.
            File.WriteAllText(file, "<configuration><appSettings>"
                + (codes == null ? "" : "<add key='IAP_AllowedOperationCodes' value='" + codes + "'/>")
                + "<add key='IAP_WorkingThreadSleep' value='" + sleep + "'/></appSettings></configuration>");
            // With the test run's base directory, the new domain loads the same assemblies, while
            // its settings come only from the written file.
            AppDomain domain = AppDomain.CreateDomain("settings", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file });
            try
            {
                var program = (Program)domain.CreateInstanceAndUnwrap(typeof(Program).Assembly.FullName, typeof(Program).FullName);
                string answer = program.Start();
                // Settings that failed to load are not kept: a second reader gets the same answer.
                Assert.Equal(answer, program.Start());
                return answer;
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void AsyncConfiguration_ReadsTheCodesAndTheSleep()
        {
            // The test's own configuration also lists NOT_SUPPORTED and keeps it in this list;
            // only the valid codes checked below leave it out.
            Assert.Equal(new[] { "TEST_ODM_CALL", "ODM_WLTTC", "ESS_CRM_UA", "NOT_SUPPORTED" }, AsyncConfiguration.Instance.AsyncOperationCodesConfigured);
            Assert.Equal(100u, AsyncConfiguration.Instance.WorkingThreadSleep);
        }

        [Fact]
        public void Configuration_SaysWhichValueIsWrong()
        {
            const string configuration = "AsyncConfiguration cannot load configuration values. Cause:";
            // The dispatcher refuses a supported code that is not configured.
            Assert.Equal("7 ODM_WLTTC,ESS_CRM_UA Nenakonfigurovaný kód operace ('TEST_ODM_CALL').", Start("ESS_CRM_UA,ODM_WLTTC,ODM_WLTTC", "7"));
            Assert.Equal(configuration + "Nedefinovaná nebo prázdná hodnota v klíči IAP_AllowedOperationCodes.", Start(null, "10"));
            Assert.Equal(configuration + "Klíč IAP_AllowedOperationCodes neobsahuje žádná relevantní data.", Start(" , ,", "10"));
            Assert.Equal(configuration + "Nedefinovaná nebo prázdná hodnota v klíči IAP_WorkingThreadSleep.", Start("ODM_WLTTC", " "));
            Assert.Equal(configuration + "Hodnota v klíči IAP_WorkingThreadSleep není převoditelná na unsigned int.", Start("ODM_WLTTC", "-5"));
            // Neither A nor B is a supported code, so the configuration itself loads, even with a
            // sleep of 0, and the failure comes from the code manager.
            Assert.Equal("AsyncOperationCodeManager cannot load configured operation codes. Cause:Klíč IAP_AllowedOperationCodes neobsahuje žádná validní data.", Start("A, B", "0"));
        }

        [Fact]
        public void OperationCodes_MustBeSupportedAndConfigured()
        {
            Assert.Equal(new[] { "TEST_ODM_CALL", "ODM_WLTTC", "ESS_CRM_UA" }, AsyncOperationCodeManager.ValidOperationCodes);
            Assert.True(AsyncOperationCodeManager.ValidOperationCode("TEST_ODM_CALL", out string result));
            Assert.Equal("OK", result);
            Assert.False(AsyncOperationCodeManager.ValidOperationCode("NOT_SUPPORTED", out result));
            Assert.Equal("Nepodporovaný kód operace ('NOT_SUPPORTED').", result);
        }
    }
}
