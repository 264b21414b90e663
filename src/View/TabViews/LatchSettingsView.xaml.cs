/*
 * Tab view whose button opens a modal latch session window. That window's view model is built on
 * the tab view model's Model and keeps a reference back to the tab view model.
 */
using System.Windows;
using MyPod.View.Windows;
using MyPod.ViewModel.SettingCategories;
using MyPod.ViewModel.Windows;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for LatchSettingsView.xaml
    /// </summary>
    public partial class LatchSettingsView
    {
        public LatchSettingsView()
        {
            InitializeComponent();

        }

        private void StartLatchWindow_Click(object sender, RoutedEventArgs e)
        {
            LatchSettingsViewModel parentVM = (LatchSettingsViewModel)DataContext;

            LatchSessionMeasurementsWindowViewModel lmVM = new(parentVM.Model)
            {
                LatchSettingsVM = parentVM
            };

            LatchSessionWindow lmView = new()
            {
                DataContext = lmVM
            };

            // ShowDialog blocks until the latch window closes.
            lmView.ShowDialog();
        }
    }
}
