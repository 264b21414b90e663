/*
 * Shows the latest spring summary measurement from the configuring device as a current speed, a
 * final speed and a closing radius, in the user's chosen units. When the configuring device
 * changes, the handler moves from the old device's measurement feed to the new one and the stored
 * measurement is cleared. Each SpringSummary that arrives replaces it and raises change
 * notifications for the derived display properties. Settings come from the general indexer and a
 * factory-settings indexer, and unit providers supply cached converters that are rebuilt whenever
 * a provider or its unit changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EZMetrology;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.Extensions;
using EZMetrology.MVVM;
using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Measurement;

public class SpringMeasurementViewModel : GeneralSettingsViewModelBase
{
	/// <summary>
	/// Reads from the factory settings rather than the general collection; its change callback is
	/// OnIndexerSettingChanged, which receives the caller name given at lookup.
	/// </summary>
	private readonly DynamicSettingIndexer _factoryIndexer;

	private BooleanDynamicSetting _latchAnalysisModuleEnabledSetting;

	private IUnitProvider<LengthUnitsOfMeasurement> _lengthUnitProvider;

	private IUnitProvider<SpeedUnitsOfMeasurement> _speedUnitProvider;

	private UnitizedNumericDynamicSetting _doorRadiusSetting;

	private BooleanDynamicSetting _springModeEnabledSetting;

	private BooleanDynamicSetting _springUnidirectionalEnabledSetting;

	private EZMetrology.EZAnything.Data.Models.Measurement _springMeasurement;

	private const SpeedUnitsOfMeasurement BASE_UNIT_SPEED = SpeedUnitsOfMeasurement.DegreePerSecond;

	private const LengthUnitsOfMeasurement BASE_UNIT_LENGTH = LengthUnitsOfMeasurement.Millimeter;

	private const int DEFAULT_DECIMAL_SPEED = 0;

	/// <summary>
	/// Used for the radius text when no length provider is set.
	/// </summary>
	private const int DEFAULT_DECIMAL_LENGTH = 3;

	/// <summary>
	/// Translation keys used for the unit labels when no provider is set.
	/// </summary>
	private const string DEFAULT_ABBR_SPEED = "A_DegreesPerSecond_20";

	private const string DEFAULT_ABBR_LENGTH = "A_MeterDisplacement_20";

	/// <summary>
	/// Built from degrees per second by the speed provider; while null, speeds are shown
	/// unconverted.
	/// </summary>
	private Func<decimal, decimal, decimal> _speedBaseToUnitConverterCache;

	/// <summary>
	/// Built from millimetres by the length provider; while null, the radius is shown in
	/// millimetres.
	/// </summary>
	private Func<decimal, decimal> _lengthBaseToUnitConverterCache;

	private static readonly decimal DEFAULT_DOOR_RADIUS_MM = 1000.0m;

	public BooleanDynamicSetting LatchAnalysisModuleEnabledSetting
	{
		get
		{
			return _latchAnalysisModuleEnabledSetting;
		}
		private set
		{
			// The delegate raises MeasurementEnabled, tied to the setting's IsTrue property.
			this.SetObservableValue(ref _latchAnalysisModuleEnabledSetting, value, this, "IsTrue", delegate(SpringMeasurementViewModel vmdl)
			{
				vmdl.OnPropertyChanged("MeasurementEnabled");
			}, "LatchAnalysisModuleEnabledSetting");
		}
	}

	public IUnitProvider<LengthUnitsOfMeasurement> LengthUnitProvider
	{
		get
		{
			return _lengthUnitProvider;
		}
		private set
		{
			// On a provider swap the UnitChanged handler moves from the old provider to the new
			// one, so the view model only follows the current one, and the converter is rebuilt
			// straight away.
			this.SetValue(ref _lengthUnitProvider, value, this, delegate(SpringMeasurementViewModel vmdl, IUnitProvider<LengthUnitsOfMeasurement> prev, IUnitProvider<LengthUnitsOfMeasurement> curr)
			{
				if (prev != null)
				{
					prev.UnitChanged -= new EventHandler<EventArgs>(Provider_LengthUnitChanged);
				}
				if (curr != null)
				{
					curr.UnitChanged += new EventHandler<EventArgs>(Provider_LengthUnitChanged);
				}
				RefreshLengthUnit();
			}, nameof(LengthUnitProvider));
		}
	}

	public IUnitProvider<SpeedUnitsOfMeasurement> SpeedUnitProvider
	{
		get
		{
			return _speedUnitProvider;
		}
		private set
		{
			this.SetValue(ref _speedUnitProvider, value, this, delegate(SpringMeasurementViewModel vmdl, IUnitProvider<SpeedUnitsOfMeasurement> prev, IUnitProvider<SpeedUnitsOfMeasurement> curr)
			{
				if (prev != null)
				{
					prev.UnitChanged -= new EventHandler<EventArgs>(Provider_SpeedUnitChanged);
				}
				if (curr != null)
				{
					curr.UnitChanged += new EventHandler<EventArgs>(Provider_SpeedUnitChanged);
				}
				RefreshSpeedUnit();
			}, nameof(SpeedUnitProvider));
		}
	}

	/// <summary>
	/// Looked up on each read. The caller name "SpeedUnitSetting" is what OnIndexerSettingChanged
	/// matches to rebuild the speed provider.
	/// </summary>
	public UnitEnumerationDynamicSetting SpeedUnitSetting => Indexer[DynamicSettingInfo.Key.GeneralSpeedUnit, "SpeedUnitSetting"] as UnitEnumerationDynamicSetting;

	public UnitizedNumericDynamicSetting DoorRadiusSetting
	{
		get
		{
			return _doorRadiusSetting;
		}
		private set
		{
			this.SetObservableValue(ref _doorRadiusSetting, value, this, "UserValue", delegate(SpringMeasurementViewModel vmdl)
			{
				vmdl.OnPropertyChanged("ClosingSpeedRadius");
			}, "DoorRadiusSetting");
		}
	}

	public BooleanDynamicSetting SpringModeEnabledSetting
	{
		get
		{
			return _springModeEnabledSetting;
		}
		private set
		{
			// Watches IsEffectivelyTrue, the same property MeasurementEnabled reads.
			this.SetObservableValue(ref _springModeEnabledSetting, value, this, "IsEffectivelyTrue", delegate(SpringMeasurementViewModel vmdl)
			{
				vmdl.OnPropertyChanged("MeasurementEnabled");
			}, "SpringModeEnabledSetting");
		}
	}

	public BooleanDynamicSetting SpringUnidirectionalEnabledSetting
	{
		get
		{
			return _springUnidirectionalEnabledSetting;
		}
		private set
		{
			this.SetObservableValue(ref _springUnidirectionalEnabledSetting, value, this, "IsTrue", delegate(SpringMeasurementViewModel vmdl)
			{
				vmdl.OnPropertyChanged("MeasurementEnabled");
			}, "SpringUnidirectionalEnabledSetting");
		}
	}

	public EZMetrology.EZAnything.Data.Models.Measurement SpringMeasurement
	{
		get
		{
			return _springMeasurement;
		}
		private set
		{
			// Assigning a measurement or null refreshes every display property computed from it.
			this.SetValue(ref _springMeasurement, value, this, delegate
			{
				OnPropertyChanged("CurrentSpeedValue");
				OnPropertyChanged("FinalSpeedValue");
				OnPropertyChanged("IsMeasurementFinished");
				OnPropertyChanged("LedColor");
				OnPropertyChanged("ClosingSpeedRadius");
			}, "SpringMeasurement");
		}
	}

	/// <summary>
	/// Depends only on the spring mode setting; false when that setting is absent.
	/// </summary>
	public bool MeasurementEnabled => SpringModeEnabledSetting?.IsEffectivelyTrue ?? false;

	public string SpeedUnit
	{
		get
		{
			string key = SpeedUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_SPEED;
			// The translated abbreviation comes from the provider's key, or from the default key
			// when no provider is set.
			return TranslationSource.Instance[key];
		}
	}

	public string LengthUnit
	{
		get
		{
			string key = LengthUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_LENGTH;
			return TranslationSource.Instance[key];
		}
	}

	public bool IsMeasurementFinished
	{
		get
		{
			Evaluation? evaluation = SpringMeasurement?.Evaluation;
			// A null measurement or evaluation compares unequal, so this is false until a GoNogo
			// result arrives.
			return evaluation == Evaluation.GoNogo;
		}
	}

	public LedState LedColor => SpringMeasurement?.Leds ?? LedState.Off;

	public decimal MeasurementRadius
	{
		get
		{
			// The device reports the radius as a double; multiplying by 1000 gives millimetres,
			// e.g. 0.85 becomes 850 mm. Without a measurement or radius, or with a NaN radius, the
			// 1000 mm default is used.
			if (SpringMeasurement?.Radius is double num && !double.IsNaN(num))
			{
				return Convert.ToDecimal(num * 1000.0);
			}
			return DEFAULT_DOOR_RADIUS_MM;
		}
	}

	public string CurrentSpeedValue
	{
		get
		{
			// A missing raw value, including no measurement at all, shows as an empty string
			// rather than zero.
			if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(SpringMeasurement?.RawValue))
			{
				return string.Empty;
			}
			int preferredDecimals = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_SPEED;
			decimal value = Convert.ToDecimal(SpringMeasurement.RawValue);
			// The raw value is in degrees per second, and the radial converter also takes the
			// radius in millimetres. For example, with 0 decimals a converted 45.6 is shown as
			// "46".
			decimal value2 = SpeedConvertBaseToUnit(value, MeasurementRadius);
			return value2.ToString(string.Format("f{0}", preferredDecimals)) ?? "";
		}
	}

	public string FinalSpeedValue
	{
		get
		{
			// Same path as CurrentSpeedValue, but using the averaged raw value.
			if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(SpringMeasurement?.RawAverageValue))
			{
				return string.Empty;
			}
			int preferredDecimals = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_SPEED;
			decimal value = Convert.ToDecimal(SpringMeasurement.RawAverageValue);
			decimal value2 = SpeedConvertBaseToUnit(value, MeasurementRadius);
			return value2.ToString(string.Format("f{0}", preferredDecimals)) ?? "";
		}
	}

	public string ClosingSpeedRadius
	{
		get
		{
			if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(SpringMeasurement?.Radius))
			{
				return string.Empty;
			}
			int preferredDecimals = LengthUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_LENGTH;
			// A nonzero device radius, or no door radius setting, gives radius times 1000 in
			// millimetres, e.g. 0.85 becomes 850. A zero radius with the setting present uses the
			// configured door radius, converted to millimetres, before the display conversion.
			decimal value = ((!(SpringMeasurement.Radius == 0.0) || DoorRadiusSetting == null) ? Convert.ToDecimal(SpringMeasurement.Radius * 1000.0) : GetDoorRadius());
			decimal value2 = LengthConvertBaseToUnit(value);
			return value2.ToString(string.Format("f{0}", preferredDecimals)) ?? "";
		}
	}

	public SpringMeasurementViewModel(MyPodApp model)
		: base(model)
	{
		// Created before any property is set, since the latch setting is read through it.
		_factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
		SpeedUnitProvider = GetSpeedUnitProvider();
		DoorRadiusSetting = GetDoorRadiusSetting();
		SpringModeEnabledSetting = GetSpringModeEnabledSetting();
		LatchAnalysisModuleEnabledSetting = GetLatchAnalysisModuleEnabledSetting();
		SpringUnidirectionalEnabledSetting = GetSpringUnidirectionalEnabledSetting();
		SpeedUnitProvider = GetSpeedUnitProvider();
		LengthUnitProvider = MyPod.Model.UnitProviders.LengthUnitProvider.Instance;
	}

	private IUnitProvider<SpeedUnitsOfMeasurement> GetSpeedUnitProvider()
	{
		// A speed unit setting, when present, is wrapped as a provider; otherwise the shared speed
		// provider instance is used.
		return (SpeedUnitSetting != null) ? UnitProviderShim.Create<SpeedUnitsOfMeasurement>(SpeedUnitSetting) : MyPod.Model.UnitProviders.SpeedUnitProvider.Instance;
	}

	private UnitizedNumericDynamicSetting GetDoorRadiusSetting()
	{
		return Indexer[DynamicSettingInfo.Key.DoorSwingRadius, "GetDoorRadiusSetting"] as UnitizedNumericDynamicSetting;
	}

	private BooleanDynamicSetting GetSpringModeEnabledSetting()
	{
		return Indexer[DynamicSettingInfo.Key.EnableSpringMode, "GetSpringModeEnabledSetting"] as BooleanDynamicSetting;
	}

	private BooleanDynamicSetting GetSpringUnidirectionalEnabledSetting()
	{
		return Indexer[DynamicSettingInfo.Key.SpringModeUnidirectional, "GetSpringUnidirectionalEnabledSetting"] as BooleanDynamicSetting;
	}

	private BooleanDynamicSetting GetLatchAnalysisModuleEnabledSetting()
	{
		return _factoryIndexer[DynamicSettingInfo.Key.LatchAnalysisModuleEnabled, "GetLatchAnalysisModuleEnabledSetting"] as BooleanDynamicSetting;
	}

	protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
	{
		base.OnConfiguringDeviceChanged(previous);
		// Unsubscribing from the previous device stops its measurements from overwriting this view
		// after the switch.
		if (previous?.Measurements != null)
		{
			previous.Measurements.MeasurementReceived -= OnMeasurementRecieved;
		}
		if (ConfiguringDevice?.Measurements != null)
		{
			ConfiguringDevice.Measurements.MeasurementReceived += OnMeasurementRecieved;
		}
		// Clears the last device's reading so its values stop showing.
		SpringMeasurement = null;
	}

	protected override void OnIndexerSettingChanged(string callerName)
	{
		// Each case matches a caller name passed to an indexer lookup above, so renaming a
		// getter's string breaks the re-fetch.
		switch (callerName)
		{
		case "GetDoorRadiusSetting":
			DoorRadiusSetting = GetDoorRadiusSetting();
			// These cases return because the property setters raise their own notifications.
			return;
		case "GetSpringModeEnabledSetting":
			SpringModeEnabledSetting = GetSpringModeEnabledSetting();
			return;
		case "GetSpringUnidirectionalEnabledSetting":
			SpringUnidirectionalEnabledSetting = GetSpringUnidirectionalEnabledSetting();
			return;
		case "GetLatchAnalysisModuleEnabledSetting":
			LatchAnalysisModuleEnabledSetting = GetLatchAnalysisModuleEnabledSetting();
			return;
		case "SpeedUnitSetting":
			SpeedUnitProvider = GetSpeedUnitProvider();
			// Falls through so that SpeedUnitSetting itself is also reported as changed.
			break;
		}
		// Names with no case are reported unchanged.
		OnPropertyChanged(callerName);
	}

	protected override void OnSettingsChanged(SettingsManager previous)
	{
		base.OnSettingsChanged(previous);
		// Points the factory indexer at the new manager's factory settings, so the latch setting
		// follows a settings swap.
		_factoryIndexer?.SetCollection(Settings?.FactorySettings);
	}

	protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
	{
		// Yields no settings to the base class's enumeration.
		return Enumerable.Empty<DeviceSetting>();
	}

	private decimal SpeedConvertBaseToUnit(decimal value, decimal radius)
	{
		// Falls back to the unconverted value when no converter is cached.
		return _speedBaseToUnitConverterCache?.Invoke(value, radius) ?? value;
	}

	private decimal LengthConvertBaseToUnit(decimal value)
	{
		return _lengthBaseToUnitConverterCache?.Invoke(value) ?? value;
	}

	private void Provider_LengthUnitChanged(object sender, EventArgs e)
	{
		// Runs the refresh through the application dispatcher, so the converter update and
		// notifications happen on its thread.
		App.Current.Dispatcher.InvokeOrBegin(RefreshLengthUnit);
	}

	private void UpdateLengthUnitConverter()
	{
		// Caches a millimetre-to-current-unit converter, so the getters don't build one on each
		// read.
		_lengthBaseToUnitConverterCache = _lengthUnitProvider?.GetFromUnitConverter(LengthUnitsOfMeasurement.Millimeter);
	}

	private void RefreshLengthUnit()
	{
		UpdateLengthUnitConverter();
		OnPropertyChanged("ClosingSpeedRadius");
		OnPropertyChanged("LengthUnit");
	}

	private void Provider_SpeedUnitChanged(object sender, EventArgs e)
	{
		App.Current.Dispatcher.InvokeOrBegin(RefreshSpeedUnit);
	}

	private void UpdateSpeedUnitConverter()
	{
		// Caches a converter from degrees per second to the provider's current unit, which also
		// takes a radius.
		_speedBaseToUnitConverterCache = _speedUnitProvider?.GetFromRadialUnitConverter(SpeedUnitsOfMeasurement.DegreePerSecond);
	}

	private void RefreshSpeedUnit()
	{
		UpdateSpeedUnitConverter();
		OnPropertyChanged("CurrentSpeedValue");
		OnPropertyChanged("FinalSpeedValue");
		OnPropertyChanged("SpeedUnit");
	}

	private decimal GetDoorRadius()
	{
		// Without a provider the user value is returned in the setting's own unit, with no
		// conversion to millimetres. DoorRadiusSetting must be non-null here, which the only
		// caller checks.
		if (LengthUnitProvider == null)
		{
			return DoorRadiusSetting.UserValue;
		}
		return ((IUnitProvider)LengthUnitProvider).ConvertToUnit(DoorRadiusSetting.UserValue, DoorRadiusSetting.Info.BaseUnit, LengthUnitsOfMeasurement.Millimeter);
	}

	private void OnMeasurementRecieved(object sender, MeasurementEventArgs e)
	{
		// Only SpringSummary measurements are kept; every other type is ignored.
		switch (e.Measurement.Type)
		{
		case MeasurementType.SpringSummary:
			SpringMeasurement = e.Measurement;
			break;
		}
	}
}
