/*
 * Maps an enum id to a single-bit mask and tests an id against a mask: id 3 gives 1 << 3 = 8. U
 * must be int or an int-backed enum for the unboxing cast.
 */
using System;

namespace Game
{
    public static class IdMask
    {
        public static U IdToMask<T, U>(T enumValue)
            where T : struct, IConvertible
            where U : struct, IConvertible
        {
            return (U)(object)(1 << System.Convert.ToInt32(enumValue));
        }

        public static bool IsIdInMask<T, U>(T enumValue, U maskValue)
            where T : struct, IConvertible
            where U : struct, IConvertible
        {
            return ((System.Convert.ToInt32(maskValue) & System.Convert.ToInt32(IdToMask<T, U>(enumValue))) != 0);
        }
    }
}
