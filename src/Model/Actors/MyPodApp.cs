/*
 * Assembles the application's control hierarchy from one product checker. A single coordinator and
 * a license manager feed a device configurer, and the configurer and device manager then become
 * the parts of the composite base. Construction also prepares the log files.
 */
using EZMetrology.Data;
using EZMetrology.DRM;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;

using System;
using System.IO;
using System.IO.Ports;

namespace MyPod.Model.Actors {
    /// <summary>The main application layer for the MyPod user interface.  This constructs an object for the entire hierarchy of control.</summary>
    public class MyPodApp : CompositeActorBase {

        public LicenseManager Licensing { get; }

        public DeviceConfigurer Configuration { get; }

        public DeviceManager Devices { get; }

        public static MyPodApp Create(ProductChecker productChecker) {
            if(productChecker == null)
                throw new ArgumentNullException("productChecker");
            var coordinator = new EZAnything(productChecker);
            var licensing = LicenseManager.Create(productChecker);
            // Order matters here: the configurer needs the licensing object, and the device
            // manager needs the configurer, and both use the same coordinator instance.
            var configuration = DeviceConfigurer.Create(licensing, coordinator);
            var devices = DeviceManager.Create(coordinator, configuration);
            return new MyPodApp(licensing, configuration, devices);
        }

        private MyPodApp(LicenseManager licensing, DeviceConfigurer configuration, DeviceManager devices) : base(configuration, new ActorBase[] { devices }) {
            // Each log is created empty only if it is missing, and the writer is closed at once so
            // no file handle stays open; the Logging folder must already exist, or these calls
            // throw.
            if (!File.Exists(Settings.AppFullPath + @"\Logging\CommunicationLog.txt")) File.CreateText(Settings.AppFullPath + @"\Logging\CommunicationLog.txt").Close();
            if (!File.Exists(Settings.AppFullPath + @"\Logging\EZAnythingConsole.txt")) File.CreateText(Settings.AppFullPath + @"\Logging\EZAnythingConsole.txt").Close();
            // Clears the previous device print output on every start; the call raises no error
            // when the file is absent.
            File.Delete(Settings.AppFullPath + @"\Logging\DevicePrint.txt");

            Licensing = licensing;
            Configuration = configuration;
            Devices = devices;
        }
    }
}
