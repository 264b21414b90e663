/*
 * A flag set of profile storage places; both bits together give 3.
 */
using System;
namespace MyPod.Enums
{
    [Flags]
    public enum ProfileLocation
    {
        None = 0,
        FileSystem = 1,
        Device = 2
    }
}
