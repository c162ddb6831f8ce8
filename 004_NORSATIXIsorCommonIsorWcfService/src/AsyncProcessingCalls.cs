using System;
using NORSATIX.Isor.Common.IsorWcfServices.AsyncProcessing;

namespace NORSATIX.Isor.Common.IsorWcfServices
{
    /// <summary>
    /// Wrappers over the asynchronous-processing service. Each returns true only when the call
    /// raised no exception and the service itself reported success. Otherwise result holds either
    /// the transport error text or the service's own description.
    /// </summary>
    public class AsyncProcessingCalls
    {
        /// <summary>
        /// Marked obsolete with the error flag, so any call to it fails to compile. It never runs
        /// the action and always returns false.
        /// </summary>
        [Obsolete("Asi se nebude používat", true)]
        static bool MethodCallWrapperA(AsyncProcessingServiceClient cli, Action ac, out string res)
        {
            var ak = false;
            res = "OK";
            return ak;
        }

        /// <summary>
        /// Metoda zavolá službu Wcf pro doplnění transakce do asynchroního procesingu.
        /// </summary>
        /// <param name="operationCode">Kod operace</param>
        /// <param name="contextKey">Klíč kontextu</param>
        /// <param name="data">Data pro požadavek</param>
        /// <param name="result">VÝSTUP: Popis chyby pokud vrátí false</param>
        /// <returns>True - operace proběhla v pořádku.</returns>
        public static bool AddRequestCall(string operationCode, string contextKey, string data, out string result)
        {
            var cli = HelperWcfClients.GetClient<AsyncProcessingServiceClient>(out result);
            // GetClient has already written the construction error into result, so returning here
            // passes that text to the caller.
            if (object.ReferenceEquals(cli, null))
                return false;
            AddRequestResult res = null;

            var ac = "OK";
            // On success result stays empty. It is filled only on failure, or with the status in
            // GetStatusCall.
            result = string.Empty;
            // Call closes or aborts the client itself, so the client must not be used after this
            // call.
            var retval = HelperWcfClients.Call(cli, () =>
            {
                res = cli.AddRequest(operationCode, contextKey, data);
            }, out ac);
            if (!retval)
                result = ac;

            if (retval == false)
                return false;
            // Reached only when the call finished without an exception. A false Result means the
            // service refused the request, and its Description becomes the error text.
            if (res.Result == true)
                return true;

            result = res.Description;
            return false;
        }

        /// <summary>
        /// Metoda zavolá službu Wcf pro aktualizaci transakce do asynchroního procesingu.
        /// </summary>
        /// <param name="asyncItemId">ID transakční položky</param>
        /// <param name="data">Data</param>
        /// <param name="result">VÝSTUP: Popis chyby pokud vrátí false</param>
        /// <returns>True - operace proběhla v pořádku.</returns>
        public static bool AddStatusCall(long asyncItemId, string data, out string result)
        {
            var cli = HelperWcfClients.GetClient<AsyncProcessingServiceClient>(out result);
            if (object.ReferenceEquals(cli, null))
                return false;
            AddStatusResult res = null;

            var ac = "OK";
            result = string.Empty;
            var retval = HelperWcfClients.Call(cli, () =>
            {
                res = cli.AddStatus(asyncItemId, data);
            }, out ac);
            if (!retval)
                result = ac;

            if (retval == false)
                return false;
            if (res.Result == true)
                return true;

            result = res.Description;
            return false;
        }

        /// <summary>
        /// Metoda zavolá službu Wcf pro čtení stavu dané transakce v asynchroním procesingu.
        /// </summary>
        /// <param name="operationCode">Kód operace</param>
        /// <param name="contextKey">Klíč kontextu</param>
        /// <param name="result">VÝSTUP: Popis chyby pokud vrátí false</param>
        /// <returns>True - operace proběhla v pořádku.</returns>
        public static bool GetStatusCall(string operationCode, string contextKey, out string result)
        {
            var cli = HelperWcfClients.GetClient<AsyncProcessingServiceClient>(out result);
            if (object.ReferenceEquals(cli, null))
                return false;
            GetStatusResult res = null;

            var ac = "OK";
            result = string.Empty;
            var retval = HelperWcfClients.Call(cli, () =>
            {
                res = cli.GetStatus(operationCode, contextKey);
            }, out ac);
            if (!retval)
                result = ac;

            if (retval == false)
                return false;
            // Unlike the other calls, on success result carries the Status read from the service,
            // not an error text.
            if (res.Result == true)
            {
                result = res.Status;
                return true;
            }

            result = res.Description;
            return false;
        }
        /// <summary>
        /// Metoda zavolá službu Wcf pro spuštění asynchroního procesingu.
        /// </summary>
        /// <param name="operationCode">Kód operace</param>
        /// <param name="result">VÝSTUP: Popis chyby pokud vrátí false</param>
        /// <returns>True - operace proběhla v pořádku.</returns>
        public static bool StartProcessingCall(string operationCode, out string result)
        {
            var cli = HelperWcfClients.GetClient<AsyncProcessingServiceClient>(out result);
            if (object.ReferenceEquals(cli, null))
                return false;

            var ac = "OK";
            result = string.Empty;
            var succCall = false;
            var resCall = "OK";
            // The service answers with a bool plus an out text. resCall is handed back only when
            // succCall is false.
            var retval = HelperWcfClients.Call(cli, () =>
            {
                succCall = cli.StartProcessing(out resCall, operationCode);
            }, out ac);
            if (!retval)
                result = ac;

            if (retval == false)
                return false;
            if (succCall == true)
                return true;

            result = resCall;
            return false;
        }

        /// <summary>
        /// Metoda zavolá službu Wcf pro zastavení asynchroního procesingu.
        /// </summary>
        /// <param name="operationCode">Kód operace</param>
        /// <param name="result">VÝSTUP: Popis chyby pokud vrátí false</param>
        /// <returns>True - operace proběhla v pořádku.</returns>
        public static bool StopProcessingCall(string operationCode, out string result)
        {
            var cli = HelperWcfClients.GetClient<AsyncProcessingServiceClient>(out result);
            if (object.ReferenceEquals(cli, null))
                return false;

            var ac = "OK";
            result = string.Empty;
            var succCall = false;
            var resCall = "OK";
            // Same pattern as StartProcessingCall. The service's own text is returned only when it
            // reports failure.
            var retval = HelperWcfClients.Call(cli, () =>
            {
                succCall = cli.StopProcessing(out resCall, operationCode);
            }, out ac);
            if (!retval)
                result = ac;

            if (retval == false)
                return false;
            if (succCall == true)
                return true;

            result = resCall;
            return false;
        }
    }
}
