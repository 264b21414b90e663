/*
 * Loads the energy readout's XAML-defined layout in its constructor through InitializeComponent;
 * no other behavior is added.
 */
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.Readouts
{
    /// <summary>
    /// Interaction logic for EnergyMeasurementReadout.xaml
    /// </summary>
    public partial class EnergyMeasurementReadout : UserControl
    {
        public EnergyMeasurementReadout()
        {
            InitializeComponent();
        }
    }
}
