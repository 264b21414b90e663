/*
 * User control code-behind that only loads its markup; it defines no view model property and no
 * handlers.
 */
using System.Windows.Controls;

namespace MyPod.View.Readouts
{
    /// <summary>
    /// Interaction logic for PressureMeasurementReadout.xaml
    /// </summary>
    public partial class PressureMeasurementReadout : UserControl
    {
        public PressureMeasurementReadout()
        {
            InitializeComponent();
        }
    }
}
