// Stand-in: stands in for the outside ODM integration and ESS core services, which cannot be had
// here. It serves on localhost only the members this project calls, with the same actions and data
// contracts as the clients of NORSATIX.Isor.Common.IsorWcfServices, so those talk to it unchanged,
// and it prints each call it receives. A call with a null or empty value is refused. Addresses come
// from App.config.
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;

namespace OdmEssStandIn
{
    [ServiceContract]
    public interface IODMIntegrationAsyncService
    {
        [OperationContract]
        CallResult Call(long asyncItemId, string value);

        [OperationContract]
        CallResult WriteLimitTreeToCore(long asyncItemId, string value);
    }

    [ServiceContract]
    public interface ICoreService
    {
        [OperationContract]
        bool UploadApplication(string Params, out string Error);

        [OperationContract]
        void CallUploadApplicationWin(long LimitUID, long IdLimitVersion, long idUser, string userName);
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/NORSATIX.Isor.ODM.WcfLibrary")]
    [KnownType(typeof(CallResult))]
    public class BaseResult
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool Result { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/NORSATIX.Isor.ODM.WcfLibrary")]
    public class CallResult : BaseResult
    {
    }

    public class ODMIntegrationAsyncService : IODMIntegrationAsyncService
    {
        public CallResult Call(long asyncItemId, string value)
        {
            return Answer("Call", asyncItemId, value);
        }

        public CallResult WriteLimitTreeToCore(long asyncItemId, string value)
        {
            return Answer("WriteLimitTreeToCore", asyncItemId, value);
        }

        private static CallResult Answer(string member, long asyncItemId, string value)
        {
            Console.WriteLine("ODM {0}({1}, '{2}')", member, asyncItemId, value);
            if (string.IsNullOrEmpty(value))
            {
                return new CallResult { Result = false, Description = string.Format("ODM {0}: item {1} has no value", member, asyncItemId) };
            }

            return new CallResult { Result = true, Description = string.Format("ODM {0}: item {1}, value '{2}'", member, asyncItemId, value) };
        }
    }

    public class CoreService : ICoreService
    {
        public bool UploadApplication(string Params, out string Error)
        {
            Console.WriteLine("ESS UploadApplication('{0}')", Params);
            Error = string.IsNullOrEmpty(Params) ? "ESS UploadApplication: no parameters" : null;
            return Error == null;
        }

        public void CallUploadApplicationWin(long LimitUID, long IdLimitVersion, long idUser, string userName)
        {
            Console.WriteLine("ESS CallUploadApplicationWin({0}, {1}, {2}, '{3}')", LimitUID, IdLimitVersion, idUser, userName);
        }
    }

    public static class Program
    {
        public static void Main()
        {
            var odm = new ServiceHost(typeof(ODMIntegrationAsyncService));
            var ess = new ServiceHost(typeof(CoreService));
            odm.Open();
            ess.Open();
            Console.WriteLine("ODM/ESS stand-in listening on {0} and {1}; Ctrl+C stops it.", odm.Description.Endpoints[0].Address, ess.Description.Endpoints[0].Address);
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            odm.Close();
            ess.Close();
        }
    }
}
