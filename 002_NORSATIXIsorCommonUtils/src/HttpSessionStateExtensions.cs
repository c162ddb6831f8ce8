/*
 * Reads a session value and removes its key in one step, returning null when the key is absent.
 */
using System.Web;
using System.Web.SessionState;

namespace NORSATIX.Isor.Common.Utils
{
    public static class HttpSessionStateExtensions
    {
        public static object GetAndRemove(this HttpSessionState session, string name)
        {
            var obj = session[name];
            session.Remove(name);

            return obj;
        }
    }
}
