/*
 * Flags for the scope of a save; All is ~0 with every bit set, so it includes both Common and
 * Personal.
 */
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    [Flags]
    public enum ESaveFlags
    {
        Common = 0x01,
        Personal = 0x02,
        All = ~0x00
    }
}
