/*
 * Bit flags for body regions that combine by OR: FullBody is 1|2|4 = 7, and All adds Head for 15.
 */
using System;

namespace EvdaFen.Efa
{
    [Flags]
    public enum CosmeticPart
    {
        None = 0,
        body = 1,
        LowerLimbs = 2,
        UpperLimbs = 4,
        Head = 8,
        FullBody = body | LowerLimbs | UpperLimbs,
        All = FullBody | Head,
    }
}
