/*
 * Logs the milliseconds elapsed between successive calls through a Logger writing to the given
 * file. Each entry is measured from the previous call, or from construction for the first. When
 * profiling is off, nothing is measured or written.
 */
namespace NORSATIX.Isor.Common.Utils
{
    public class LoggedTimer
    {
        private Logger _logger;
        private bool _enableProfiling = false;
        private int _lastTickCount;

        public LoggedTimer(string fileName, bool enableProfiling)
        {
            _enableProfiling = enableProfiling;
            _logger = new Logger(fileName, _enableProfiling);
            _lastTickCount = System.Environment.TickCount;
        }

        public void LogDifference(string eventName)
        {
            if (!_enableProfiling)
            {
                return;
            }

            var currentTickCount = System.Environment.TickCount;
            // TickCount is a wrapping int of milliseconds; unchecked subtraction still gives the
            // right difference across a wrap for gaps under about 24.9 days.
            int tickDifference = currentTickCount - _lastTickCount;
            _lastTickCount = currentTickCount;

            // Writes lines such as "-250 - Load", with no delimiter line.
            _logger.Write(string.Format("-{0} - {1}", tickDifference, eventName), false);
        }
    }
}
