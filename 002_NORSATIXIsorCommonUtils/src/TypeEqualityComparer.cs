/*
 * Compares Type values with the == operator. GetHashCode ignores its argument and returns the
 * comparer's own hash, so every type gets the same hash code.
 */
using System;
using System.Collections.Generic;

namespace NORSATIX.Isor.Common.Utils
{
    public class TypeEqualityComparer : IEqualityComparer<Type>
    {
        public bool Equals(Type b1, Type b2)
        {
            if (b1 == b2)
                return true;
            else
                return false;
        }

        public int GetHashCode(Type bx)
        {
            return GetHashCode();
        }
    }
}
