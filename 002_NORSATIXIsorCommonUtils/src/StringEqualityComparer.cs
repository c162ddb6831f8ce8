using System;
using System.Collections.Generic;

namespace NORSATIX.Isor.Common.Utils
{
    /// <summary>
    /// Compares strings with invariant-culture ordering, and two nulls count as equal.
    /// </summary>
    public class StringEqualityComparer : IEqualityComparer<string>
    {
        public bool Equals(string b1, string b2)
        {
            if (ReferenceEquals(b1, b2))
            {
                return true;
            }
            if (ReferenceEquals(b1, null) || ReferenceEquals(b2, null))
            {
                return false;
            }
            // Culture comparison can treat strings with different characters as equal, so the
            // hash is the invariant culture's too.
            if (HelperCommon.PorovnejStringy(b1, b2) == 0)
            {
                return true;
            }

            return false;
        }

        public int GetHashCode(string bx)
        {
            // A null key throws here.
            return StringComparer.InvariantCulture.GetHashCode(bx);
        }
    }
}
