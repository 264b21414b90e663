/*
 * Builds one conflict-resolution view model per profile and offers commands that apply one choice
 * to all of them at once. The list is fixed at construction. Callers read the individual choices
 * back through GetAllResolutions after the user has chosen.
 */
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceProfiles.ConflictResolution;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace MyPod.ViewModel.Windows.ConflictResolution
{
  public class ProfileConflictResolutionWindowViewModel
  {
    public ReadOnlyCollection<ProfileConflictResolutionViewModel> ConflictResolutions { get; }

    /// <summary>
    /// Each get returns a new command; it can run only while the list is non-empty.
    /// </summary>
    public RelayCommand KeepMostRecentCommand
    {
      get => new RelayCommand(
        () => ResolveAll(ResolutionOptions.MostRecent),
        () => CanResolveAll(ResolutionOptions.MostRecent)
        );
    }

    public RelayCommand KeepLocalCommand
    {
      get => new RelayCommand(
        () => ResolveAll(ResolutionOptions.KeepLocal),
        () => CanResolveAll(ResolutionOptions.KeepLocal)
        );
    }

    public RelayCommand KeepDeviceCommand
    {
      get => new RelayCommand(
        () => ResolveAll(ResolutionOptions.KeepDevice),
        () => CanResolveAll(ResolutionOptions.KeepDevice)
        );
    }

    public RelayCommand CopyDeviceCommand
    {
      get => new RelayCommand(
        () => ResolveAll(ResolutionOptions.CopyDevice),
        () => CanResolveAll(ResolutionOptions.CopyDevice)
        );
    }

    public ProfileConflictResolutionWindowViewModel(IEnumerable<DynamicSettingProfile> profilesNeedingResolution)
    {
      // A null input makes the null-conditional chain yield null, which the assignment passes to
      // the check; ToList creates each child view model once, up front.
      if (null == (ConflictResolutions = profilesNeedingResolution?.Select(dp => new ProfileConflictResolutionViewModel(dp)).ToList().AsReadOnly()))
      {
        throw new ArgumentNullException(nameof(profilesNeedingResolution));
      }
    }

    /// <summary>
    /// Goes through each child's setter, so an undefined value throws at the first child, and every
    /// change raises that child's notices.
    /// </summary>
    public void ResolveAll(ResolutionOptions resolution)
    {
      foreach (var conflictResolution in ConflictResolutions)
        conflictResolution.SelectedResolution = resolution;
    }

    public IEnumerable<ProfileConflictResolution> GetAllResolutions()
    {
      // Lazy: each enumeration creates new resolution objects from the selections current at that
      // time.
      return ConflictResolutions.Select(vm => vm.GetResolution());
    }

    private bool CanResolveAll(ResolutionOptions resolution)
    {
      // With no profiles, none of the four commands can execute.
      return
        Enum.IsDefined(typeof(ResolutionOptions), resolution) &&
        ConflictResolutions.Count > 0;
    }
  }
}
