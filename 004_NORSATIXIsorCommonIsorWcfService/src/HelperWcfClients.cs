using System;
using NORSATIX.Isor.Common.Utils;

namespace NORSATIX.Isor.Common.IsorWcfServices
{
    /// <summary>
    /// Shared client creation and call wrapping for all the service helpers. Errors and every
    /// outcome of Call are logged under the key Common_IsorWcfServices_LogFilePath.
    /// </summary>
    public static class HelperWcfClients
    {
        /// <summary>
        /// Metoda vytvori wcf klienta.
        /// </summary>
        /// <typeparam name="T">Typ klienta</typeparam>
        /// <param name="res">when Exception, this variable is filled with message</param>
        public static T GetClient<T>(out string res) where T : new()
        {
            //default returns
            res = string.Empty;

            try
            {
                // A constructor failure is logged and turned into default(T), which is null for
                // these client classes. Callers therefore test for null instead of catching.
                T ak = new T();
                return ak;
            }
            catch (Exception ex)
            {
                res = "ERROR Creating Client: " + HelperCommon.GetExceptionMessageTreeValues(ex);
                Logger.Write("Common_IsorWcfServices_LogFilePath", res);
                return default(T);
            }

        }

        /// <summary>
        /// Metoda provede Closure dané metody Wcf, kde již je i vyřešený try catch i finnaly.
        /// </summary>
        /// <param name="ac">Actions</param>
        public static bool Call(System.ServiceModel.ICommunicationObject cli, Action ac, out string res)
        {
            var ak = false;
            // ak becomes true only when the action ran to the end without throwing.
            try
            {
                res = "OK";
                ac();
                ak = true;
            }
            catch (System.TimeoutException tex)
            {
                // The message comes first and the newline after it, for example
                // "HelperWcfClients.Call TimeoutException:<messages>" followed by
                // Environment.NewLine.
                res = string.Format("HelperWcfClients.Call TimeoutException:{1}{0}", Environment.NewLine, HelperCommon.GetExceptionMessageTreeValues(tex));
            }
            catch (System.ServiceModel.FaultException fex)
            {
                // FaultException derives from CommunicationException, so it must be caught first.
                // Swapping the two catch blocks does not compile.
                res = string.Format("HelperWcfClients.Call FaultException:{1}{0}", Environment.NewLine, HelperCommon.GetExceptionMessageTreeValues(fex));
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
                res = string.Format("HelperWcfClients.Call CommunicationException:{1}{0}", Environment.NewLine, HelperCommon.GetExceptionMessageTreeValues(cex));
            }
            catch (Exception ex)
            {
                res = string.Format("HelperWcfClients.Call Exception:{1}{0}", Environment.NewLine, HelperCommon.GetExceptionMessageTreeValues(ex));
            }
            finally
            {
                if (!ReferenceEquals(cli, null) &&
                    cli.State != System.ServiceModel.CommunicationState.Closed &&
                    cli.State != System.ServiceModel.CommunicationState.Closing)
                {
                    // A faulted channel, or one whose Close fails, cannot be closed cleanly, so it is
                    // aborted instead. A client still in Created or Opening state is left as it is.
                    if (cli.State == System.ServiceModel.CommunicationState.Opened)
                    {
                        try
                        {
                            cli.Close();
                        }
                        catch (System.ServiceModel.CommunicationException)
                        {
                            cli.Abort();
                        }
                        catch (System.TimeoutException)
                        {
                            cli.Abort();
                        }
                    }
                    else if (cli.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        cli.Abort();
                    }
                }
            }
            // Logged for success and failure alike, after the client has been closed or aborted.
            Logger.Write("Common_IsorWcfServices_LogFilePath", "CallBack results: " + " " + ac.Target + " " + ac.Method.Name.ToString() + " retval:" + ak + " res:" + res);
            return ak;
        }
    }
}
