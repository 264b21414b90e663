/*
 * Because it is a flags type, CopyDevice (3) equals KeepLocal | KeepDevice, and MostRecent (0) has
 * no bits set.
 */
using System;

namespace MyPod.Model.DeviceProfiles.ConflictResolution
{
    [Flags()]
    public enum ResolutionOptions
    {
        MostRecent = 0,
        KeepLocal = 1,
        KeepDevice = 2,
        CopyDevice = 3
    }
}
