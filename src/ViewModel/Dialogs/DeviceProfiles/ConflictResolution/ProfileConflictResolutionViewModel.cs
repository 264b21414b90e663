/*
 * Holds one profile's chosen conflict resolution and exposes it both as a ResolutionOptions value
 * and as four mutually exclusive booleans. Every change passes through SelectedResolution, which
 * rejects undefined values and re-announces all four booleans when SetValue reports a change.
 * GetResolution pairs the profile with the current choice.
 */
using System;
using EZMetrology.MVVM;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceProfiles.ConflictResolution;

namespace MyPod.ViewModel.Dialogs.DeviceProfiles.ConflictResolution
{
public class ProfileConflictResolutionViewModel : BindableBase
{

 public DynamicSettingProfile Profile { get; }

 /// <summary>
 /// Starts at default(ResolutionOptions), the value 0.
 /// </summary>
 ResolutionOptions _selectedResolution;
 public ResolutionOptions SelectedResolution
 {
  get => _selectedResolution;
  set
  {
   // Checking here covers callers that set the enum directly as well as the boolean setters.
   if (!Enum.IsDefined(typeof(ResolutionOptions), value))
    throw new ArgumentOutOfRangeException(nameof(value), value, "Undefined ResolutionOptions.");

   if (SetValue(ref _selectedResolution, value))
   {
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
   if (MostRecent == value) return;
   SelectedResolution = value ? ResolutionOptions.MostRecent : ResolutionOptions.MostRecent;
  }
 }
 public bool KeepLocal
 {
  get => SelectedResolution == ResolutionOptions.KeepLocal;
  set
  {
   if (KeepLocal == value) return;
   // Clearing a flag falls back to MostRecent. For example, setting KeepLocal to false while
   // KeepLocal is selected selects MostRecent, so MostRecent becomes true.
   SelectedResolution = value ? ResolutionOptions.KeepLocal : ResolutionOptions.MostRecent;
  }
 }
 public bool KeepDevice
 {
  get => SelectedResolution == ResolutionOptions.KeepDevice;
  set
  {
   if (KeepDevice == value) return;
   SelectedResolution = value ? ResolutionOptions.KeepDevice : ResolutionOptions.MostRecent;
  }
 }
 public bool CopyDevice
 {
  get => SelectedResolution == ResolutionOptions.CopyDevice;
  set
  {
   if (CopyDevice == value) return;
   SelectedResolution = value ? ResolutionOptions.CopyDevice : ResolutionOptions.MostRecent;
  }
 }

	public ProfileConflictResolutionViewModel(DynamicSettingProfile profile)
	{
		Profile = profile;
	}

	/// <summary>
	/// Built from the selection current at the moment of the call.
	/// </summary>
	public ProfileConflictResolution GetResolution()
	{
		return new ProfileConflictResolution(Profile, SelectedResolution);
	}
}
}
