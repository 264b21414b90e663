/*
 * Exposes a device's general settings (unit choices, sleep timer, clock, unlock code and message
 * mode) to a settings dialog, reading each one from the inherited Indexer by key. For each
 * measured quantity it keeps a unit provider, which is the matching unit setting when one exists
 * and otherwise a shared static provider. The constructor resolves these providers once, and
 * OnIndexerSettingChanged re-resolves the provider whose setting changed before it raises that
 * property's change. EnumerateAllSettings gives the base class the full list of settings, and
 * SetTimeCommand writes the PC's local wall-clock time into the clock setting.
 */
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using MyPod.ViewModel.Actors.Base;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using EZMetrology.DataTypes.DateTime;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.ViewModel.Actors;


namespace MyPod.ViewModel.Dialogs
{
	public class SettingsDialogViewModel : GeneralSettingsViewModelBase
	{		
		#region private member variables

		private IUnitProviderViewModel _speedUnitProvider;
		private IUnitProviderViewModel _displacementUnitProvider;
		private IUnitProviderViewModel _forceUnitProvider;
		private IUnitProviderViewModel _pressureUnitProvider;
		private IUnitProviderViewModel _accelerationUnitProvider;
		private IUnitProviderViewModel _temperatureUnitProvider;

		#endregion

		/// <summary>
		/// Unlike the other unit settings, this one is a plain field and is not looked up through
		/// the Indexer; while it stays null, the acceleration provider falls back to the shared
		/// instance.
		/// </summary>
		public UnitEnumerationDynamicSetting AccelerationUnitsSetting = null;

		#region IUnitProvider Properties

		//IUnitProvider for SpeedUnit Settings
		public IUnitProviderViewModel SpeedUnitProvider
		{
			get
			{
				return _speedUnitProvider;
			}
			private set
			{
				SetValue(ref _speedUnitProvider, value);
			}
		}

		/// <summary>
		/// The as cast yields null when the indexed entry is not a UnitEnumerationDynamicSetting;
		/// the same pattern holds for the settings below, so callers must allow for null.
		/// </summary>
		public UnitEnumerationDynamicSetting SpeedUnitsSetting => Indexer[DynamicSettingInfo.Key.GENERAL_SpeedUnitsSetting] as UnitEnumerationDynamicSetting;

		// IUnitProvider for DisplaceUnit Settings
		public IUnitProviderViewModel DisplacementUnitProvider
		{
			get
			{
				return _displacementUnitProvider;
			}
			private set
			{
				SetValue(ref _displacementUnitProvider, value);
			}
		}

		public UnitEnumerationDynamicSetting DisplacementUnitsSetting => Indexer[DynamicSettingInfo.Key.GENERAL_DisplacementUnitsSetting] as UnitEnumerationDynamicSetting;

		//IUnitProvider for force unit settings
		public IUnitProviderViewModel ForceUnitProvider
		{
			get
			{
				return _forceUnitProvider;
			}
			private set
			{
				SetValue(ref _forceUnitProvider, value);
			}
		}

		public UnitEnumerationDynamicSetting ForceUnitsSetting => Indexer[DynamicSettingInfo.Key.GENERAL_ForceUnitsSetting] as UnitEnumerationDynamicSetting;

		// IUnitProvider for pressure units
		public IUnitProviderViewModel PressureUnitProvider
		{
			get
			{
				return _pressureUnitProvider;
			}
			private set
			{
				SetValue(ref _pressureUnitProvider, value);
			}
		}
		public UnitEnumerationDynamicSetting PressureUnitsSetting => Indexer[DynamicSettingInfo.Key.GENERAL_PressureUnitsSetting] as UnitEnumerationDynamicSetting;

		// IUnitProvider for Acceleration units
		public IUnitProviderViewModel AccelerationUnitProvider
		{
			get
			{
				return _accelerationUnitProvider;
			}
			private set => SetValue(ref _accelerationUnitProvider, value);
		}


		// IUnitProvider for temp units
		public IUnitProviderViewModel TemperatureUnitProvider
		{
			get
			{
				return _temperatureUnitProvider;
			}
			private set => SetValue(ref _temperatureUnitProvider, value);
		}
		public UnitEnumerationDynamicSetting TemperatureUnitsSetting => Indexer[DynamicSettingInfo.Key.GENERAL_TemperatureUnitsSetting] as UnitEnumerationDynamicSetting;
		#endregion

		public NumericDynamicSetting SleepTimerSetting => Indexer[DynamicSettingInfo.Key.GENERAL_SleepTimerSetting] as NumericDynamicSetting;

		public DateTimeDynamicSetting CurrentTimeSetting => Indexer[DynamicSettingInfo.Key.GENERAL_CurrentTimeSetting] as DateTimeDynamicSetting;

		public CharacterLimitedDynamicSetting UnlockCodeSetting => Indexer[DynamicSettingInfo.Key.GENERAL_UnlockCodeSetting] as CharacterLimitedDynamicSetting;

		public EnumerationDynamicSetting MessageModeSetting => Indexer[DynamicSettingInfo.Key.GENERAL_MessageModeSetting] as EnumerationDynamicSetting;

