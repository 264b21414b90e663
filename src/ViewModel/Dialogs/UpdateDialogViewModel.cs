/*
 * Drives the firmware dialog. It lists the packages offered by the firmware manager, copies chosen
 * .ezi files into the device type's downloads folder, and installs a selected package onto the
 * configuring device. The install command is re-evaluated when the selection, the install
 * feature's IsEnabled, or the manager's IsBusy changes. OnFirmwareChanged registers the manager
 * handlers, passing the previous manager along. Installation is retried after a UART reconnect
 * when the device refuses it over another connection, and every outcome is reported through modal
 * dialogs.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using Microsoft.Win32;

using GalaSoft.MvvmLight.Command;

using EZMetrology;
using EZMetrology.Data;
using EZMetrology.EZAnything.Data;
using EZMetrology.MVVM;
using EZMetrology.UI.Windows;

using MyPod.Model.Actors;
using MyPod.Model.Firmware;
using MyPod.Properties;
using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Dialogs
{
public class UpdateDialogViewModel
	: FirmwareManagerViewModelBase
{
	#region Properties
	/// <summary>
	/// Exposes the base member as a public property.
	/// </summary>
	public Model.Feature InstallFirmwareFeature => base.InstallFirmwareFeature;
	/// <summary>
	/// Null while there is no firmware manager.
	/// </summary>
	public ReadOnlyObservableCollection<Model.Firmware.FirmwarePackage> AvailableFirmware
		=> Firmware?.AvailableFirmware;
	
	Model.Firmware.FirmwarePackage _selectedFirmware;
	public Model.Firmware.FirmwarePackage SelectedFirmware
	{
		get => _selectedFirmware;
		// The callback re-queries the install command, because that command requires a non-null
		// selection.
		set => SetValue(ref _selectedFirmware, value,
			this, (vmdl, prev, curr) => InstallFirmwareCommand.RaiseCanExecuteChanged()
			);
	}
	
	Model.Firmware.FirmwareInstallation _shownFirmwareInstallation;
	public Model.Firmware.FirmwareInstallation ShownFirmwareInstallation
	{
		get => _shownFirmwareInstallation;
		private set => SetValue(ref _shownFirmwareInstallation, value);
	}
	
	public RelayCommand InstallFirmwareCommand { get; }
	public RelayCommand ImportFirmwareCommand { get; }
	
	#endregion Properties
	
	#region Constructors
	public UpdateDialogViewModel(Model.Actors.MyPodApp model)
		: base(model)
	{
		InstallFirmwareCommand = new(
			execute: async () =>
			{
				// Exceptions that InstallFirmware lets through end up here, such as the null or
				// missing-device checks and a NotSupportedException raised over UART.
				try { await InstallFirmware(SelectedFirmware); }
				catch (Exception ex)
				{
					Console.WriteLine($"Could not install {SelectedFirmware}: {ex.Message}");
					EZMDialogView.Show(strings.A_FirmwareUnableInstallMessage_255, strings.A_FirmwareInstallFail_255, MessageBoxButton.OK, MessageBoxImage.Error);
				}
			},
			canExecute: () => Firmware?.IsBusy == false
						&& SelectedFirmware != null
						&& InstallFirmwareFeature.IsEnabled
						&& ConfigureDeviceFeature.IsEnabled
			);
		
		ImportFirmwareCommand = new(
			execute: () => ImportFirmware(),
			canExecute: () => Firmware?.IsBusy == false
			);
		
		// The handler fires only for IsEnabled changes and is held by the WPF weak event manager.
		PropertyChangedEventManager.AddHandler(InstallFirmwareFeature,
			(_, __) => { InstallFirmwareCommand.RaiseCanExecuteChanged(); },
			nameof(MyPod.Model.Feature.IsEnabled)
			);
	}
	#endregion Constructors
	
	#region Firmware/Installation functions
	protected override void OnFirmwareChanged(FirmwareManager previous)
	{
		OnPropertyChanged(nameof(AvailableFirmware));
		
		OnObservablePropertyChanged(previous, this, Firmware, nameof(Firmware),
			(nameof(MyPod.Model.Actors.FirmwareManager.IsBusy), vmdl =>
			{
				InstallFirmwareCommand?.RaiseCanExecuteChanged();
				    ImportFirmwareCommand?.RaiseCanExecuteChanged();
			}),
			(nameof(MyPod.Model.Actors.FirmwareManager.ActiveFirmwareInstallation), vmdl => UpdateShownFirmwareInstallation())
			);
	}
	
	/// <summary>
	/// A null active installation keeps the one already shown, so the last installation stays
	/// visible until ClearShownFirmwareInstallation runs.
	/// </summary>
	public Model.Firmware.FirmwareInstallation UpdateShownFirmwareInstallation()
		=> ShownFirmwareInstallation = Firmware?.ActiveFirmwareInstallation
				?? ShownFirmwareInstallation;
	public void ClearShownFirmwareInstallation()
		=> ShownFirmwareInstallation = null;
	
	private void ImportFirmware()
	{
		string TITLE_SEL_FILE = strings.A_ImportFirmware_20;
		
		string TITLE_FAIL = strings.A_FirmwareUpdateErrorDialogTitle_255;
		string MSG_FILE_FAIL_TO_COPY = strings.A_FirmwareUpdateImportFileFailed_255;
		string MSG_OVERWRITE = strings.A_OverwriteMessage_255;
		
		OpenFileDialog myDialog = new()
		{
			InitialDirectory = Settings.DesktopFolderPath,
			DefaultExt = ".ezi",
			Filter = "Firmware Update Files (.ezi)|*.ezi",
			Title = TITLE_SEL_FILE,
			CheckFileExists = true,
			CheckPathExists = true,
			Multiselect = true
		};

		if (myDialog.ShowDialog() == false) { return; }
		if (!myDialog.FileNames.Any()) { return; }
		
		foreach(string filepath in myDialog.FileNames)
		{
			string filename = Path.GetFileName(filepath);
			
			try
			{
				// destDir is the full target file path, the downloads folder joined with the
				// source file name.
				string dlDir = Device.Type.GetFirmwareDownloadsPath();
				string destDir = Path.Combine(dlDir, filename);
				
				if (!string.IsNullOrEmpty(destDir))
				{
					if (File.Exists(destDir))
					{
						// Do we Ovewrite?
						string Msg = string.Format(MSG_OVERWRITE, filename);
						
						// Cancel skips this file and moves on to the next selected file. OK
						// replaces the existing copy.
						switch(EZMDialogView.Show(Msg, TITLE_FAIL, MessageBoxButton.OKCancel, MessageBoxImage.Error))
						{
							case MessageBoxResult.OK:
								File.Delete(destDir);
								File.Copy(filepath, destDir);
								break;
							
							case MessageBoxResult.Cancel:
								continue;
						}
					}
					else
					{
						File.Copy(filepath, destDir);
					}
				}
			}
			catch
			{
				// Any failure for one file is reported, and the loop then moves on to the
				// remaining files whichever button is pressed.
				string Msg = string.Format(MSG_FILE_FAIL_TO_COPY, filename);
				
				if (EZMDialogView.Show(Msg, TITLE_FAIL, MessageBoxButton.OKCancel, MessageBoxImage.Error) != MessageBoxResult.OK)
				{ }
				continue;
			}
		}
	}
	
	///<summary>Install firmware to the configuring device.</summary>
	public async Task InstallFirmware(Model.Firmware.FirmwarePackage firmware)
	{
		// Both checks run before the try blocks, so these exceptions reach the caller.
		if (firmware is null) throw new ArgumentNullException(nameof(firmware));
		ConfiguringDevice configuring = ConfiguringDevice
			?? throw new InvalidOperationException("Need configuring device to install firmware.");
		
		string TITLE_INSTR = strings.A_FirmwareInstallInstruction_255;
		string TITLE_FAIL = strings.A_FirmwareInstallFail_255;
		string TITLE_SUCCESS = strings.A_FirmwareInstallSuccess_255;
		
		string MSG_INSTR_PLUG_IN = strings.A_FirmwareInstructPlugInMessage_255;
		string MSG_INTERRUPTED = strings.A_FirmwareInterruptedInstallMessage_255;
		string MSG_FAIL_PLUG_IN = strings.A_FirmwareFailedPlugInMessage_255;
		string MSG_UNABLE_INSTALL = strings.A_FirmwareUnableInstallMessage_255;
		string MSG_INSTALL_SUCCESS = strings.A_FirmwareSuccessMessage_255;
		string MSG_INSTALL_FAIL = strings.A_FirmwareUnsuccessfulMessage_255;
		
		string userMessage;
		
		// This local function captures configuring and userMessage. The for loop's iterator runs
		// it after every skipped attempt.
		async Task ReconnectDevice()
		{
			userMessage = string.Format(MSG_INSTR_PLUG_IN, configuring.Device.Name);
			
			// Cancel throws OperationCanceledException, which the outer catch swallows, ending the
			// install without further messages.
			if (EZMDialogView.Show(userMessage, TITLE_INSTR, MessageBoxButton.OKCancel, MessageBoxImage.Information)
					== MessageBoxResult.Cancel)
			{ throw new OperationCanceledException(); }
			
			ConnectionType prevType = configuring.Device.ConnectionType;
			
			try
			{
				bool reconnected = await configuring.Connection.ReconnectOverUART();
				
				if (!reconnected)
				{
					// Device must've been from a file.
					if (Configuration.ConfiguringDevice is null)
					{
						Configuration.ConfigureKnownDevice(configuring.Device);
					}
					
					userMessage = MSG_FAIL_PLUG_IN;
					
					EZMDialogView.Show(userMessage, TITLE_FAIL, MessageBoxButton.OK, MessageBoxImage.Error);
					throw new OperationCanceledException();
				}
				
			}
			catch (InvalidOperationException ioex)
			{
				// A reconnect that throws InvalidOperationException is reported but not rethrown,
				// so the loop goes on to its next attempt.
				Console.WriteLine($"Could not reconnect {configuring}: {ioex.Message}");
				
				userMessage = MSG_INTERRUPTED;
				
				EZMDialogView.Show(userMessage, TITLE_FAIL, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		
		try
		{
			bool installed = false;
			// At most two install attempts are made. A NotSupportedException on a non-UART
			// connection takes continue, which runs the iterator: the counter is incremented, then
			// the device is reconnected. The iterator also runs after the second skipped attempt,
			// before the condition ends the loop.
			for (int attempts = 0, numOfAttempts = 2; attempts < numOfAttempts; attempts++, await ReconnectDevice())
			{
				try
				{
					installed = await configuring.Firmware.InstallFirmware(firmware);
				}
				catch (NotSupportedException) when(configuring.Device.ConnectionType != ConnectionType.UART)
				{ continue; }
				// Any result, true or false, stops retrying.
				break;
			}
			
			// This stays false when every attempt was skipped, so the failure message is shown.
			if (installed)
			{
				userMessage = string.Format(MSG_INSTALL_SUCCESS, firmware, configuring.Device.Name);
				
				EZMDialogView.Show(userMessage, TITLE_SUCCESS, MessageBoxButton.OK, MessageBoxImage.Information);
			}
			else
			{
				userMessage = string.Format(MSG_INSTALL_FAIL, firmware, configuring.Device.Name);
				
				EZMDialogView.Show(userMessage, TITLE_FAIL, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		catch (InvalidOperationException ioex)
		{
			Console.WriteLine($"Could not install {firmware} onto {configuring}: {ioex.Message}");
			
			userMessage = MSG_UNABLE_INSTALL;
			
			EZMDialogView.Show(userMessage, TITLE_FAIL, MessageBoxButton.OK, MessageBoxImage.Error);
		}
		catch (OperationCanceledException)
		{ }
	}
	#endregion Firmware/Installation functions
}
}
