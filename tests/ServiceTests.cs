/*
 * Hosts AsyncProcessingService and the two OdmEssStandIn services in-process, then drives them
 * through the generated client and the AsyncProcessingCalls and ESSIntegrationCalls wrappers.
 * Results are checked against item states read back from the database. xUnit creates a new
 * instance for each test, so the constructor recreates the database and opens all three hosts
 * before every test, and Dispose calls VýpravčíVoláníJádřince.ZrušSingletony and then closes the
 * hosts. Background work is awaited by polling Database.Wait on an item's state, and fixed sleeps
 * are used only where a test must show that nothing happened. The last test feeds the client
 * helper a RealProxy channel whose Close fails.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using NORSATIX.Isor.Common.IsorWcfServices;
using NORSATIX.Isor.Common.IsorWcfServices.AsyncProcessing;
using NORSATIX.Isor.Integration.AsyncProcessing;
using NORSATIX.Isor.Integration.AsyncProcessingWcfLibrary;
using Xunit;

namespace Tests
{
    /// <summary>The service hosted here as the host program hosts it, with the ODM/ESS stand-in, called through the client library.</summary>
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// The hosts are created as instance fields, so each test gets three new ServiceHost
        /// objects that are opened in the constructor and closed in Dispose.
        /// </summary>
        private readonly ServiceHost service = new ServiceHost(typeof(AsyncProcessingService));
        private readonly ServiceHost odm = new ServiceHost(typeof(OdmEssStandIn.ODMIntegrationAsyncService));
        private readonly ServiceHost ess = new ServiceHost(typeof(OdmEssStandIn.CoreService));

        public ServiceTests()
        {
            // The database is created before any host opens, because the tests read their first
            // queued items as Load(1) and Load(2).
            Database.Create();
            service.Open();
            odm.Open();
            ess.Open();
        }

        public void Dispose()
        {
            VýpravčíVoláníJádřince.ZrušSingletony();
            service.Close();
            odm.Close();
            ess.Close();
        }

        [Fact]
        public void Pokus_Answers()
        {
            var client = new AsyncProcessingServiceClient();
            // The reply text is the operation name, not an echo of the argument.
            Assert.True(client.Pokus(out string result, "ahoj"));
            Assert.Equal("Pokus", result);
            client.Close();
        }

        [Fact]
        public void AddRequest_IsWorkedOffThroughOdm_AndGetStatusReportsItOnce()
        {
            // An accepted request returns true with an empty message. Processing then continues in
            // the background, so the test polls until item 1 reaches Zpracován.
            Assert.True(AsyncProcessingCalls.AddRequestCall("TEST_ODM_CALL", "A", "data", out string result));
            Assert.Equal("", result);
            Database.Wait(() => Database.Load(1).StateType.StateTypeCodeCz == "Zpracován");

            Assert.True(AsyncProcessingCalls.GetStatusCall("TEST_ODM_CALL", "A", out result));
            // Only the start and end of the report are checked: code, data, state and outcome come
            // first, and the last status line comes last.
            Assert.StartsWith("TEST_ODM_CALL, data, Zpracován, DoneOK, ", result);
            Assert.EndsWith(", OK", result);
            // A second GetStatus for the same code and key fails with the not-found text, so a
            // finished item is reported only once.
            Assert.False(AsyncProcessingCalls.GetStatusCall("TEST_ODM_CALL", "A", out result));
            Assert.Equal("Nebyly nalezeny žádné záznamy o průběhu zpracování pro TEST_ODM_CALL, A.", result);
        }

        [Fact]
        public void AddRequest_EndsWithTheRefusalOfEssOrOdm()
        {
            // Empty data is still accepted and queued. The refusal shows only later, as the final
            // state UkončenChybou of items 1 and 2.
            Assert.True(AsyncProcessingCalls.AddRequestCall("ESS_CRM_UA", "E", "", out string result));
            Assert.True(AsyncProcessingCalls.AddRequestCall("TEST_ODM_CALL", "O", "", out result));
            Database.Wait(() => Database.Load(1).StateType.StateTypeCodeCz == "UkončenChybou" && Database.Load(2).StateType.StateTypeCodeCz == "UkončenChybou");

            Assert.True(AsyncProcessingCalls.GetStatusCall("ESS_CRM_UA", "E", out result));
            Assert.StartsWith("ESS_CRM_UA, , UkončenChybou, DoneNOK, ", result);
            Assert.EndsWith(", ESS UploadApplication: no parameters", result);
            Assert.True(AsyncProcessingCalls.GetStatusCall("TEST_ODM_CALL", "O", out result));
            Assert.EndsWith(", ODM Call: item 2 has no value", result);
        }

        [Fact]
        public void AddRequest_RefusesAnUnknownCode()
        {
            // An unknown operation code is refused at once with false, and nothing is queued.
            Assert.False(AsyncProcessingCalls.AddRequestCall("NOT_SUPPORTED", "A", "data", out string result));
            Assert.Equal("Nepodporovaný kód operace ('NOT_SUPPORTED').", result);
        }

        [Fact]
        public void AddStatus_AddsALineToAKnownItemOnly()
        {
            // Database.Queue inserts an item directly, without going through the service, and
            // returns its id. In the fresh database, id + 1 names no item.
            long id = Database.Queue("ODM_WLTTC", "A", "data");
            Assert.True(AsyncProcessingCalls.AddStatusCall(id, "half done", out string result));
            Assert.False(AsyncProcessingCalls.AddStatusCall(id + 1, "lost", out result));
            Assert.Equal(string.Format("Asynchronně zpracovávaná položka (Id={0}) nebyla nalezena.", id + 1), result);

            // The status line added above comes back as the last part of the report, and the item
            // is still Zařazen.
            Assert.True(AsyncProcessingCalls.GetStatusCall("ODM_WLTTC", "", out result));
            Assert.StartsWith("ODM_WLTTC, A, data, Zařazen, New, ", result);
            Assert.EndsWith(", half done", result);
        }

        [Fact]
        public void StopProcessing_HoldsTheQueue_UntilStartProcessing()
        {
            // The first item is worked off before any stop, so the database is first used without an interrupt.
            Assert.True(AsyncProcessingCalls.AddRequestCall("ODM_WLTTC", "A", "data", out string result));
            Database.Wait(() => Database.Load(1).StateType.StateTypeCodeCz == "Zpracován");

            // The test host outlives an exception that leaves a thread (the host program does not), so it is counted.
            int escaped = 0;
            UnhandledExceptionEventHandler count = (sender, e) => escaped++;
            AppDomain.CurrentDomain.UnhandledException += count;
            // Thirty stop/start pairs, 50 ms apart, interrupt the worker repeatedly, and any
            // exception that escapes a thread is counted.
            for (int round = 0; round < 30; round++)
            {
                Assert.True(AsyncProcessingCalls.StopProcessingCall("ODM_WLTTC", out result));
                Assert.True(AsyncProcessingCalls.StartProcessingCall("ODM_WLTTC", out result));
                System.Threading.Thread.Sleep(50);
            }

            // The handler is removed before the assert, so a failing count does not leave it
            // attached to the AppDomain.
            AppDomain.CurrentDomain.UnhandledException -= count;
            Assert.Equal(0, escaped);

            // With processing stopped, an item queued directly must still be Zařazen after a 500
            // ms wait.
            Assert.True(AsyncProcessingCalls.StopProcessingCall("ODM_WLTTC", out result));
            long id = Database.Queue("ODM_WLTTC", "B", "data");
            System.Threading.Thread.Sleep(500);
            Assert.Equal("Zařazen", Database.Load(id).StateType.StateTypeCodeCz);

            // After the restart the held item is worked off, and a request added through the
            // service afterwards (id + 1) is processed too.
            Assert.True(AsyncProcessingCalls.StartProcessingCall("ODM_WLTTC", out result));
            Database.Wait(() => Database.Load(id).StateType.StateTypeCodeCz == "Zpracován");
            Assert.True(AsyncProcessingCalls.AddRequestCall("ODM_WLTTC", "C", "data", out result));
            Database.Wait(() => Database.Load(id + 1).StateType.StateTypeCodeCz == "Zpracován");
        }

        [Fact]
        public void CallUploadApplicationWin_ReachesEss()
        {
            // An empty message means the ESS host accepted the call.
            Assert.True(ESSIntegrationCalls.CallUploadApplicationWinCall(1, 2, 3, "user", out string result));
            Assert.Equal("", result);
        }

        /// <summary>An open channel whose Close times out.</summary>
        private class ChannelFailingToClose : RealProxy
        {
            public bool Aborted;

            public ChannelFailingToClose() : base(typeof(ICommunicationObject)) { }

            /// <summary>
            /// Every call on the transparent proxy arrives here. Close fails with a
            /// TimeoutException, Abort is recorded, get_State reports Opened, and any other member
            /// returns null.
            /// </summary>
            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                if (call.MethodName == "Close")
                {
                    return new ReturnMessage(new TimeoutException("close timed out"), call);
                }
                Aborted |= call.MethodName == "Abort";
                return new ReturnMessage(call.MethodName == "get_State" ? (object)CommunicationState.Opened : null, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void Call_AbortsAChannelThatFailsToClose()
        {
            var channel = new ChannelFailingToClose();
            // Even though Close throws, Call still returns true with OK, and the channel has been
            // aborted.
            Assert.True(HelperWcfClients.Call((ICommunicationObject)channel.GetTransparentProxy(), () => { }, out string result));
            Assert.Equal("OK", result);
            Assert.True(channel.Aborted);
        }
    }
}
