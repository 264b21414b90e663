/*
 * Code-behind that only loads the XAML of the profile conflict resolution view and adds no logic
 * of its own.
 */
using System.Windows.Controls;

namespace MyPod.View.Dialogs.DeviceProfiles.ConflictResolution
{
    /// <summary>
    /// Interaction logic for ProfileConflictResolutionView.xaml
    /// </summary>
    public partial class ProfileConflictResolutionView : UserControl
    {
        public ProfileConflictResolutionView()
        {
            InitializeComponent();
        }
    }
}
