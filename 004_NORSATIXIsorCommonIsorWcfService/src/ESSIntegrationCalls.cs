using NORSATIX.Isor.Common.IsorWcfServices.ESSIntegration;

namespace NORSATIX.Isor.Common.IsorWcfServices
{
    /// <summary>
    /// Calls into the ESS integration core service.
    /// </summary>
    public class ESSIntegrationCalls
    {
        /// <summary>
        /// Metoda zavolá službu Wcf pro nahrání informace o žádosti do ESS.
        /// </summary>
        /// <param name="limitUID">UID limitu</param>
        /// <param name="IdLimitVersion">ID verze limitu</param>
        /// <param name="idUser">ID uživatele</param>
        /// <param name="user">Uživatel</param>
        /// <param name="result">VÝSTUP: Popis chyby pokud vrátí false</param>
        /// <returns>True - operace proběhla v pořádku.</returns>
        public static bool CallUploadApplicationWinCall(long limitUID, long IdLimitVersion, long idUser, string user, out string result)
        {
            var cli = HelperWcfClients.GetClient<CoreServiceClient>(out result);
            if (object.ReferenceEquals(cli, null))
                return false;

            var ac = "OK";
            result = string.Empty;
            // No service-level result comes back, so true means only that the call raised no
            // exception.
            var retval = HelperWcfClients.Call(cli, () => {
                cli.CallUploadApplicationWin(limitUID, IdLimitVersion, idUser, user);
            }, out ac);

            if (!retval)
                result = ac;

            return retval;
        }

        /// <summary>
        /// Metoda zavolá službu Wcf pro nahrání informace o žádosti do ESS.
        /// </summary>
        /// <param name="parameters">Parametry ve formátu WCF (NORSATIX.Isor.Integration.ESS.Api.dll)</param>
        /// <param name="result">VÝSTUP: Popis chyby pokud vrátí false</param>
        /// <returns>True - operace proběhla v pořádku.</returns>
        public static bool UploadApplicationCall(string parameters, out string result)
        {
            var cli = HelperWcfClients.GetClient<CoreServiceClient>(out result);
            if (object.ReferenceEquals(cli, null))
            {
                // Appends a marker to the construction error from GetClient so this case can be
                // told apart in the text.
                result = result + " // !!! CoreServiceClient is NULL !!!";
                return false;
            }

            var ac = "OK";
            // When the call and the service both succeed, result is never overwritten, so the
            // caller gets this text back rather than an empty string.
            result = "Calling HelperWcfClient...";
            var succCall = false;
            var resCall = "OK";
            var retval = HelperWcfClients.Call(cli, () =>
            {
                succCall = cli.UploadApplication(out resCall, parameters);
            }, out ac);

            // A call without exception returns the service's answer; when the service reported
            // failure, result receives the service's message.
            if (retval)
            {
                if (!succCall)
                    result = resCall;
                return succCall;
            }

            result = ac;
            return false;
        }
    }
}
