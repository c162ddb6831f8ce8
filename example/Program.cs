// Example client of the asynchronous processing service, through the library other applications use:
//   add <operationCode> <contextKey> <data> | get <operationCode> [contextKey] | status <asyncItemId> <text>
//   start <operationCode> | stop <operationCode>
using System;
using NORSATIX.Isor.Common.IsorWcfServices;

namespace AsyncProcessingExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string result;
            bool ok;
            // With no arguments the switch gets an empty string, which falls through to the usage
            // text below.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "add": ok = AsyncProcessingCalls.AddRequestCall(args[1], args[2], args[3], out result); break;
                // The context key is optional; when it is left out, an empty string is passed.
                case "get": ok = AsyncProcessingCalls.GetStatusCall(args[1], args.Length > 2 ? args[2] : "", out result); break;
                case "status": ok = AsyncProcessingCalls.AddStatusCall(long.Parse(args[1]), args[2], out result); break;
                case "start": ok = AsyncProcessingCalls.StartProcessingCall(args[1], out result); break;
                case "stop": ok = AsyncProcessingCalls.StopProcessingCall(args[1], out result); break;
                default:
                    Console.WriteLine("add <operationCode> <contextKey> <data> | get <operationCode> [contextKey] | status <asyncItemId> <text> | start <operationCode> | stop <operationCode>");
                    return 2;
            }
            // The success flag is printed first and the service's result text after it, each on
            // its own line.
            Console.WriteLine(ok);
            Console.WriteLine(result);
            // Exit code 0 means the call succeeded and 1 that it returned false; 2, above, means
            // the command was not recognised.
            return ok ? 0 : 1;
        }
    }
}
