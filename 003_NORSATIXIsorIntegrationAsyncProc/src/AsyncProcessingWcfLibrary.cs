/*
 * Exposes asynchronous-processing operations as a WCF service, passing each call on to
 * VýpravčíVoláníJádřince or AsyncOperationCodeManager. Outcomes are wrapped in data-contract
 * result objects that carry a success flag and a description. AddRequest checks the operation code
 * first and only then calls Zpracuj, and either step can end the call early. The service keeps no
 * state of its own between calls.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Claims;
using System.ServiceModel;
using NORSATIX.Isor.Integration.AsyncProcessing;
using NORSATIX.Isor.Integration.Common;

namespace NORSATIX.Isor.Integration.AsyncProcessingWcfLibrary
{
    /// <summary>
    /// Result and Description have internal setters, so only this assembly fills them in, while
    /// DataMember still serializes both to clients.
    /// </summary>
    [DataContract()]
    public class BaseResult
    {
        [DataMember()]
        public bool Result { get; internal set; }

        [DataMember()]
        public string Description { get; internal set; }
    }

    [DataContract()]
    public class AddRequestResult : BaseResult
    { }

    [DataContract()]
    public class AddStatusResult : BaseResult
    { }

    [DataContract()]
    public class GetStatusResult : BaseResult
    {
        private string status;
        [DataMember()]
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
    }

    /// <summary>
    /// InstanceContextMode.Single makes one object serve every call, which works here because the
    /// class holds no fields.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class AsyncProcessingService : IAsyncProcessingService
    {
        public bool Pokus(string text, out string result)
        {
            bool success = true;
            result = "Pokus";
            return success;
        }

        /// <summary>
        /// The success flag and result text come straight from NastartujSingleton.
        /// </summary>
        public bool StartProcessing(string operationCode, out string result)
        {
            bool success = VýpravčíVoláníJádřince.NastartujSingleton(operationCode, out result);
            return success;
        }

        /// <summary>
        /// Always reports true with a fixed text, whatever ZastavSingleton does.
        /// </summary>
        public bool StopProcessing(string operationCode, out string result)
        {
            bool success = true;
            result = "zatim nicang";
            VýpravčíVoláníJádřince.ZastavSingleton(operationCode);
            return success;
        }

        public AddRequestResult AddRequest(string operationCode, string contextKey, string data)
        {
            AddRequestResult result = new AddRequestResult() { Result = true };
            string description = null;

            // The assignment inside the condition stores validity in Result, so an invalid code
            // returns at once with the validator's description.
            if (!(result.Result = AsyncOperationCodeManager.ValidOperationCode(operationCode, out description)))
            {
                result.Description = description;
                return result;
            }

            // Passing description by ref lets Zpracuj read or replace the validator's text, and
            // whatever it leaves is returned on success too.
            if (!(result.Result = VýpravčíVoláníJádřince.Zpracuj(operationCode, contextKey, data, ref description)))
            {
                result.Description = description;
                return result;
            }
            result.Description = description;
            return result;
        }

        public AddStatusResult AddStatus(long asyncItemId, string status)
        {
            AddStatusResult result = new AddStatusResult() { Result = true };
            string description = null;

            // Description is set only on failure, so a successful result carries a null
            // Description.
            if (!(result.Result = VýpravčíVoláníJádřince.PřidejPrůběh(asyncItemId, status, ref description)))
            {
                result.Description = description;
            }
            return result;
        }

        public GetStatusResult GetStatus(string operationCode, string contextKey)
        {
            GetStatusResult result = new GetStatusResult() { Result = true };
            string description = null;

            // Status keeps whatever VraťPrůběh returns, and Result is true only when that is
            // non-empty; an empty string gives Result false with the call's description.
            if (!(result.Result = !string.IsNullOrEmpty(result.Status = VýpravčíVoláníJádřince.VraťPrůběh(operationCode, contextKey, ref description))))
            {
                result.Description = description;
            }
            return result;
        }
    }
}
