/*
 * A dialog that lists serial ports and hands the chosen one to a DeviceConfigurer. The combo box
 * is filled from SerialPortService.GetNonBluetoothPortNames when the button panel loads and again
 * on refresh. Connect reads the selection, runs ConfigureCOMPortDeviceCommand if the configurer is
 * not busy, and then closes the window without waiting for the connection to finish. The
 * can-execute checks of both commands read Configuration.IsBusy.
 */
using EZMetrology.EZAnything.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using MyPod;
using MyPod.Model.Actors;
using GalaSoft.MvvmLight.Command;
using EZMetrology.EZAnything;

namespace MyPod.Controls.Dialogs
{  
    public partial class ComportWindow : DevExpress.Xpf.Core.DXWindow
    {
        private List<string> AvailableComPorts = new List<string>();
        private string SelectedComPort = null;

        public ComportWindow(DeviceConfigurer configuration)
        {
            // A null configurer throws here, before either command is built, so the command
            // lambdas never see a null Configuration.
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));

            // CanExecute is false while the configurer is busy; btnConnect_Click checks this
            // before executing.
            ConfigureCOMPortDeviceCommand = new RelayCommand<string>((comPort) => ConfigureCOMPortDevice(comPort), (comPort) => !Configuration.IsBusy);
            StopConfiguringDeviceCommand = new RelayCommand(() => Configuration.StopConfiguringDevice(), () => !Configuration.IsBusy);

            InitializeComponent();
        }

        private DeviceConfigurer Configuration { get; set; }

        public RelayCommand<string> ConfigureCOMPortDeviceCommand { get; }

        public RelayCommand StopConfiguringDeviceCommand { get; }

        /// <summary>
        /// Stops any device still being configured before starting on the new port, so the
        /// configurer is not asked to take a second port while it holds one.
        /// </summary>
        private async Task<bool> ConfigureCOMPortDevice(string comPort)
        {
            if (Configuration.ConfiguringDevice != null)
            {
                await Configuration.StopConfiguringDevice();
            }

            return await Configuration.ConfigureCOMPortDevice(comPort);
        }


        /// <summary>
        /// The list is filled here rather than in the constructor, once the combo box has been
        /// loaded.
        /// </summary>
        private void Stackbtns_Loaded(object sender, RoutedEventArgs e)
        {
            PopulateComPorts();//set initial values
        }

        private void btnConnect_Click(object sender, RoutedEventArgs e)
        {
            // Connects to the port chosen in the list, then closes; the configurer carries on.
            SelectedComPort = cmbComport.SelectedItem as string;
            Console.WriteLine("Device Connection : Attempting connection to a new device on COM " + SelectedComPort);
            // If the configurer is busy, the request is skipped and the window still closes on the
            // next line.
            if (ConfigureCOMPortDeviceCommand.CanExecute(SelectedComPort))
                ConfigureCOMPortDeviceCommand.Execute(SelectedComPort);
            this.Close();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            PopulateComPorts();
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void PopulateComPorts() //Populate combobox with the COM ports available to the system
        {
            try
            {
                // If this throws, the error goes to the console and the combo box keeps its
                // previous list.
                cmbComport.ItemsSource = SerialPortService.GetNonBluetoothPortNames();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error populating COM Ports List not refreshed. " + ex.ToString());
            }
       
        }

    }
}
