/*
 * Backs a dialog for editing a device's factory settings and offers to save them to flash on
 * close. Known settings from the current SettingsManager pass through a DynamicData pipeline into
 * a bound collection of view models, rebuilt whenever the settings object changes. A separate
 * factory-settings lookup from the device is watched for change events, which set a dirty flag.
 * Closing with the flag set asks the user whether to save, and a save or a device change clears
 * the flag.
 */
using System;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Threading;
using DynamicData;
using DynamicData.Binding;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Extensions;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.DeviceSettings;
using EZMetrology.UI.Windows;
using EZMetrology.MVVM;
using MyPod.Properties;
using MyPod.Extensions;
using static EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingCollection;

namespace MyPod.ViewModel.Dialogs
{
	public class FactoryDialogViewModel
		: SettingsManagerViewModelBase, IDisposable
	{
		private bool _disposedValue = false;

		/// <summary>
		/// Dirty flag: set by FactorySettings_SettingsChanged, cleared by a device change, a save,
		/// a Yes answer on close and disposal.
		/// </summary>
		private bool _isFactorySettingsChanged = false;

		public UnknownSettingsViewModel UnknownSettings
		{
			get;
		}

		private ReadOnlyObservableCollection<KnownDynamicSettingViewModel> _knownDynamicSettings = null;
		/// <summary>
		/// Kept so the previous pipeline can be disposed before a new one is built.
		/// </summary>
		private IDisposable _knownDynamicSettingsSubscription;
		public ReadOnlyObservableCollection<KnownDynamicSettingViewModel> KnownDynamicSettings
		{
			get => _knownDynamicSettings;
			set => SetValue(ref _knownDynamicSettings, value);
		}

		public RelayCommand CloseDialogCommand
		{ 
			get;
		}

		public RelayCommand SaveSettingsToDeviceFlashCommand	
		{ 
			get;
		}

		private DynamicSettingLookup _ezaFactorySettingLookup = null;
		public DynamicSettingLookup EZAFactorySettingLookup
		{
			// The callback moves the change handler from the previous lookup to the new one, so
			// only the assigned lookup feeds the dirty flag and assigning null detaches it.
			set => SetValue(
					ref _ezaFactorySettingLookup,
					value,
					this,
					(vmdl, prev, curr) =>
					{
						if (!(prev is null))
							prev.SettingsChanged -=
								vmdl.FactorySettings_SettingsChanged;
						if (!(curr is null))
							curr.SettingsChanged +=
								vmdl.FactorySettings_SettingsChanged;
					});
		}

		public FactoryDialogViewModel(MyPodApp model) : base(model)
		{
			_isFactorySettingsChanged = false;

			UnknownSettings = new UnknownSettingsViewModel(
				Model,
				settings => settings.FactorySettings);

			RefreshKnownDynamicSettings();
						
			CloseDialogCommand = new RelayCommand(OnCloseDialog);
			SaveSettingsToDeviceFlashCommand = new RelayCommand(SaveSettingsToDeviceFlash);

			// Assigned through the setter so the change handler gets attached.
			EZAFactorySettingLookup = GetEZAFactorySettingsLookup();
		}

		protected override void OnConfiguringDeviceChanged(
			ConfiguringDevice previous)
		{
			base.OnConfiguringDeviceChanged(previous);
			// The lookup is swapped for the new device and the flag reset, since changes seen on
			// the previous device no longer apply.
			EZAFactorySettingLookup = GetEZAFactorySettingsLookup();
			_isFactorySettingsChanged = false;
		}

		private DynamicSettingLookup GetEZAFactorySettingsLookup()
		{
			try
			{
				// Reading FactorySettings can throw InvalidOperationException, which is treated
				// the same as having no device.
				return Device?.FactorySettings;
			}
			catch (InvalidOperationException)
			{
				return null;
			}
		}

		private void FactorySettings_SettingsChanged(
			Object sender,
			SettingsChangedEventArgs e)
		{
			// An event with an empty change list leaves the flag as it is.
			if (e.SettingChanges.Count > 0)
				_isFactorySettingsChanged = true;
		}

		public void OnCloseDialog()
		{
			string title = strings.A_RebootRequiredDialogTitle_255;
			string message = strings.A_RebootRequiredMessage_255;

			if (_isFactorySettingsChanged)
			{
				// Yes saves if the command allows and then clears the flag; No returns early, so
				// the flag stays set and the prompt appears again on the next close.
				switch (EZMDialogView.Show(message, title, MessageBoxButton.YesNo, MessageBoxImage.Information))
				{
					case MessageBoxResult.Yes:
						if (SaveSettingsToDeviceFlashCommand.CanExecute(null))
							SaveSettingsToDeviceFlashCommand.Execute(null);
						break;
					case MessageBoxResult.No:
						return;
				}

				_isFactorySettingsChanged = false;
			}
		}

		protected override void OnSettingsChanged(
			SettingsManager previous)
		{
			RefreshKnownDynamicSettings();
		}

		private void RefreshKnownDynamicSettings()
		{
			// The old subscription is disposed first so the previous collection stops receiving
			// updates.
			_knownDynamicSettingsSubscription?.Dispose();
			_knownDynamicSettingsSubscription = null;
			if (Settings is null)
				KnownDynamicSettings = null;
			else
			{
				// Filter keeps only known settings, Cast changes the element type, each one is
				// wrapped in a view model, and updates move to the dispatcher at Send priority
				// before being bound into a read-only collection.
				_knownDynamicSettingsSubscription = Settings.FactorySettings
					.ToObservableChangeSet()
					.Filter(ds => ds is KnownDynamicSetting)
					.Cast(ds => (KnownDynamicSetting)ds)
					.Transform(setting => new KnownDynamicSettingViewModel(setting))
					.ObserveOnDispatcher(DispatcherPriority.Send)
					.Bind(out var dyn)
					.Subscribe();
				KnownDynamicSettings = dyn;
			}
		}

		private async void SaveSettingsToDeviceFlash()
		{
			string TITLE_FAILED = strings.A_SaveToFlashFail_255;
			string MSG_FAILED = strings.A_SaveToFlashUnresponsiveMessage_255;

			// The name is read before the await and passed as the first argument when formatting
			// the failure message.
			string myPodName = Device.Name;

			// Cleared before awaiting the save, so changes reported while the save runs set it
			// again.
			_isFactorySettingsChanged = false;
			if (!(await ConfiguringDevice.SaveToFlash(SaveToFlashOption.Default)))
			{
				string userMessage = 
					String.Format(
						MSG_FAILED,
						myPodName);
				EZMDialogView.Show(
					userMessage,
					TITLE_FAILED,
					MessageBoxButton.OK,
					MessageBoxImage.Hand);
			}
		}

		protected override void Dispose(
			Boolean disposing)
		{
			// The base is disposed first, and the guard limits the local cleanup to one run.
			base.Dispose(disposing);
			if (!_disposedValue)
			{
				if (disposing)
				{
					// Setting null through the setter detaches the change handler from the lookup.
					EZAFactorySettingLookup = null;
					_isFactorySettingsChanged = false;
				}
				_disposedValue = true;
			}
		}
	}
}
