/*
 * Enumerates bit-flag free modes and ancestor lookup modes; FreeType values combine bitwise.
 */
using System;

namespace dorriLix.Spy
{
    [Flags] public enum FreeType
    {
        Decommit = 0x4000,
        Release = 0x8000,
    }

    enum GetAncestorFlags
    {
        GetParent = 1,
        GetRoot = 2,
        GetRootOwner = 3
    }
}
