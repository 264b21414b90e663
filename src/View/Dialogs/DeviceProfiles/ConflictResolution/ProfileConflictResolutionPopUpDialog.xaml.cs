/*
 * Static Show builds a conflict view model from the given profiles and opens the modal, topmost
 * dialog only when that model holds at least one conflict resolution. Clicking Resolve sets
 * DialogResult to true, which returns the user's choices from GetAllResolutions. When there are no
 * conflicts, or the dialog closes any other way, every profile is resolved with
 * ResolutionOptions.MostRecent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EZMetrology.UI.Controls;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceProfiles.ConflictResolution;
using MyPod.ViewModel.Dialogs.DeviceProfiles.ConflictResolution;

namespace MyPod.View.Dialogs.DeviceProfiles.ConflictResolution
{
    public partial class ProfileConflictResolutionPopUpDialog
    {
        public ProfileConflictResolutionDialogPopUpViewModel ViewModel
        {
            // Direct cast: a DataContext of any other non-null type throws InvalidCastException
            // here.
            get => (ProfileConflictResolutionDialogPopUpViewModel)DataContext;
            set => DataContext = value;
        }

        public ProfileConflictResolutionPopUpDialog()
        {
            InitializeComponent();
        }

        private void ButtonResolve_Click(object sender, RoutedEventArgs e)
        {
            if(sender != ButtonResolve) throw new System.ArgumentException("Unexpected sender.");
            // Setting DialogResult on a window opened with ShowDialog closes it and makes
            // ShowDialog return true.
            DialogResult = true;
        }

        public static IEnumerable<ProfileConflictResolution> Show(IEnumerable<DynamicSettingProfile> profilesNeedingResolution)
        {
            var viewModel = new ProfileConflictResolutionDialogPopUpViewModel(profilesNeedingResolution);

            if (viewModel.ConflictResolutions.Count > 0)
            {
                var dialog = new ProfileConflictResolutionPopUpDialog
                {
                    ViewModel = viewModel,
                    Topmost = true
                };
                var dialogResult = dialog.ShowDialog();

                if (dialogResult == true)
                {
                    return viewModel.GetAllResolutions();    
                }
            }

            // Select is lazy: profilesNeedingResolution is enumerated again each time the caller
            // walks the result.
            return profilesNeedingResolution.Select(dsp =>
                new ProfileConflictResolution(dsp, ResolutionOptions.MostRecent));
        }
    }
}
