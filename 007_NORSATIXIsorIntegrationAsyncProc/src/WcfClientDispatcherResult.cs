/*
 * Holds a dispatch outcome: a success flag and OK or a failure reason.
 */
namespace NORSATIX.Isor.Integration.AsyncProcessingWcfClientDispatcher {
    public class WcfClientDispatcherResult {
        public bool Result {
            get;
            set;
        }
        public string Description {
            get;
            set;
        }
    }
}
