// The start: hosts AsyncProcessingService over WCF and starts the engines of the configured
// operation codes. Settings come from App.config.
using System;
using System.ServiceModel;
using System.Threading;
using NORSATIX.Isor.Integration.AsyncProcessing;
using NORSATIX.Isor.Integration.AsyncProcessingWcfLibrary;

namespace AsyncProcessingHost
{
    public static class Program
    {
        public static void Main()
        {
            using (var host = new ServiceHost(typeof(AsyncProcessingService)))
            {
                host.Open();
                Console.WriteLine("AsyncProcessingService listening on {0}", host.Description.Endpoints[0].Address);
                // A failure to start the engines is only printed, and the service host stays open
                // and keeps serving.
                if (!VýpravčíVoláníJádřince.NastartujSingletony(out string výsledek))
                {
                    Console.WriteLine(výsledek);
                }

                Console.WriteLine("Enter or Ctrl+C stops it.");
                var stop = new ManualResetEvent(false);
                // Cancelling the event stops Ctrl+C from ending the process at once, so the
                // shutdown below still runs.
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                // The background thread does not keep the process alive; if input ends, ReadLine
                // gives null and only Ctrl+C stops the host.
                new Thread(() => { if (Console.ReadLine() != null) stop.Set(); }) { IsBackground = true }.Start();
                stop.WaitOne();

                // The engines are dropped before the host closes.
                VýpravčíVoláníJádřince.ZrušSingletony();
                host.Close();
            }
        }
    }
}