		public RelayCommand SetTimeCommand { get; }
		
		public SettingsDialogViewModel(Model.Actors.MyPodApp model) : base(model)
		{
			// Each provider is resolved once here; later changes reach these properties only
			// through OnIndexerSettingChanged.
			SpeedUnitProvider = GetSpeedUnitProvider();
			DisplacementUnitProvider = GetDisplacementUnitProvider();
			ForceUnitProvider = GetForceUnitProvider();
			PressureUnitProvider = GetPressureUnitProvider();
			AccelerationUnitProvider = GetAccelerationUnitProvider();
			TemperatureUnitProvider = GetTemperatureUnitProvider();

			// Can-execute only checks that the clock setting exists; executing converts the local
			// wall-clock time to a UnixTime32 and writes it to the setting.
			SetTimeCommand = new RelayCommand(() => CurrentTimeSetting.Value = (UnixTime32)ToLocalClockTime(DateTimeOffset.Now), (() => CurrentTimeSetting != null));
		}

		/// <summary>
		/// A null setting casts to null, so ?? returns the shared provider; a non-null setting that
		/// does not implement IUnitProviderViewModel makes the explicit cast throw
		/// InvalidCastException.
		/// </summary>
		private IUnitProviderViewModel GetSpeedUnitProvider() => (IUnitProviderViewModel)SpeedUnitsSetting ?? MyPod.Model.UnitProviders.SpeedUnitProvider.Instance;

		private IUnitProviderViewModel GetDisplacementUnitProvider() => (IUnitProviderViewModel)DisplacementUnitsSetting ?? MyPod.Model.UnitProviders.DisplacementUnitProvider.Instance;

		private IUnitProviderViewModel GetForceUnitProvider() => (IUnitProviderViewModel)ForceUnitsSetting ?? MyPod.Model.UnitProviders.ForceUnitProvider.Instance;

		private IUnitProviderViewModel GetPressureUnitProvider() => (IUnitProviderViewModel) PressureUnitsSetting ?? MyPod.Model.UnitProviders.PressureUnitProvider.Instance;

		private IUnitProviderViewModel GetAccelerationUnitProvider() => (IUnitProviderViewModel)AccelerationUnitsSetting ?? MyPod.Model.UnitProviders.AccelerationUnitProvider.Instance;

		private IUnitProviderViewModel GetTemperatureUnitProvider() => (IUnitProviderViewModel) TemperatureUnitsSetting ?? MyPod.Model.UnitProviders.TemperatureUnitProvider.Instance;


		/// <summary>
		/// callerName is matched against this class's property names; a name not listed here skips
		/// the switch and only raises its property change.
		/// </summary>
		protected override void OnIndexerSettingChanged(string callerName)
		{
			switch (callerName)
			{
				// Re-evaluates SetTimeCommand's can-execute, since that check depends on
				// CurrentTimeSetting being non-null.
				case nameof(CurrentTimeSetting): // Also covers the case: SetTimeCommand

					SetTimeCommand.RaiseCanExecuteChanged();
					break;

				case nameof(SpeedUnitsSetting):
					SpeedUnitProvider = GetSpeedUnitProvider();
					break;

				case nameof(DisplacementUnitsSetting):
					DisplacementUnitProvider = GetDisplacementUnitProvider();
					break;

				case nameof(ForceUnitsSetting):
					ForceUnitProvider = GetForceUnitProvider();
					break;

				case nameof(PressureUnitsSetting):
					PressureUnitProvider = GetPressureUnitProvider();
					break;

				case nameof(AccelerationUnitsSetting):
					AccelerationUnitProvider = GetAccelerationUnitProvider();
					break;

				case nameof(TemperatureUnitsSetting):
					TemperatureUnitProvider = GetTemperatureUnitProvider();
					break;
			}
			
			//This must be called after the above statement so the UnitConverter in the ModeInformationControl 
			//  can link to whichever UnitOption is selected
			OnPropertyChanged(callerName);
		}

		/// <summary>
		/// Yields the ten settings lazily in a fixed order, reading each property only when it is
		/// reached; any entry may be null if its lookup found no matching type or its field is
		/// unset.
		/// </summary>
		protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
		{
			yield return SpeedUnitsSetting;
			yield return DisplacementUnitsSetting;
			yield return ForceUnitsSetting;
			yield return PressureUnitsSetting;
			yield return AccelerationUnitsSetting;
			yield return TemperatureUnitsSetting;
			yield return SleepTimerSetting;
			yield return CurrentTimeSetting;
			yield return UnlockCodeSetting;
			yield return MessageModeSetting;
		}

		/// <summary>
		/// Keeps the wall-clock reading but drops the offset: 14:00 at +02:00 becomes 12:00 UTC,
		/// and adding the two-hour offset back gives 14:00 with a zero offset.
		/// </summary>
		internal static DateTimeOffset ToLocalClockTime(DateTimeOffset localTime) => localTime.ToUniversalTime().Add(localTime.Offset);
	}
}
