/*
 * Profiles tab whose grid, list box and profile tiles all toggle activation on double-click: a
 * profile that is not active is activated, and the active one is deactivated. Each command runs
 * only if CanExecute allows it. Two CollectionViewSource filters split the same profiles into
 * file-system and device views by their location flags.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using MyPod.Model.DeviceProfiles;
using DevExpress.Xpf.Grid;
using System.Windows.Input;
using MyPod.ViewModel.ProfileManagement;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for ProfilesSettingsTabView.xaml
    /// </summary>
    public partial class ProfilesSettingsTabView : UserControl
    {
        /// <summary>
        /// A direct cast, so any use throws InvalidCastException when the DataContext is not a
        /// ProfilesSettingsViewModel.
        /// </summary>
        private ProfilesSettingsViewModel ViewModel => (ProfilesSettingsViewModel)DataContext;

        public ProfilesSettingsTabView()
        {
            InitializeComponent();
        }

        #region MouseDoubleClick Loading Profile Event Handler

        private void Row_MouseDoubleClick(object sender, MouseButtonEventArgs e) //When we click the row on the datagrid it triggers this event.
        {
            if (sender is GridControl grid) // there are two grid in this view. ListBox and GridControl.
            {
                // Without a selection nothing happens, so a double-click on empty grid space does
                // nothing.
                if (ViewModel.ProfileManagementViewModel.SelectedProfile != null)
                {
                    if (ViewModel.Model.ActiveProfile != ViewModel.ProfileManagementViewModel.SelectedProfile)  //Only attempt to load the double clicked profile that isn't already loaded.
                    {
                        if (ViewModel.ActivateProfileCommand.CanExecute(ViewModel.ProfileManagementViewModel.SelectedProfile))
                            ViewModel.ActivateProfileCommand.Execute(ViewModel.ProfileManagementViewModel.SelectedProfile);
                    }
                    else    //If it is the already loaded profile; de-load it from active.
                    {
                        // Deactivation takes no parameter because it acts on the model's active
                        // profile.
                        if (ViewModel.DeactivateProfileCommand.CanExecute(null))
                            ViewModel.DeactivateProfileCommand.Execute(null);
                    }
                }
            }
        }

        #endregion

        #region Custom Filters Functions for the CollectionViewSource

        /// <summary>
        /// Event handler for the filter call from the CollectionViewSource tied to the local folder collection view
        /// </summary>
        private void LocalProfileFilters(object sender, FilterEventArgs e)
        {
            // A null item leaves Accepted at its default of true.
            if (e.Item != null)
            {
                // The cast throws if the source collection holds anything other than
                // DeviceSettingProfile.
                DeviceSettingProfile profile = (DeviceSettingProfile)e.Item;
                // HasFlag tests a single bit, so a profile whose Locations holds both FileSystem
                // and Device passes this filter and the device filter alike and shows in both
                // views.
                if (profile.Locations.HasFlag(Enums.ProfileLocation.FileSystem))
                    e.Accepted = true;
                else
                    e.Accepted = false;
            }
        }

        /// <summary>
        /// Event handler for the filter call from the CollectionViewSource tied to the device collection view
        /// </summary>
        private void DeviceProfileFilters(object sender, FilterEventArgs e)
        {
            if (e.Item != null)
            {
                DeviceSettingProfile profile = (DeviceSettingProfile)e.Item;
                // Only the Device bit matters here; the other bits have no effect on this filter.
                if (profile.Locations.HasFlag(Enums.ProfileLocation.Device))
                    e.Accepted = true;
                else
                    e.Accepted = false;
            }
        }

        #endregion

        #region ListBox Double Click event handler

        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListBox listBox)
            {
                // Same toggle as the grid handler, so the list box and the grid behave identically
                // on double-click.
                if (ViewModel.ProfileManagementViewModel.SelectedProfile != null)
                {
                    if (ViewModel.Model.ActiveProfile != ViewModel.ProfileManagementViewModel.SelectedProfile)
                    {
                        if (ViewModel.ActivateProfileCommand.CanExecute(ViewModel.ProfileManagementViewModel.SelectedProfile))
                            ViewModel.ActivateProfileCommand.Execute(ViewModel.ProfileManagementViewModel.SelectedProfile);
                    }
                    else
                    {
                        if (ViewModel.DeactivateProfileCommand.CanExecute(null))
                            ViewModel.DeactivateProfileCommand.Execute(null);
                    }
                }
            }
        }

        #endregion

        private void Profile_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The tile's own Content is used instead of the selection, so the profile that was
            // actually double-clicked is toggled even when the selection differs.
            if (sender is ContentControl dtile && dtile.Content is DeviceSettingProfile profile)
            {
                if (ViewModel.Model.ActiveProfile != profile)
                {

                    if (ViewModel.ActivateProfileCommand.CanExecute(profile))
                        ViewModel.ActivateProfileCommand.Execute(profile);
                }
                else
                {
                    // Reached only when the clicked tile is the active profile.
                    if (ViewModel.DeactivateProfileCommand.CanExecute(null))
                        ViewModel.DeactivateProfileCommand.Execute(null);
                }
            }
        }
    }
}
