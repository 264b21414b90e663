/*
 * Pairs one profile with the resolution option chosen for it and gives the pair value semantics:
 * two instances compare equal when they hold an equal profile and the same option. Instances are
 * immutable, can be split with tuple deconstruction, and print as the profile's ID and name
 * followed by the option.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MyPod.Model.DeviceProfiles.ConflictResolution
{
    public readonly struct ProfileConflictResolution : IEquatable<ProfileConflictResolution>
    {
        #region Properties
        public DynamicSettingProfile Profile
        {
            get;
        }

        public ResolutionOptions Resolution
        {
            get;
        }
        #endregion Properties
        public ProfileConflictResolution(DynamicSettingProfile profile, ResolutionOptions resolution)
        {
            Profile = profile;
            Resolution = resolution;
        }

        #region Methods
        /// <summary>
        /// Enables direct assignment of <see cref="DynamicSettingProfile"/> and <see cref="ResolutionOptions"/> when deconstructing
        /// a <see cref="ProfileConflictResolution"/> tuple as follows:
        /// 
        /// var (profile, resolution) = profileConflictResolution;
        /// </summary>
        public void Deconstruct(out DynamicSettingProfile profile, out ResolutionOptions resolution)
        {
            profile = Profile;
            resolution = Resolution;
        }

        /// <summary>
        /// Reads UniqueID and Name straight from Profile, so it needs a non-null Profile, which a
        /// default instance does not have.
        /// </summary>
        public override string ToString()
            => $@"{Profile.UniqueID} ""{Profile.Name}"" -> {Resolution}";
        #endregion Methods

        #region Interface Implementations
        public override bool Equals(object obj)
            => obj is ProfileConflictResolution p && Equals(p);

        /// <summary>
        /// The default comparer uses the profile type's own equality and treats two null profiles
        /// as equal, so this also works on default instances.
        /// </summary>
        public bool Equals(ProfileConflictResolution other)
            => EqualityComparer<DynamicSettingProfile>.Default.Equals(Profile, other.Profile) && Resolution == other.Resolution;

        public override int GetHashCode()
        {
            // Folds both fields into one hash by multiplying the running value and adding each
            // field's hash, which keeps equal pairs hashing alike as Equals requires; a null
            // profile adds zero.
            int hashCode = -1970382995;
            hashCode = hashCode * -1521134295 + EqualityComparer<DynamicSettingProfile>.Default.GetHashCode(Profile);
            hashCode = hashCode * -1521134295 + Resolution.GetHashCode();
            return hashCode;
        }

        public static bool operator ==(ProfileConflictResolution left, ProfileConflictResolution right)
            => left.Equals(right);

        public static bool operator !=(ProfileConflictResolution left, ProfileConflictResolution right)
            => !(left == right);
        #endregion Interface Implementations
    }
}
