/*
 * Declares the WCF contract for the six operations. The three that return bool give their text
 * through an out parameter, and the rest return data-contract result types that report success and
 * a description.
 */
using System.Security.Claims;
using System.ServiceModel;

namespace NORSATIX.Isor.Integration.AsyncProcessingWcfLibrary
{
    [ServiceContract]
    public interface IAsyncProcessingService
    {
        [OperationContract]
        bool Pokus(string text, out string result);

        [OperationContract]
        bool StartProcessing(string operationCode, out string result);

        [OperationContract]
        bool StopProcessing(string operationCode, out string result);

        [OperationContract]
        AddRequestResult AddRequest(string operationCode, string contextKey, string data);

        [OperationContract]
        AddStatusResult AddStatus(long asyncItemId, string status);

        [OperationContract]
        GetStatusResult GetStatus(string operationCode, string contextKey);
    }
}
