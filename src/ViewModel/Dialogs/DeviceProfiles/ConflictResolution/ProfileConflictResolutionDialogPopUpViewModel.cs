/*
 * Backs a dialog that settles several profile conflicts at once. Each given profile is wrapped in
 * a ProfileConflictResolutionViewModel row, and four commands apply one ResolutionOptions value to
 * every row. GetAllResolutions collects each row's current choice as a ProfileConflictResolution.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight.CommandWpf;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceProfiles.ConflictResolution;

namespace MyPod.ViewModel.Dialogs.DeviceProfiles.ConflictResolution
{
public class ProfileConflictResolutionDialogPopUpViewModel
{
	public ReadOnlyCollection<ProfileConflictResolutionViewModel> ConflictResolutions { get; }

	/// <summary>
	/// Each read of these properties builds a new RelayCommand. The four commands differ only in
	/// the option they apply.
	/// </summary>
	public RelayCommand KeepMostRecentCommand
		=> new(
			execute: () => ResolveAll(ResolutionOptions.MostRecent),
			canExecute: () => CanResolveAll(ResolutionOptions.MostRecent)
			);
	public RelayCommand KeepLocalCommand
		=> new(
			execute: () => ResolveAll(ResolutionOptions.KeepLocal),
			canExecute: () => CanResolveAll(ResolutionOptions.KeepLocal)
			);
	public RelayCommand KeepDeviceCommand
		=> new(
			execute: () => ResolveAll(ResolutionOptions.KeepDevice),
			canExecute: () => CanResolveAll(ResolutionOptions.KeepDevice)
			);
	public RelayCommand CopyDeviceCommand
		=> new(
			execute: () => ResolveAll(ResolutionOptions.CopyDevice),
			canExecute: () => CanResolveAll(ResolutionOptions.CopyDevice)
			);

	public ProfileConflictResolutionDialogPopUpViewModel(IEnumerable<DynamicSettingProfile> profilesNeedingResolution)
	{
		// A null argument makes the ?. chain yield null, which throws. Otherwise ToList fixes the
		// set of rows at construction.
		ConflictResolutions = profilesNeedingResolution?.Select(dp => new ProfileConflictResolutionViewModel(dp)).ToList().AsReadOnly()
			?? throw new ArgumentNullException(nameof(profilesNeedingResolution));
	}

	public void ResolveAll(ResolutionOptions resolution)
	{
		foreach (var cr in ConflictResolutions)
			cr.SelectedResolution = resolution;
	}

	/// <summary>
	/// Enumeration is lazy, so the selections are read when the caller enumerates the result, not
	/// when this method is called.
	/// </summary>
	public IEnumerable<ProfileConflictResolution> GetAllResolutions() =>
		ConflictResolutions.Select(vm => vm.GetResolution());

	/// <summary>
	/// The named members passed in are always defined, so this is true exactly when at least one
	/// row exists.
	/// </summary>
	private bool CanResolveAll(ResolutionOptions resolution)
		=> Enum.IsDefined(typeof(ResolutionOptions), resolution)
			&& ConflictResolutions.Any();
}
}
