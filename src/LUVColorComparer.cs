/*
 * Treats two LUVColor values as equal when L, U and V match exactly, ignoring u′ and v′, and
 * hashes the text of those same three values.
 */
using System;
using System.Collections.Generic;
namespace LUVQ
{
    class LUVColorComparer : IEqualityComparer<LUVColor>
    {
        public bool Equals(LUVColor colorA, LUVColor colorB)
        {
            return colorA.L == colorB.L &&
                colorA.U == colorB.U &&
                colorA.V == colorB.V;
        }
        public int GetHashCode(LUVColor obj)
        {
            String hashString = obj.L + "|" + obj.U + "|" + obj.V;
            return hashString.GetHashCode();
        }

    }
}
