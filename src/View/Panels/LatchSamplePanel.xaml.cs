/*
 * User control code-behind that exposes its DataContext as a LatchSamplePanelViewModel. It mirrors
 * the list view's selection into that view model's SelectedRecords.
 */
using EZMetrology.EZAnything.Data.LatchDetect;
using MyPod.ViewModel.Panels;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.Panels
{
    /// <summary>
    /// Interaction logic for LatchSamplePanel.xaml
    /// </summary>
    public partial class LatchSamplePanel : UserControl
    {
        public LatchSamplePanelViewModel ViewModel
        {
            get { return DataContext as LatchSamplePanelViewModel; }
            set
            {
                DataContext = value;
            }
        }

        public LatchSamplePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the view model's selected records in step with the list's selection.
        /// </summary>
        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Requires the DataContext to be the view model, and every changed item must be a
            // LatchDetectAudit.Report.Item or the cast throws. Removing before adding leaves an
            // item present if it appears in both lists.
            foreach (LatchDetectAudit.Report.Item item in e.RemovedItems)
                ViewModel.SelectedRecords.Remove(item);
            foreach (LatchDetectAudit.Report.Item item in e.AddedItems)
                ViewModel.SelectedRecords.Add(item);
        }
    }
}
