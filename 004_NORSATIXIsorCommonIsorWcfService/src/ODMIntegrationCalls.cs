using NORSATIX.Isor.Common.IsorWcfServices.ODMIntegration;

namespace NORSATIX.Isor.Common.IsorWcfServices
{
    /// <summary>
    /// Calls the asynchronous ODM integration service. If the call throws, result holds the
    /// transport error text from Call. Otherwise the returned CallResult decides the outcome.
    /// </summary>
    public class ODMIntegrationCalls
    {
        /// <summary>
        /// Metoda zavolá službu Wcf pro dané volání ODM Integration
        /// </summary>
        /// <param name="asyncItemId">ID transakce</param>
        /// <param name="data">Uživatel</param>
        /// <param name="result">VÝSTUP: Popis chyby pokud vrátí false</param>
        /// <returns>True - operace proběhla v pořádku.</returns>
        public static bool CallCall(long asyncItemId, string data, out string result)
        {
            var cli = HelperWcfClients.GetClient<ODMIntegrationAsyncServiceClient>(out result);
            // result already holds the construction error from GetClient.
            if (object.ReferenceEquals(cli, null))
                return false;
            CallResult res = null;

            var ac = "OK";
            result = string.Empty;
            var retval = HelperWcfClients.Call(cli, () => {
                    res = cli.Call(asyncItemId, data);
            }, out ac);
            if (!retval)
                result = ac;

            if (retval == false)
                return false;

            // A false Result is a refusal by the service, and its Description becomes the error
            // text.
            if (res.Result == true)
                return true;

            result = res.Description;
            return false;
        }


        /// <summary>
        /// Metoda zavolá službu Wcf pro dané volání ODM Integration
        /// </summary>
        /// <param name="asyncItemId">ID transakce</param>
        /// <param name="data">ID limitu, které se má nahrát do ODM jako prá</param>
        /// <param name="result">VÝSTUP: Popis chyby pokud vrátí false</param>
        /// <returns>True - operace proběhla v pořádku.</returns>
        public static bool WriteLimitTreeToCoreCall(long asyncItemId, string data, out string result) {
            var cli = HelperWcfClients.GetClient<ODMIntegrationAsyncServiceClient>(out result);
            if (object.ReferenceEquals(cli, null))
                return false;
            CallResult res = null;

            var ac = "OK";
            result = string.Empty;
            var retval = HelperWcfClients.Call(cli, () => {
                res = cli.WriteLimitTreeToCore(asyncItemId, data);
            }, out ac);
            if (!retval)
                result = ac;

            if (retval == false)
                return false;

            // Transport errors were handled above. Here a false Result puts the service's
            // Description into result.
            if (res.Result == true)
                return true;

            result = res.Description;
            return false;
        }
    }
}
