/*
 * Holds one profile's conflict choice as a single ResolutionOptions value and exposes it as four
 * mutually exclusive bools for radio-button style binding. Every bool reads and writes
 * SelectedResolution. A change to it raises notices for all four bools, so the other options
 * update.
 */
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceProfiles.ConflictResolution;
using EZMetrology.MVVM;
using System;

namespace MyPod.ViewModel.Windows.ConflictResolution
{
  public class ProfileConflictResolutionViewModel : BindableBase
  {
    public DynamicSettingProfile Profile { get; }

    private ResolutionOptions _selectedResolution;
    public ResolutionOptions SelectedResolution
    {
      get => _selectedResolution;
      set
      {
        // Rejects values cast from numbers that name no member, before anything is stored.
        if (!Enum.IsDefined(typeof(ResolutionOptions), value))
          throw new ArgumentOutOfRangeException(nameof(value), value, $"Undefined {nameof(ResolutionOptions)}.");

        if (SetValue(ref _selectedResolution, value))
        {
          // Raised only on a real change, so every bool rebinds; for example, moving from
          // KeepLocal to KeepDevice makes KeepLocal read false.
          OnPropertyChanged(nameof(MostRecent));
          OnPropertyChanged(nameof(KeepLocal));
          OnPropertyChanged(nameof(KeepDevice));
          OnPropertyChanged(nameof(CopyDevice));
        }
      }
    }

    public bool MostRecent
    {
      get => SelectedResolution == ResolutionOptions.MostRecent;
      set
      {
        // Setting the value the bool already has does nothing. Setting false on the selected
        // option clears the choice to NotResolved, while setting false on an unselected option
        // returns here.
        if (MostRecent == value) return;
        else SelectedResolution = value ? ResolutionOptions.MostRecent : ResolutionOptions.NotResolved;
      }
    }

    public bool KeepLocal
    {
      get => SelectedResolution == ResolutionOptions.KeepLocal;
      set
      {
        if (KeepLocal == value) return;
        else SelectedResolution = value ? ResolutionOptions.KeepLocal : ResolutionOptions.NotResolved;
      }
    }

    public bool KeepDevice
    {
      get => SelectedResolution == ResolutionOptions.KeepDevice;
      set
      {
        if (KeepDevice == value) return;
        else SelectedResolution = value ? ResolutionOptions.KeepDevice : ResolutionOptions.NotResolved;
      }
    }

    public bool CopyDevice
    {
      get => SelectedResolution == ResolutionOptions.CopyDevice;
      set
      {
        if (CopyDevice == value) return;
        else SelectedResolution = value ? ResolutionOptions.CopyDevice : ResolutionOptions.NotResolved;
      }
    }

    public ProfileConflictResolutionViewModel(DynamicSettingProfile profile)
    {
      Profile = profile;
    }

    public ProfileConflictResolution GetResolution()
    {
      // Creates a new resolution pairing the profile with the current choice, which may still be
      // NotResolved.
      return new ProfileConflictResolution(Profile, SelectedResolution);
    }
  }
}
