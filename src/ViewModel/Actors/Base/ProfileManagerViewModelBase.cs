/*
 * Caches the configuring device's profile manager in an observable Profiles property that hides
 * the base's live pass-through. Each replacement is passed, with the previous manager, to the
 * abstract OnProfilesChanged. The value is read in the constructor and on each change of
 * configuring device, and becomes null when there is none.
 */
namespace MyPod.ViewModel.Actors.Base
{
    using EZMetrology.EZAnything.Data;
    using EZMetrology.UI.Windows;
    using global::MyPod.Model;
    using global::MyPod.Model.Actors;
    using global::MyPod.Model.DeviceProfiles;

    public abstract class ProfileManagerViewModelBase : ConfiguringDeviceViewModelBase
    {
        private ProfileManager _profiles;

        /// <summary>
        /// Makes the protected SettingProfiles feature public.
        /// </summary>
        public new MyPod.Model.Feature SettingProfilesFeature => base.SettingProfilesFeature;

        public ProfileManager Profiles
        {
            get
            {
                return _profiles;
            }
            private set
            {
                this.SetValue(ref _profiles, value, this, delegate (ProfileManagerViewModelBase vmdl, ProfileManager prev, ProfileManager curr)
                {
                    vmdl.OnProfilesChanged(prev);
                }, false, nameof(Profiles));
            }
        }

        public ProfileManagerViewModelBase(MyPodApp model)
            : base(model)
        {
            Profiles = ConfiguringDevice?.Profiles;
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            Profiles = ConfiguringDevice?.Profiles;
        }

        protected abstract void OnProfilesChanged(ProfileManager previous);
    }
}
