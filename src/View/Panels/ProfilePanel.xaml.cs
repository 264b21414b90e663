/*
 * Code-behind for the profile list panel. It scrolls newly added or replaced profiles into view,
 * and turns a double click into activating or deactivating the selected profile through the view
 * model's commands. The ViewModel property is private and wraps the DataContext.
 */
using System.Linq;
using MyPod.ViewModel.Panels;
#pragma warning disable CC0091 // Use static method
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

namespace MyPod.View.Panels
{
    /// <summary>
    /// Interaction logic for ProfilePanel.xaml
    /// </summary>
    public partial class ProfilePanel : System.Windows.Controls.UserControl
    {
        ProfilePanelViewModel ViewModel
        {
            get { return DataContext as ProfilePanelViewModel; }
            set { DataContext = value; }
        }

        public ProfilePanel()
        {
            InitializeComponent();

            // CollectionChangedEventManager subscribes weakly, so the list's item collection does
            // not keep this panel alive through the handler.
            System.Collections.Specialized.CollectionChangedEventManager.AddHandler(ListBox.Items, (sender, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                        // Only the first DeviceSettingProfile among the new items is scrolled to.
                        // Move and Reset do nothing, and Remove has no case in the switch.
                        var newProfile = e.NewItems.OfType<Model.DeviceProfiles.DeviceSettingProfile>().FirstOrDefault();
                        ListBox.ScrollIntoView(newProfile);
                        break;

                    case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                        break;

                    case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                        break;
                }
            });
        }

        private void ListBox_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Nothing happens without a selection. Each command is checked with CanExecute first;
            // activation passes the selected profile and deactivation passes null, so a double
            // click toggles the active state.
            if (ViewModel.SelectedProfile != null)
            {
                if (ViewModel.ActiveProfile != ViewModel.SelectedProfile) // If we double clicked an inactive profile, set it active
                {
                    if (ViewModel.ActivateProfileCommand.CanExecute(ViewModel.SelectedProfile))
                        ViewModel.ActivateProfileCommand.Execute(ViewModel.SelectedProfile);
                }
                else // Otherwise, we double clicked the active profile, set no active profile
                {
                    if (ViewModel.DeactivateProfileCommand.CanExecute(null))
                        ViewModel.DeactivateProfileCommand.Execute(null);
                }
            }
        }
    }
}
