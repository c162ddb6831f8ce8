/*
 * Guards an argument against null, and walks an exception's InnerException chain to test whether
 * any link is an instance of a given type.
 */
using System;

namespace NORSATIX.Isor.Common.Utils
{
    public static class ExceptionHelper
    {
        public static void CheckArgumentNullException(object input, string parameterName)
        {
            if (null == input) throw new ArgumentNullException(parameterName);
        }

        /// <summary>
        /// Recurses one InnerException per call; IsInstanceOfType returns false for a null exc, so
        /// a null exception yields false.
        /// </summary>
        public static bool IsCause(Type expected, Exception exc)
        {
            bool result = expected.IsInstanceOfType(exc);
            if (!result && null != exc && null != exc.InnerException)
            {
                result = IsCause(expected, exc.InnerException);
            }
            return result;
        }
    }
}
