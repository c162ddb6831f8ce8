/*
 * Lets an object supply its own text for log output, as LogHelper's list formatting uses.
 */
namespace NORSATIX.Isor.Common.Utils
{
    public interface ILoggable
    {
        string ToLoggerOutput();
    }

}
