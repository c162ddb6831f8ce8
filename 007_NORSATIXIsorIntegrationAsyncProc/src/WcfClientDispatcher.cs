/*
 * Routes an asynchronous work item to one integration call chosen by its operation code, and
 * reports the outcome as a success flag plus text. The code is first checked by
 * AsyncOperationCodeManager. It is then compared in turn against the known codes, and the first
 * match calls its ODM or ESS method with the payload. Exceptions thrown inside a call become a
 * failed result carrying the exception message tree.
 */
using NORSATIX.Isor.Common.IsorWcfServices;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.Integration.Common;
using System;

namespace NORSATIX.Isor.Integration.AsyncProcessingWcfClientDispatcher {
    public class WcfClientDispatcher {
        public static WcfClientDispatcherResult CallClient(string operationCode, long asyncItemId, string value) {
            WcfClientDispatcherResult result = new WcfClientDispatcherResult();
            result.Result = false;
            // The assignment inside the condition stores the validation outcome in Result. An
            // invalid code returns at once with the validator's description, before any
            // comparison.
            if (!(result.Result = AsyncOperationCodeManager.ValidOperationCode(operationCode, out var descrition))) {
                result.Description = descrition;
                return result;
            }
            try {
                // Each branch returns, so at most one call runs. A comparison result of 0 means
                // the codes match.
                if (HelperCommon.PorovnejStringy(operationCode, AsyncOperationCodeManager.AsyncOperationCodes.ODM.TestOdmCall) == 0) {
                    result.Result = ODMIntegrationCalls.CallCall(asyncItemId, value, out descrition);
                    if (!result.Result) {
                        result.Description = descrition;
                    }
                    else {
                        // On success the callee's description is discarded in favour of a fixed
                        // OK.
                        result.Description = "OK";
                    }
                    return result;
                }
                if (HelperCommon.PorovnejStringy(operationCode, AsyncOperationCodeManager.AsyncOperationCodes.ODM.WriteLimitTreeToCore) == 0) {
                    result.Result = ODMIntegrationCalls.WriteLimitTreeToCoreCall(asyncItemId, value, out descrition);
                    if (!result.Result) {
                        result.Description = descrition;
                    }
                    else {
                        result.Description = "OK";
                    }
                    return result;
                }
                if (HelperCommon.PorovnejStringy(operationCode, AsyncOperationCodeManager.AsyncOperationCodes.ESS.UploadApplication) == 0) {
                    // Unlike the ODM calls, the upload receives only the payload, not asyncItemId.
                    result.Result = ESSIntegrationCalls.UploadApplicationCall(value, out descrition);
                    if (!result.Result) {
                        result.Description = descrition;
                    }
                    else {
                        result.Description = "OK";
                    }
                    return result;
                }
            }
            catch (Exception ex) {
                // Result may already be true from validation, so it is reset for failures thrown
                // inside a call.
                result.Result = false;
                result.Description = HelperCommon.GetExceptionMessageTreeValues(ex);
                return result;
            }
            // Reached when the code passed validation but matched none of the three compared
            // codes.
            result.Description = $"Unhandled unsupported operation code:'{operationCode}'";
            return result;
        }
    }
}
