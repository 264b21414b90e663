/*
 * Holds the profile model shared by all profile view models; a null model throws at construction.
 */
using EZMetrology.MVVM;

using MyPod.Model.DeviceProfiles;

using System;

namespace MyPod.ViewModel.ProfileManagement
{
    public abstract class ProfileViewModelBase : ReactiveBindableBase
    {
        public DeviceSettingProfile Model { get; }

        protected ProfileViewModelBase(DeviceSettingProfile model)
        {
            Model = model ?? throw new ArgumentNullException(nameof(model));
        }
    }
}
