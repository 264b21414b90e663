/*
 * Loads the closing speed readout's XAML-defined layout in its constructor through
 * InitializeComponent; the control adds no other behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.Readouts
{
    /// <summary>
    /// Interaction logic for ClosingSpeedMeasurementReadout.xaml
    /// </summary>
    public partial class ClosingSpeedMeasurementReadout : UserControl
    {
        public ClosingSpeedMeasurementReadout()
        {
            InitializeComponent();
        }
    }
}
