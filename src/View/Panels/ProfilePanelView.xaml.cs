/*
 * Profile list panel that scrolls a newly added or replaced profile into view and toggles profile
 * activation on double-click. A double-click activates the selected profile when it is not the
 * active one, and otherwise deactivates the active profile. Each command runs only if its
 * CanExecute allows it.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using MyPod.Model.DeviceProfiles;
using MyPod.ViewModel.ProfileManagement;

namespace MyPod.View.Panels
{
    /// <summary>
    /// Interaction logic for ProfilePanelView.xaml
    /// </summary>
    public partial class ProfilePanelView
    {
        private ProfileManagementViewModel ViewModel
        {
            get => DataContext as ProfileManagementViewModel;
            set => DataContext = value;
        }
        public ProfilePanelView()
        {
            InitializeComponent();
            // The weak event manager subscribes to the list's Items without the collection holding
            // a strong reference to this view.
            CollectionChangedEventManager.AddHandler(ListBox.Items, (object sender, NotifyCollectionChangedEventArgs e) =>
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                    case NotifyCollectionChangedAction.Replace:
                        // Only the first profile among the new items is scrolled to, and
                        // FirstOrDefault yields null when none of them is a DeviceSettingProfile.
                        DeviceSettingProfile profile = e.NewItems.OfType<DeviceSettingProfile>().FirstOrDefault();
                        ListBox.ScrollIntoView(profile);
                        break;

                    case NotifyCollectionChangedAction.Move:

                        break;

                    case NotifyCollectionChangedAction.Reset:

                        break;

                }
                });
        }

        #region ListBox Double Click event handler

        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListBox listBox)
            {
                // Unlike the ViewModel property, this direct cast throws InvalidCastException when
                // the DataContext is another type.
                ProfileManagementViewModel vm = (ProfileManagementViewModel)DataContext;

                if (vm.SelectedProfile != null)
                {
                    if (vm.Model.ActiveProfile != vm.SelectedProfile)
                    {
                        // Activation takes the selected profile as its parameter, while
                        // deactivation takes null.
                        if (vm.ActivateProfileCommand.CanExecute(vm.SelectedProfile))
                            vm.ActivateProfileCommand.Execute(vm.SelectedProfile);
                    }
                    else
                    {
                        if (vm.DeactivateProfileCommand.CanExecute(null))
                            vm.DeactivateProfileCommand.Execute(null);
                    }
                }
            } 
        }

        #endregion
    }
}
