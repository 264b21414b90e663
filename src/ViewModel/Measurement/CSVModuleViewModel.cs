/*
 * Writes device measurements to per-device CSV files and exposes the unit and logging settings
 * that shape those files. Each MeasurementReceived event from the configuring device must pass
 * three gates: the PC-save toggle, the factory CSV module setting and a manual-mode check. It is
 * then dispatched by measurement type to one of the Write methods. Each Write method builds an
 * ordered list of cells, each pairing a column header with a selector, and binds a converter from
 * base units to the user's unit at the provider's preferred decimal places. WriteMeasurement then
 * joins the cells with the culture's list separator and appends the row. Unit providers come from
 * dynamic settings when present, and each provider's UnitChanged event rebuilds a cached converter
 * that the Write methods read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.Extensions;
using EZMetrology.UI.Windows;
using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.Properties;
using MyPod.ViewModel.Actors.Base;
using GalaSoft.MvvmLight.Command;
using DynamicCSVModuleEnabled = EZMetrology.EZAnything.Data.DynamicSettings.DynamicCSVModuleEnabled;
using DynamicDisplacementUnit = EZMetrology.EZAnything.Data.DynamicSettings.DynamicDisplacementUnit;
using DynamicForceUnit = EZMetrology.EZAnything.Data.DynamicSettings.DynamicForceUnit;
using DynamicPressureUnit = EZMetrology.EZAnything.Data.DynamicSettings.DynamicPressureUnit;
using DynamicSpeedUnit = EZMetrology.EZAnything.Data.DynamicSettings.DynamicSpeedUnit;
using DynamicSettingIndexer = MyPod.Model.DeviceSettings.DynamicSettingIndexer;

namespace MyPod.ViewModel.Measurement
{
	/// <summary>
	/// Relies on the base class for Indexer, Settings, ConfiguringDevice, Device and SetValue,
	/// which this class uses but does not define.
	/// </summary>
	public class CSVModuleViewModel : GeneralSettingsViewModelBase
	{
		/// <summary>
		/// A second indexer over the factory settings collection, separate from the base Indexer.
		/// It reports changes through OnIndexerSettingChanged and is repointed at a new collection
		/// in OnSettingsChanged.
		/// </summary>
		private readonly DynamicSettingIndexer _factoryIndexer;

		/// <summary>
		/// Backing field for the PC-save toggle, which is the first gate checked in
		/// OnMeasurementReceived.
		/// </summary>
		private bool _saveMeasurementToPC;

		public

			bool
			SaveMeasurementToPC
		{
			get => _saveMeasurementToPC;
			// Only a real change is persisted. The new value is written to the application
			// settings and saved at once, then announced, so toggling twice saves the settings
			// twice.
			set
			{
				if (_saveMeasurementToPC != value)
				{
					_saveMeasurementToPC = value;

					// The settings store is checked for null so the toggle still works in memory
					// when no store is available.
					if (Properties.Settings.Default != null)
					{
						Properties.Settings.Default.SaveToPC = value;
						Properties.Settings.Default.Save();
					}

					OnPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Read from the base Indexer on every access, so it reflects whatever collection the
		/// indexer currently wraps. The cast yields null if the key is missing or holds another
		/// setting type.
		/// </summary>
		public BooleanDynamicSetting SaveMeasurentsSDSetting => Indexer[EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo.KEY_SD_SAVE_MEASUREMENTS] as BooleanDynamicSetting;

		/// <summary>
		/// Unlike the other settings, this one is read from the factory indexer. A null setting
		/// counts as disabled in OnMeasurementReceived, because only IsTrue == true passes the
		/// gate.
		/// </summary>
		public BooleanDynamicSetting CSVModuleEnabledSetting => _factoryIndexer[DynamicCSVModuleEnabled.Key] as BooleanDynamicSetting;

		/// <summary>
		/// These four unit settings decide, in the Get*UnitProvider methods, whether a
		/// setting-backed provider or the shared default instance is used.
		/// </summary>
		public UnitEnumerationDynamicSetting SpeedUnitSetting => Indexer[DynamicSpeedUnit.Key] as UnitEnumerationDynamicSetting;

		public UnitEnumerationDynamicSetting DisplacementUnitSetting => Indexer[DynamicDisplacementUnit.Key] as UnitEnumerationDynamicSetting;

		public UnitEnumerationDynamicSetting ForceUnitSetting => Indexer[DynamicForceUnit.Key] as UnitEnumerationDynamicSetting;

		public UnitEnumerationDynamicSetting PressureUnitSetting => Indexer[DynamicPressureUnit.Key] as UnitEnumerationDynamicSetting;

		/// <summary>
		/// Flips SaveMeasurementToPC, so each execution also persists the new value through the
		/// property setter.
		/// </summary>
		public RelayCommand SaveMeasurementCommand { get; }

		/// <summary>
		/// Each base unit is the starting unit handed to UnitProvider when a converter cache is
		/// built, so measurement values are converted as if they were in that unit.
		/// </summary>
		private const DisplacementUnitsOfMeasurement BASE_UNIT_DISPLACEMENT = DisplacementUnitsOfMeasurement.Millimeters;
		private const SpeedUnitsOfMeasurement BASE_UNIT_CLOSING_SPEED = SpeedUnitsOfMeasurement.MillimetersPerSecond;
		/// <summary>
		/// Friction speed has a different base from closing speed, although both converters are
		/// built from the same speed provider, so the two caches scale differently.
		/// </summary>
		private const SpeedUnitsOfMeasurement BASE_UNIT_FRICTION_SPEED = SpeedUnitsOfMeasurement.InchesPerMinute;
		private const LengthUnitsOfMeasurement BASE_UNIT_LENGTH = LengthUnitsOfMeasurement.Millimeters;
		private const ForceUnitsOfMeasurement BASE_UNIT_FORCE = ForceUnitsOfMeasurement.Newtons;
		private const AngleUnitsOfMeasurement BASE_UNIT_ANGLE = AngleUnitsOfMeasurement.Degrees;
		private const EnergyUnitsOfMeasurement BASE_UNIT_ENERGY = EnergyUnitsOfMeasurement.Joules;
		private const PressureUnitsOfMeasurement BASE_UNIT_PRESSURE = PressureUnitsOfMeasurement.Pascals;

		/// <summary>
		/// Converter caches, rebuilt by the Update*UnitConverters methods whenever a provider is
		/// assigned or raises UnitChanged. A null cache means there is no provider, and the
		/// *ConvertBaseToUnit wrappers then pass values through unchanged. The two-argument caches
		/// take the radius from GetRadius as their second input.
		/// </summary>
		Func<decimal, decimal> _forceBaseToUnitConverterCache;
		Func<decimal, decimal> _displacementBaseToUnitsConverterCache;
		Func<decimal, decimal, decimal> _closingSpeedBaseToUnitConverterCache;
		Func<decimal, decimal> _energyBaseToUnitConverterCache;
		Func<decimal, decimal> _frictionSpeedBaseToUnitConverterCache;
		Func<decimal, decimal> _lengthBaseToUnitConverterCache;
		Func<decimal, decimal, decimal> _angleBaseToUnitConverterCache;
		Func<decimal, decimal> _pressureBaseToUnitsConverterCache;

		/// <summary>
		/// The DEFAULT_ABBR constants are resource key names produced by nameof, not display text.
		/// The unit properties look them up in TranslationSource when no provider supplies a key.
		/// </summary>
		const string DEFAULT_ABBR_FORCE = nameof(strings.A_NewtonsForce_20);
		const string DEFAULT_ABBR_DISPLACEMENT = nameof(strings.A_MilliMeterDisplacement_20);
		const string DEFAULT_ABBR_SPEED = nameof(strings.A_MMPerSecond_20);
		const string DEFAULT_ABBR_LENGTH = nameof(strings.A_MilliMeterDisplacement_20);
		const string DEFAULT_ABBR_PRESSURE = nameof(strings.A_mbar_20);
		const string DEFAULT_ABBR_ENERGY = nameof(strings.A_Joules_20);
		const int DEFAULT_DECIMAL_ANGLE = 0;
		const int DEFAULT_DECIMAL_PRESSURE = 0;
		const int DEFAULT_DECIMAL_ENERGY = 2;
		const string DEFAULT_ABBR_ANGLE = nameof(strings.A_Degrees_20);

		/// <summary>
		/// Backing fields for the provider properties below. The Update*UnitConverters methods read
		/// these fields directly.
		/// </summary>
		IUnitProvider<DisplacementUnitsOfMeasurement> _displacementUnitProvider;
		IUnitProvider<SpeedUnitsOfMeasurement> _speedUnitProvider;
		IUnitProvider<LengthUnitsOfMeasurement> _lengthUnitProvider;
		IUnitProvider<PressureUnitsOfMeasurement> _pressureUnitProvider;
		IUnitProvider<AngleUnitsOfMeasurement> _angleUnitProvider;
		IUnitProvider<EnergyUnitsOfMeasurement> _energyUnitProvider;
		IUnitProvider<ForceUnitsOfMeasurement> _forceUnitProvider;

		/// <summary>
		/// Display text for the angle unit: the provider's current abbreviation key, or the default
		/// key when there is no provider, translated through TranslationSource. It is re-evaluated
		/// on every get, so a property-change notification is enough to refresh bindings.
		/// </summary>
		public string AngleUnit
		{
			get
			{
				var abbr = AngleUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_ANGLE;
				return TranslationSource.Instance[abbr];
			}
		}

		/// <summary>
		/// Same lookup as AngleUnit, used as the units column of the Closing Energy file.
		/// </summary>
		public string EnergyUnit
		{
			get
			{
				var abbr = EnergyUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_ENERGY;
				return TranslationSource.Instance[abbr];
			}
		}

		/// <summary>
		/// Same lookup as AngleUnit, used as the units column of the Pressure file.
		/// </summary>
		public string PressureUnit
		{
			get
			{
				var abbr = PressureUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_PRESSURE;
				return TranslationSource.Instance[abbr];
			}
		}

		public IUnitProvider<DisplacementUnitsOfMeasurement> DisplacementUnitProvider
		{
			get => _displacementUnitProvider;
			// Swapping the provider moves the UnitChanged handler from the old instance to the new
			// one, so events from a replaced provider no longer reach this view model. It then
			// rebuilds the displacement converter from the new provider.
			private set
			{
				SetValue(ref _displacementUnitProvider, value, this,
					(vmdl, prev, curr) =>
					{
						if (prev != null) prev.UnitChanged -= DisplacementUnitProviderOnUnitChanged;
						if (curr != null) curr.UnitChanged += DisplacementUnitProviderOnUnitChanged;
						UpdateDisplacementUnitConverters();
					});
			}
		}

		public IUnitProvider<SpeedUnitsOfMeasurement> SpeedUnitProvider
		{
			get => _speedUnitProvider;
			// Same pattern as DisplacementUnitProvider, but the rebuild refreshes both speed
			// caches: closing speed and friction speed.
			private set
			{
				SetValue(ref _speedUnitProvider, value, this,
					(vmdl, prev, curr) =>
					{
						if (prev != null) prev.UnitChanged -= SpeedUnitProviderOnUnitChanged;
						if (curr != null) curr.UnitChanged += SpeedUnitProviderOnUnitChanged;
						UpdateSpeedUnitConverters();
					});
			}
		}

		public IUnitProvider<LengthUnitsOfMeasurement> LengthUnitProvider
		{
			get => _lengthUnitProvider;
			// Same pattern as DisplacementUnitProvider, rebuilding the length converter used for
			// the Door Radius column.
			private set
			{
				SetValue(ref _lengthUnitProvider, value, this,
					(vmdl, prev, curr) =>
					{
						if (prev != null) prev.UnitChanged -= LengthUnitProviderOnUnitChanged;
						if (curr != null) curr.UnitChanged += LengthUnitProviderOnUnitChanged;
						UpdateLengthUnitConverters();
					});
			}
		}

		public IUnitProvider<PressureUnitsOfMeasurement> PressureUnitProvider
		{
			get => _pressureUnitProvider;
			// Same pattern as DisplacementUnitProvider, rebuilding the pressure converter.
			private set
			{
				SetValue(ref _pressureUnitProvider, value, this,
					(vmdl, prev, curr) =>
					{
						if (prev != null) prev.UnitChanged -= PressureUnitProviderOnUnitChanged;
						if (curr != null) curr.UnitChanged += PressureUnitProviderOnUnitChanged;
						UpdatePressureUnitConverters();
					});
			}
		}

		public IUnitProvider<AngleUnitsOfMeasurement> AngleUnitProvider
		{
			get => _angleUnitProvider;
			// Same pattern as DisplacementUnitProvider, rebuilding the radial angle converter.
			private set
			{
				SetValue(ref _angleUnitProvider, value, this,
					(vmdl, prev, curr) =>
					{
						if (prev != null) prev.UnitChanged -= AngleUnitProviderOnUnitChanged;
						if (curr != null) curr.UnitChanged += AngleUnitProviderOnUnitChanged;
						UpdateAngleUnitConverters();
					});
			}
		}

		public IUnitProvider<EnergyUnitsOfMeasurement> EnergyUnitProvider
		{
			get => _energyUnitProvider;
			// Same pattern as DisplacementUnitProvider, rebuilding the energy converter.
			private set
			{
				SetValue(ref _energyUnitProvider, value, this,
					(vmdl, prev, curr) =>
					{
						if (prev != null) prev.UnitChanged -= EnergyUnitProviderOnUnitChanged;
						if (curr != null) curr.UnitChanged += EnergyUnitProviderOnUnitChanged;
						UpdateEnergyUnitConverters();
					});
			}
		}

		/// <summary>
		/// Translated length abbreviation, found from the provider key or the default key, as in
		/// the other unit properties.
		/// </summary>
		public string LengthUnit
		{
			get
			{
				var abbr = LengthUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_LENGTH;
				return TranslationSource.Instance[abbr];
			}
		}

		public IUnitProvider<ForceUnitsOfMeasurement> ForceUnitProvider
		{
			get => _forceUnitProvider;
			// Same pattern as DisplacementUnitProvider, rebuilding the force converter.
			private set
			{
				SetValue(ref _forceUnitProvider, value, this, (vmdl, prev, curr) =>
				{
					if (prev != null) prev.UnitChanged -= ForceUnitProviderOnUnitChanged;
					if (curr != null) curr.UnitChanged += ForceUnitProviderOnUnitChanged;
					UpdateForceUnitConverters();
				});
			}
		}
		/// <summary>
		/// Translated displacement abbreviation, written in the Shake Units column of the Window
		/// Shake file.
		/// </summary>
		public string DisplacementUnit
		{
			get
			{
				var abbr = DisplacementUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_DISPLACEMENT;
				return TranslationSource.Instance[abbr];
			}
		}

		/// <summary>
		/// Translated speed abbreviation, written in the Window Shake, Friction, Spring and Closing
		/// Speed files.
		/// </summary>
		public string SpeedUnit
		{
			get
			{
				var abbr = SpeedUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_DISPLACEMENT;
				return TranslationSource.Instance[abbr];
			}
		}

		/// <summary>
		/// Translated force abbreviation, written in the units column of the Force and Push files.
		/// </summary>
		public string ForceUnit
		{
			get
			{
				var abbr = ForceUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_FORCE;
				return TranslationSource.Instance[abbr];
			}
		}

		/// <summary>
		/// Order matters here. The saved PC-save flag is loaded first, then the providers are
		/// assigned, and each assignment hooks UnitChanged and builds its converter cache. The
		/// factory indexer is created last.
		/// </summary>
		public CSVModuleViewModel(MyPodApp model) : base(model)
		{
			// Loading a saved true value goes through the setter, so it is written back and saved
			// once. A saved false equals the field's default and changes nothing.
			if (Properties.Settings.Default != null)
				SaveMeasurementToPC = Properties.Settings.Default.SaveToPC;
			SaveMeasurementCommand = new RelayCommand(() => SaveMeasurementToPC = !SaveMeasurementToPC);

			// Each provider is resolved from the current dynamic settings. OnIndexerSettingChanged
			// repeats this resolution when one of the unit settings changes.
			SpeedUnitProvider = GetSpeedUnitProvider();
			DisplacementUnitProvider = GetDisplacementUnitProvider();
			ForceUnitProvider = GetForceUnitProvider();
			AngleUnitProvider = GetAngleUnitProvider();
			EnergyUnitProvider = GetEnergyUnitProvider();
			PressureUnitProvider = GetPressureUnitProvider();

			// This indexer is used for factory settings
			_factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
		}

		/// <summary>
		/// Prefers a provider wrapped around the dynamic speed unit setting when one is present,
		/// otherwise falls back to the shared SpeedUnitProvider instance.
		/// </summary>
		IUnitProvider<SpeedUnitsOfMeasurement> GetSpeedUnitProvider()
		{
			if (SpeedUnitSetting != null)
			{
				return UnitProviderShim.Create<SpeedUnitsOfMeasurement>(SpeedUnitSetting);
			}
			else
			{
				return MyPod.Model.UnitProviders.SpeedUnitProvider.Instance;
			}
		}

		/// <summary>
		/// Same choice as GetSpeedUnitProvider, for displacement.
		/// </summary>
		IUnitProvider<DisplacementUnitsOfMeasurement> GetDisplacementUnitProvider()
		{
			if (DisplacementUnitSetting != null)
			{
				return UnitProviderShim.Create<DisplacementUnitsOfMeasurement>(DisplacementUnitSetting);
			}
			else
			{
				return MyPod.Model.UnitProviders.DisplacementUnitProvider.Instance;
			}
		}

		/// <summary>
		/// Same choice as GetSpeedUnitProvider, for force.
		/// </summary>
		IUnitProvider<ForceUnitsOfMeasurement> GetForceUnitProvider()
		{
			if (ForceUnitSetting != null)
			{
				return UnitProviderShim.Create<ForceUnitsOfMeasurement>(ForceUnitSetting);
			}
			else
			{
				return MyPod.Model.UnitProviders.ForceUnitProvider.Instance;
			}
		}

		/// <summary>
		/// Same choice as GetSpeedUnitProvider, for pressure.
		/// </summary>
		IUnitProvider<PressureUnitsOfMeasurement> GetPressureUnitProvider()
		{
			if (PressureUnitSetting != null)
			{
				return UnitProviderShim.Create<PressureUnitsOfMeasurement>(PressureUnitSetting);
			}
			else
			{
				return MyPod.Model.UnitProviders.PressureUnitProvider.Instance;
			}
		}

		/// <summary>
		/// Angle and energy have no dynamic setting here, so they always use the shared instance.
		/// </summary>
		IUnitProvider<AngleUnitsOfMeasurement> GetAngleUnitProvider()
		{
			return MyPod.Model.UnitProviders.AngleUnitProvider.Instance;
		}

		IUnitProvider<EnergyUnitsOfMeasurement> GetEnergyUnitProvider()
		{
			return MyPod.Model.UnitProviders.EnergyUnitProvider.Instance;
		}

		/// <summary>
		/// Moves the MeasurementReceived subscription from the previous device to the new one.
		/// Without the unsubscribe, measurements from an old device would still be written.
		/// Switching back to that device would also add a second handler, so each measurement would
		/// be written twice.
		/// </summary>
		protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
		{
			base.OnConfiguringDeviceChanged(previous);

			if (previous?.Measurements != null)
				previous.Measurements.MeasurementReceived -= OnMeasurementReceived;
			if (ConfiguringDevice?.Measurements != null)
				ConfiguringDevice.Measurements.MeasurementReceived += OnMeasurementReceived;
		}

		/// <summary>
		/// Repoints the factory indexer at the new settings' factory collection. The ?. covers
		/// calls made before the constructor has created the indexer.
		/// </summary>
		protected override void OnSettingsChanged(SettingsManager previous)
		{
			base.OnSettingsChanged(previous);
			_factoryIndexer?.SetCollection(Settings?.FactorySettings);
		}

		/// <summary>
		/// Rebuilds the matching unit provider when one of the four unit settings changes. Through
		/// the provider setter, this also re-hooks UnitChanged and rebuilds the converters. Every
		/// callerName, matched or not, is then raised as a property change.
		/// </summary>
		protected override void OnIndexerSettingChanged(string callerName)
		{
			switch (callerName)
			{
				case nameof(SpeedUnitSetting):
					SpeedUnitProvider = GetSpeedUnitProvider();
					break;
				case nameof(DisplacementUnitSetting):
					DisplacementUnitProvider = GetDisplacementUnitProvider();
					break;
				case nameof(PressureUnitSetting):
					PressureUnitProvider = GetPressureUnitProvider();
					break;
				case nameof(ForceUnitSetting):
					ForceUnitProvider = GetForceUnitProvider();
					break;
			}
			OnPropertyChanged(callerName);
		}

		/// <summary>
		/// Reports only the SD-save setting to the base class's enumeration of settings.
		/// </summary>
		protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
		{
			yield return SaveMeasurentsSDSetting;
		}

		/// <summary>
		/// Wrappers over the converter caches; when a cache is missing, the base value is returned
		/// as is. Energy accepts a radius only to fit GapContext.ConvertBaseToUnit's two-argument
		/// shape, and it does not pass the radius on.
		/// </summary>
		decimal ClosingSpeedConvertBaseToUnit(decimal value, decimal radius) => _closingSpeedBaseToUnitConverterCache?.Invoke(value, radius) ?? value;
		decimal AngleConvertBaseToUnit(decimal value, decimal radius) => _angleBaseToUnitConverterCache?.Invoke(value, radius) ?? value;
		decimal EnergyConvertBaseToUnit(decimal value, decimal radius) => _energyBaseToUnitConverterCache?.Invoke(value) ?? value;
		decimal FrictionSpeedConvertBaseToUnit(decimal value) => _frictionSpeedBaseToUnitConverterCache?.Invoke(value) ?? value;
		decimal LengthConvertBaseToUnit(decimal value) => _lengthBaseToUnitConverterCache?.Invoke(value) ?? value;
		decimal DisplacementConvertBaseToUnit(decimal value) => _displacementBaseToUnitsConverterCache?.Invoke(value) ?? value;
		decimal ForceConvertBaseToUnit(decimal value) => _forceBaseToUnitConverterCache?.Invoke(value) ?? value;
		decimal PressureConvertBaseToUnit(decimal value) => _pressureBaseToUnitsConverterCache?.Invoke(value) ?? value;

		/// <summary>
		/// Window Shake file. The context Format converts displacement, while the Door Opening
		/// Speed column sets its own Format with the radial speed converter; WriteMeasurement
		/// leaves an existing Format alone. Without providers, speed uses 0 decimal places and
		/// displacement uses 1.
		/// </summary>
		public void WriteWindowVibrationMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement)
		{
			// The radius is read once per measurement and captured by the speed converter. For
			// example, a Radius of 0.9 gives 900 here.
			var baseRadius = GetRadius(measurement);
			var speedDecimalPlaces = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? 0;
			var displacementDecimalPlaces = DisplacementUnitProvider?.CurrentPreferredDecimalPlaces ?? 1;
			var speedConverter = GetConverter(b => ClosingSpeedConvertBaseToUnit(b, baseRadius), speedDecimalPlaces);
			var displacementConverter = GetConverter(DisplacementConvertBaseToUnit, displacementDecimalPlaces);

			WriteMeasurement(measurement, new MeasurementContext
			{
				MeasurementTypeName = "Window Shake",
				Format = b => $"{displacementConverter(b)}",
				Cells = new ICell[]
				{
					DateTimeCell,
					VehicleIdentificationCell,
					DoorLocationCell,
					ProfileNameCell,

					new ValueCell
					{
						Header = "Average Window Shake",
						Select = b => b.DisplayValue
					},
					new ValueCell
					{
						Header = "Current Window Shake",
						Select = b => b.WindowDisplacement
					},
					new TextCell
					{
						Header = "Shake Units",
						Select = _ => DisplacementUnit
					},
					new ValueCell
					{
						Header = "Door Opening Speed",
						Select = b => b.DoorOpeningSpeed,
						Format = b => $"{speedConverter(b)}"
					},
					new TextCell
					{
						Header = "Speed Units",
						Select = _ => SpeedUnit
					},
					DoorRadiusCell,
					EvaluationCell
				}
			});
		}

		/// <summary>
		/// Radius comes back multiplied by 1000, e.g. 1.2 becomes 1200; a measurement without a
		/// radius (or with NaN), or a null measurement, falls back to 1000.
		/// </summary>
		public decimal GetRadius(EZMetrology.EZAnything.Data.Models.Measurement measurement)
		{
			// The pattern match handles both a null measurement and a null Radius before NaN is
			// checked. For example, a Radius of 0.75 returns 750.0.
			if (measurement?.Radius is double radiusInDegrees && !double.IsNaN(radiusInDegrees))
			{
				// Convert.ToDecimal throws OverflowException for infinity or values outside the
				// decimal range.
				return Convert.ToDecimal(radiusInDegrees * 1000.0);
			}

			return 1000.0m;
		}

		/// <summary>
		/// Force file. The per-axis columns use ForceAxisCell, which blanks them unless the force
		/// format is push or pull. The metric type and value columns are blank when OperationMode
		/// is NoOp or the metric is not one of the four listed.
		/// </summary>
		public void WriteForceMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement)
		{
			// One decimal place is the fallback when there is no force provider.
			var decimalPlaces = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? 1;
			var converter = GetConverter(ForceConvertBaseToUnit, decimalPlaces);

			WriteMeasurement(measurement, new MeasurementContext
			{
				MeasurementTypeName = "Force",
				Format = b => $"{converter(b)}",
				Cells = new ICell[]
				{
					DateTimeCell,
					VehicleIdentificationCell,
					DoorLocationCell,
					ProfileNameCell,
					new TextCell
					{
						Header = "Force Type",
						Select = b => b.ForceMode switch
						{
							ForceMode.Pull => "Pull",
							ForceMode.Push => "Push",
							ForceMode.EndOfStop => "End",
							_ => null,
						}
					},
					new ForceAxisCell
					{
						Header = "Force-1/X",
						Select = b => b.ForceX
					},
					new ForceAxisCell
					{
						Header = "Force-2/Y",
						Select = b => b.ForceY
					},
					new ForceAxisCell
					{
						Header = "Force-3/Z",
						Select = b => b.ForceZ
					},
					new ValueCell
					{
						Header = "Force Type Value",
						Select = b => b.CurrentForce
					},
					new TextCell
					{
						Header = "Metric Type",
						Select = b =>
						{
							// With NoOp no metric is reported, so both the Metric Type and Force
							// Metric Value cells stay empty.
							if (b.OperationMode != OperationMode.NoOp)
							{
								switch (b.ForceMetric)
								{
									case ForceMetric.LowestForce: return "Lowest";
									case ForceMetric.HighestForce: return "Highest";
									case ForceMetric.AverageForce: return "Avg";
									case ForceMetric.MedianForce: return "Median";
								}
							}

							return null;
						}
					},
					new ValueCell
					{
						Header = "Force Metric Value",
						Select = b =>
						{
							// Mirrors the Metric Type selector case for case, so the value matches
							// the label beside it. For example, MedianForce writes "Median" and
							// then the MedianForce value.
							if (b.OperationMode != OperationMode.NoOp)
							{
								switch (b.ForceMetric)
								{
									case ForceMetric.LowestForce: return b.MinimumForce;
									case ForceMetric.HighestForce: return b.MaximumForce;
									case ForceMetric.AverageForce: return b.AverageForce;
									case ForceMetric.MedianForce: return b.MedianForce;
								}
							}

							// Null makes ValueCell return null, which string.Join writes as an
							// empty field.
							return null;
						}
					},
					new UnitsCell
					{
						Unit = ForceUnit,
					},
					EvaluationCell
				}
			});
		}

		/// <summary>
		/// Door Angle file. Both values go through the radial angle converter with this
		/// measurement's radius, and the average column reads RawHighestUnclosedValue.
		/// </summary>
		public void WriteDoorAngleMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement)
		{
			var baseRadius = GetRadius(measurement);
			// One decimal place is the fallback when there is no angle provider.
			var decimalPlaces = AngleUnitProvider?.CurrentPreferredDecimalPlaces ?? 1;
			var converter = GetConverter(b => AngleConvertBaseToUnit(b, baseRadius), decimalPlaces);

			WriteMeasurement(measurement, new MeasurementContext
			{
				MeasurementTypeName = "Door Angle",
				Format = b => $"{converter(b)}",
				Cells = new ICell[]
				{
					DateTimeCell,
					VehicleIdentificationCell,
					DoorLocationCell,
					ProfileNameCell,
					new ValueCell
					{
						Header = "Current Door Angle",
						Select = b => b.RawValue
					},
					new ValueCell
					{
						Header = "Average Door Angle",
						Select = b => b.RawHighestUnclosedValue
					},
					new UnitsCell
					{
						Unit = AngleUnit,
					},
					LatchStatusCell,
					EvaluationCell
				}
			});
		}

		/// <summary>
		/// Hingetip reuses the generic raw fields. Current X and Y come from RawValue and
		/// RawHighestUnclosedValue, the averages from RawLowestClosedValue and RawAverageValue, and
		/// all pass through the radial angle converter.
		/// </summary>
		public void WriteHingetipMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement)
		{
			var baseRadius = GetRadius(measurement);
			var decimalPlaces = AngleUnitProvider?.CurrentPreferredDecimalPlaces ?? 1;
			var convert = GetConverter(b => AngleConvertBaseToUnit(b, baseRadius), decimalPlaces);

			WriteMeasurement(measurement, new MeasurementContext
			{
				MeasurementTypeName = "Hingetip",
				Format = b => $"{convert(b)}",
				Cells = new ICell[]
				{
					DateTimeCell,
					VehicleIdentificationCell,
					DoorLocationCell,
					ProfileNameCell,
					new ValueCell
					{
						Header = "Current X Value (Forward is +)",
						Select = b => b.RawValue
					},
					new ValueCell
					{
						Header = "Current Y Value (Outboard is +)",
						Select = b => b.RawHighestUnclosedValue
					},
					new ValueCell
					{
						Header = "Average X Value (Forward is +)",
						Select = b => b.RawLowestClosedValue
					},
					new ValueCell
					{
						Header = "Average Y Value (Outboard is +)",
						Select = b => b.RawAverageValue
					},
					new UnitsCell
					{
						Unit = AngleUnit,
					},
					LatchStatusCell,
					EvaluationCell
				}
			});
		}

		/// <summary>
		/// Every value column in the Friction file shares one Format: the friction-speed converter
		/// at the speed provider's decimal places, or 0 without a provider. The units column shows
		/// SpeedUnit.
		/// </summary>
		public void WriteFrictionMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement)
		{
			var convert = GetConverter(b => FrictionSpeedConvertBaseToUnit(b), SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? 0);

			WriteMeasurement(measurement, new MeasurementContext
			{
				MeasurementTypeName = "Friction",
				Format = b => $"{convert(b)}",
				Cells = new ICell[]
				{
					DateTimeCell,
					VehicleIdentificationCell,
					DoorLocationCell,
					ProfileNameCell,
					new ValueCell
					{
						Header = "Current Friction",
						Select = b => b.CurrentFriction
					},
					new ValueCell
					{
						Header = "Current Normalized Friction",
						Select = b => b.CurrentNormalizedFriction
					},
					new ValueCell
					{
						Header = "Current Speed",
						Select = b => b.CurrentSpeed
					},
					new ValueCell
					{
						Header = "Current Friction-Speed Scale",
						Select = b => b.CurrentSlope
					},
					new ValueCell
					{
						Header = "Current Low Point",
						Select = b => b.CurrentLowPoint
					},
					new ValueCell
					{
						Header = "Current Hight Point",
						Select = b => b.CurrentHighPoint
					},
					new ValueCell
					{
						Header = "Average Friction",
						Select = b =>b.FinalFriction
					},
					new UnitsCell
					{
						Unit = SpeedUnit,
					},
					LatchStatusCell,
					EvaluationCell
				}
			});
		}

		/// <summary>
		/// All nine pressure values share one Format: the pressure converter at the provider's
		/// decimal places, or two without a provider.
		/// </summary>
		public void WritePressureMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement)
		{
			var convert = GetConverter(b => PressureConvertBaseToUnit(b), PressureUnitProvider?.CurrentPreferredDecimalPlaces ?? 2);

			WriteMeasurement(measurement, new MeasurementContext
			{
				MeasurementTypeName = "Pressure",
				Format = b => $"{convert(b)}",
				Cells = new ICell[]
				{
					DateTimeCell,
					VehicleIdentificationCell,
					DoorLocationCell,
					ProfileNameCell,
					new ValueCell
					{
						Header = "Current Peak",
						Select = b => b.CurrentMaximumPressure
					},
					new ValueCell
					{
						Header = "Current Vacuum",
						Select = b => b.CurrentMinimumPressure
					},
					new ValueCell
					{
						Header = "Current Area",
						Select = b => b.CurrentPressureCurveArea
					},
					new ValueCell
					{
						Header = "Normalized Peak",
						Select = b => b.NormalizedMaximumPressure
					},
					new ValueCell
					{
						Header = "Normalized Vacuum",
						Select = b => b.NormalizedMinimumPressure
					},
					new ValueCell
					{
						Header = "Normalized Area",
						Select = b => b.NormalizedPressureCurveArea
					},
					new ValueCell
					{
						Header = "Average Peak",
						Select = b => b.AverageMaximumPressure
					},
					new ValueCell
					{
						Header = "Average Vacuum",
						Select = b => b.AverageMinimumPressure
					},
					new ValueCell
					{
						Header = "Average Area",
						Select = b => b.AveragePressureCurveArea
					},
					new UnitsCell
					{
						Unit = PressureUnit
					},
					EvaluationCell
				}
			});
		}

		/// <summary>
		/// Closing speed overrides two of the generated headers; the rest follow the pattern in
		/// WriteGapMeasurement. For example, the first value column becomes "Current Closing
		/// Speed". Zero decimal places apply without a provider.
		/// </summary>
		public void WriteClosingSpeedMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement) => WriteGapMeasurement(measurement, new GapContext
		{
			Unit = SpeedUnit,
			UnitProvider = SpeedUnitProvider,
			DefaultDecimalPlaces = 0,
			MeasurementTypeName = "Closing Speed",
			ConvertBaseToUnit = ClosingSpeedConvertBaseToUnit,
			LowestClosedHeader = "Lowest Closed Speed",
			HighestUnclosedHeader = "Highest Unclosed Speed",
		});

		/// <summary>
		/// With no header overrides, all six value headers are generated, from "Current Closing
		/// Energy" to "Multi-Gap Highest Closing Energy". Two decimal places apply without a
		/// provider.
		/// </summary>
		public void WriteClosingEnergyMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement) => WriteGapMeasurement(measurement, new GapContext
		{
			Unit = EnergyUnit,
			UnitProvider = EnergyUnitProvider,
			DefaultDecimalPlaces = DEFAULT_DECIMAL_ENERGY,
			MeasurementTypeName = "Closing Energy",
			ConvertBaseToUnit = EnergyConvertBaseToUnit,
		});

		/// <summary>
		/// Push file. It uses the same Force Type and metric logic as the Force file, with the
		/// current force instead of per-axis columns, and adds the door radius.
		/// </summary>
		public void WritePushMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement)
		{
			decimal baseRadius = GetRadius(measurement);
			// One decimal place is the fallback when there is no force provider.
			var decimalPlaces = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? 1;
			var converter = GetConverter(ForceConvertBaseToUnit, decimalPlaces);

			WriteMeasurement(measurement, new MeasurementContext
			{
				MeasurementTypeName = "Push",
				Format = b => $"{converter(b)}",
				Cells = new ICell[]
				{
					DateTimeCell,
					VehicleIdentificationCell,
					DoorLocationCell,
					ProfileNameCell,
					new TextCell
					{
						Header = "Force Type",
						Select = b => b.ForceMode switch
						{
							ForceMode.Pull => "Pull",
							ForceMode.Push => "Push",
							ForceMode.EndOfStop => "End",
							_ => null,
						}
					},
					new ValueCell
					{
						Header = "Current Push",
						Select = b => b.CurrentForce
					},
					new TextCell
					{
						Header = "Metric Type",
						Select = b =>
						{
							if(b.OperationMode != OperationMode.NoOp)
							{
								switch (b.ForceMetric)
								{
									case ForceMetric.LowestForce:     return "Lowest";
									case ForceMetric.HighestForce:    return "Highest";
									case ForceMetric.AverageForce:    return "Avg";
									case ForceMetric.MedianForce:     return "Median";
								}
							}
							return null;
						}
					},
					new ValueCell
					{
						Header = "Final Metric",
						Select = b =>
						{
							if(b.OperationMode != OperationMode.NoOp)
							{
								switch (b.ForceMetric)
								{
									case ForceMetric.LowestForce :    return b.MinimumForce;
									case ForceMetric.HighestForce:    return b.MaximumForce;
									case ForceMetric.AverageForce:    return b.AverageForce;
									case ForceMetric.MedianForce:     return b.MedianForce;
								}
							}
							return null;
						}
					},
					new UnitsCell
					{
						Unit = ForceUnit,
					},
					DoorRadiusCell,
					EvaluationCell
				}
			});
		}

		/// <summary>
		/// Spring values go through the radial closing-speed converter with this measurement's
		/// radius and are labelled with SpeedUnit.
		/// </summary>
		public void WriteSpringMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement)
		{
			decimal baseRadius = GetRadius(measurement);
			var decimalPlaces = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? 0;
			var convert = GetConverter(b => ClosingSpeedConvertBaseToUnit(b, baseRadius), decimalPlaces);

			WriteMeasurement(measurement, new MeasurementContext
			{
				MeasurementTypeName = "Spring",
				Format = b => $"{convert(b)}",
				Cells = new ICell[]
				{
					DateTimeCell,
					VehicleIdentificationCell,
					DoorLocationCell,
					ProfileNameCell,
					new ValueCell
					{
						Header = "Current Spring",
						Select = b=> b.RawValue
					},
					new ValueCell
					{
						Header = "Final Spring",
						Select = b=>b.RawAverageValue
					},
					new UnitsCell
					{
						Unit = SpeedUnit,
					},
					DoorRadiusCell,
					EvaluationCell
				}
			});
		}

		/// <summary>
		/// Builds the value converter used by cell formats. Missing readings become null, which is
		/// written as an empty field; others are cast to decimal, converted and rounded. Math.Round
		/// on decimal rounds half to even, so 2.345 at two places gives 2.34 and 2.355 gives 2.36.
		/// Values that IsMissing rejects never reach the double-to-decimal cast, which would throw
		/// OverflowException for NaN, infinity or values beyond decimal's range.
		/// </summary>
		private Func<double, decimal?> GetConverter(Func<decimal, decimal> baseToUnit, int decimalPlaces)
			=> value => EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(value) ? null : (decimal?)Math.Round(baseToUnit((decimal)value), decimalPlaces);

		/// <summary>
		/// Shared layout for gap-style files. It writes six raw value columns, each header taken
		/// from GapContext or generated as a prefix plus the type name, followed by units, door
		/// radius, latch status and evaluation. The radius is read once and captured by the
		/// converter.
		/// </summary>
		void WriteGapMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement, GapContext context)
		{
			decimal baseRadius = GetRadius(measurement);
			// With no provider in the context, its DefaultDecimalPlaces is used.
			var decimalPlaces = context.UnitProvider?.CurrentPreferredDecimalPlaces ?? context.DefaultDecimalPlaces;
			var gapConvert = GetConverter(b => context.ConvertBaseToUnit(b, baseRadius), decimalPlaces);
			var measurementTypeName = context.MeasurementTypeName;

			WriteMeasurement(measurement, new MeasurementContext
			{
				MeasurementTypeName = measurementTypeName,
				Format = b => $"{gapConvert(b)}",
				Cells = new ICell[]
				{
					DateTimeCell,
					VehicleIdentificationCell,
					DoorLocationCell,
					ProfileNameCell,
					new ValueCell
					{
						Header = context.CurrentHeader ?? $"Current {measurementTypeName}",
						Select = b => b.RawValue
					},
					new ValueCell
					{
						Header = context.FinalHeader ?? $"Final {measurementTypeName}",
						Select = b => b.RawAverageValue
					},
					new ValueCell
					{
						Header = context.LowestClosedHeader ?? $"Lowest Closed {measurementTypeName}", 
						Select = b => b.RawLowestClosedValue
					},
					new ValueCell
					{
						Header = context.HighestUnclosedHeader ?? $"Highest Unclosed {measurementTypeName}",
						Select = b => b.RawHighestUnclosedValue
					},
					new ValueCell
					{
						Header = context.LowestMultiGapHeader ?? $"Multi-Gap Lowest {measurementTypeName}",
						Select = b => b.LowestMultiGapValue
					},
					new ValueCell
					{
						Header = context.HighestMultiGapHeader ?? $"Multi-Gap Highest {measurementTypeName}",
						Select = b => b.HighestMultiGapValue
					},
					new UnitsCell
					{
						Unit = context.Unit, 
					},
					DoorRadiusCell,
					LatchStatusCell,
					EvaluationCell
				}
			});
		}

		/// <summary>
		/// The text cell for the date and time.
		/// </summary>
		private TextCell DateTimeCell { get => new TextCell { Header = "Date and Time", Select = SelectDateTime }; }

		/// <summary>
		/// The text cell for the VIN.
		/// </summary>
		private TextCell VehicleIdentificationCell { get => new TextCell { Header = "Vehicle Identification", Select = SelectVIN }; }

		/// <summary>
		/// The text cell for the door location.
		/// </summary>
		private TextCell DoorLocationCell { get => new TextCell { Header = "Door Location", Select = SelectDoorLocation }; }

		/// <summary>
		/// The text cell for the profile name.
		/// </summary>
		private TextCell ProfileNameCell { get => new TextCell { Header = "Profile Name", Select = SelectProfileName }; }

		/// <summary>
		/// The text cell for the latch status.
		/// </summary>
		private TextCell LatchStatusCell { get => new TextCell { Header = "Latch Status", Select = SelectLatchStatus }; }

		/// <summary>
		/// The text cell for the evaluation.
		/// </summary>
		private TextCell EvaluationCell { get => new TextCell { Header = "Evaluation", Select = SelectEvaluation }; }

		/// <summary>
		/// The text cell for the door radius.
		/// </summary>
		private TextCell DoorRadiusCell { get => new TextCell { Header = "Door Radius", Select = SelectDoorRadius }; }

		/// <summary>
		/// Convert the measurement's date and time.
		/// </summary>
		/// <param name="measurement"></param>
		/// <returns></returns>
		private string SelectDateTime(EZMetrology.EZAnything.Data.Models.Measurement measurement) => measurement.TimeStamp.ToString();

		/// <summary>
		/// Convert the vehicle identification number of the measurement.
		/// If the VIN is set to the default serial number "MYPOD",
		/// that will be converted to a blank identification number.
		/// </summary>
		/// <param name="measurement"></param>
		/// <returns></returns>
		[SuppressMessage("?", "IDE0079")]
		[SuppressMessage("?", "RCS1210")]
		private string SelectVIN(EZMetrology.EZAnything.Data.Models.Measurement measurement) => ConfiguringDevice.DisplayedVIN switch
		{
			"MYPOD" => null,
			var x => x
		};

		/// <summary>
		/// Convert the evaluation of the measurement,
		/// which has the form of "Pass", "Fail", or unknown.
		/// </summary>
		/// <param name="measurement"></param>
		/// <returns></returns>
		private string SelectEvaluation(EZMetrology.EZAnything.Data.Models.Measurement measurement) => measurement.Verdict switch
		{
			EZMetrology.EZAnything.Data.Verdict.Pass => "Pass",
			EZMetrology.EZAnything.Data.Verdict.Fail => "Fail",
			_ => null
		};

		/// <summary>
		/// Convert the door latching status of the measurement.
		/// </summary>
		/// <param name="measurement"></param>
		/// <returns></returns>
		private string SelectLatchStatus(EZMetrology.EZAnything.Data.Models.Measurement measurement)
			=> measurement.IsLatched is bool isLatched ? (isLatched ? "Latched" : "Not Latched") : null;

		/// <summary>
		/// Convert the enumerated door location of the measurement.
		/// The possible values are "Front Left", "Front Right", "Rear Left", and "Rear Right".
		/// Other values are returned by their name.
		/// </summary>
		/// <param name="measurement"></param>
		/// <returns></returns>
		private string SelectDoorLocation(EZMetrology.EZAnything.Data.Models.Measurement measurement) => ConfiguringDevice?.ActiveDoorLocation switch
		{
			null => null,
			DoorLocation.None => null,
			DoorLocation.FrontLeft => "Front Left",
			DoorLocation.FrontRight => "Front Right",
			DoorLocation.RearLeft => "Rear Left",
			DoorLocation.RearRight => "Rear Right",
			var location => location.ToString(),
		};

		/// <summary>
		/// Covert the name of the active profile
		/// chosen on the Front Panel
		/// for the ConfiguringDevice,
		/// otherwise null.
		/// </summary>
		/// <param name="measurement"></param>
		/// <returns></returns>
		private string SelectProfileName(EZMetrology.EZAnything.Data.Models.Measurement measurement) => ConfiguringDevice?.Profiles?.ActiveProfile?.Name;

		/// <summary>
		/// Convert the door radius of the measurement,
		/// derived from the Radius property of the measurement,
		/// with a fallback value of 1000 mm.
		/// </summary>
		/// <param name="measurement"></param>
		/// <returns></returns>
		private string SelectDoorRadius(EZMetrology.EZAnything.Data.Models.Measurement measurement) => $"{LengthConvertBaseToUnit(GetRadius(measurement))}";

		/// <summary>
		/// Log Vibration, Force, or Gap measurements to CSV files.
		/// The abbreviated VIN, the evaluation, the metric unit, and the door position
		/// are also logged.
		/// </summary>
		/// <param name="measurement"></param>
		/// <param name="context"></param>
		private void WriteMeasurement(EZMetrology.EZAnything.Data.Models.Measurement measurement, MeasurementContext context)
		{
			// The current culture's list separator delimits the fields, so the delimiter depends
			// on the culture at write time. A file begun under one culture keeps its sep= line,
			// while later rows use whatever separator is then current.
			var culture = CultureInfo.CurrentCulture;
			var separator = culture.TextInfo.ListSeparator;
			// There is one file per device type, serial and measurement type, with spaces removed
			// from the type name. For example, "Window Shake" ends the name in _WindowShake.csv,
			// and successive measurements append to that file.
			var location = $@"C:\Users\Public\Documents\EZMetrology\MyPod\{measurement.EZDevice_Type}_{measurement.EZDevice_Serial}_{context.MeasurementTypeName.Replace(" ", "")}.csv";
			// The row is built once, before the retry loop. A value cell with no Format of its own
			// gets the context Format here. Each Write call creates fresh cell objects, so this
			// assignment does not carry over to later rows. Null cell values become empty fields
			// in string.Join.
			var line = string.Join(separator, context.Cells.Select(b =>
			{
				if (b is ValueCell value && value.Format == null)
				{
					value.Format = context.Format;
				}

				return b.Select(measurement);
			}));

			// Retry loop. An IOException, such as a sharing violation when the file is open
			// elsewhere, shows an OK/Cancel dialog. OK repeats the whole write, and any other
			// answer drops this row. A successful pass goes straight to the break.
			while (true)
			{
				try
				{
					// A new file starts with a sep= line, which spreadsheet programs read to pick
					// the delimiter, followed by the header row built from the same cells as the
					// data row.
					if (!File.Exists(location))
					{
						File.WriteAllLines(location, new[] { $"sep={separator}", string.Join(separator, context.Cells.Select(b => b.Header)) });
					}

					// The row and the line break are appended separately, and File.AppendAllText
					// creates the file if it does not exist.
					File.AppendAllText(location, line);
					File.AppendAllText(location, Environment.NewLine);
				}
				catch (IOException)
				{
					var msg = strings.A_FileOpenWarning_255;
					var title = strings.A_SaveMeasurementErrorDialogTitle_255;
					if (EZMDialogView.Show(msg, title, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) == MessageBoxResult.OK)
					{
						continue;
					}
				}

				break;
			}
		}

		/// <summary>
		/// Per-file description handed to WriteMeasurement: the name used in the file name, the
		/// default value Format, and the ordered cells that form both the header and the row.
		/// </summary>
		struct MeasurementContext
		{
			public string MeasurementTypeName;

			public Func<double, string> Format;

			public IEnumerable<ICell> Cells;
		}

		/// <summary>
		/// Any header left null is generated in WriteGapMeasurement from MeasurementTypeName.
		/// </summary>
		struct GapContext
		{
			public string Unit;

			/// <summary>
			/// Non-generic provider, read only for its preferred decimal places.
			/// </summary>
			public IUnitProvider UnitProvider;

			public int DefaultDecimalPlaces;

			public string MeasurementTypeName;

			/// <summary>
			/// Called with the base value and the radius from GetRadius.
			/// </summary>
			public Func<decimal, decimal, decimal> ConvertBaseToUnit;

			public string CurrentHeader;

			public string FinalHeader;

			public string LowestClosedHeader;

			public string HighestUnclosedHeader;

			public string LowestMultiGapHeader;

			public string HighestMultiGapHeader;
		}

		/// <summary>
		/// One CSV column. Header feeds the header row of a new file, and Select produces this
		/// measurement's field text, where null becomes an empty field.
		/// </summary>
		interface ICell
		{
			string Header { get; }

			string Select(EZMetrology.EZAnything.Data.Models.Measurement measurement);
		}

		/// <summary>
		/// Holds the settable Header. Its own explicit Select returns null, but TextCell, ValueCell
		/// and ForceAxisCell list ICell again, re-implement it, and so replace that version.
		/// </summary>
		abstract class Cell : ICell
		{
			public string Header { get; set; }

			string ICell.Select(EZMetrology.EZAnything.Data.Models.Measurement measurement) => null;
		}

		/// <summary>
		/// Re-implements ICell.Select, so calls through ICell reach this version instead of
		/// ValueCell's. It uses the inherited Select delegate and the Format filled in by
		/// WriteMeasurement.
		/// </summary>
		class ForceAxisCell : ValueCell, ICell
		{
			string ICell.Select(EZMetrology.EZAnything.Data.Models.Measurement measurement)
			{
				switch (measurement.ForceFormat)
				{
					// Returns null if ForceFormat is neither pull nor push
					case EZMetrology.EZAnything.Data.TEDSFormat.push:
					case EZMetrology.EZAnything.Data.TEDSFormat.pull:
						// A missing axis value gives an empty field rather than a formatted
						// number.
						if (Select(measurement) is double value) return Format(value);
						else return null;
					default:
						return null;
				}
			}
		}

		/// <summary>
		/// The public Select delegate shares its name with ICell.Select, and the explicit
		/// implementation forwards to it.
		/// </summary>
		class TextCell : Cell, ICell
		{
			public Func<EZMetrology.EZAnything.Data.Models.Measurement, string> Select { get; set; }

			string ICell.Select(EZMetrology.EZAnything.Data.Models.Measurement measurement) => Select(measurement);
		}

		/// <summary>
		/// The unit text is captured when the cell is built during a Write call, and every row
		/// repeats it under the header Units.
		/// </summary>
		class UnitsCell : ICell
		{
			public string Unit { get; set; }

			string ICell.Header => "Units";

			string ICell.Select(EZMetrology.EZAnything.Data.Models.Measurement measurement) => Unit;
		}

		/// <summary>
		/// Null from Select yields null; otherwise Format turns the number into text. Format must
		/// be set before Select is called through ICell, which WriteMeasurement ensures for cells
		/// that lack one.
		/// </summary>
		class ValueCell : Cell, ICell
		{
			public Func<EZMetrology.EZAnything.Data.Models.Measurement, double?> Select { get; set; }

			public Func<double, string> Format { get; set; }

			string ICell.Select(EZMetrology.EZAnything.Data.Models.Measurement measurement) => Select(measurement) is double value ? Format(value) : null;
		}

		/// <summary>
		/// Rebuilds the displacement converter from the current provider. A null provider clears
		/// the cache, so values are then written unconverted.
		/// </summary>
		private void UpdateDisplacementUnitConverters()
		{
			_displacementBaseToUnitsConverterCache = _displacementUnitProvider == null ? null :
				MyPod.Model.UnitProviders.UnitProvider.GetFromUnitConverter(_displacementUnitProvider, BASE_UNIT_DISPLACEMENT);
		}

		/// <summary>
		/// Raises DisplacementUnit first so bindings retranslate the label, then rebuilds the
		/// converter through the application dispatcher.
		/// </summary>
		private void DisplacementUnitProviderOnUnitChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(DisplacementUnit));
			App.Current.Dispatcher.InvokeOrBegin(UpdateDisplacementUnitConverters);
		}

		/// <summary>
		/// Both caches come from the one speed provider. The closing-speed cache is radial and
		/// starts from millimetres per second; the friction cache takes one argument and starts
		/// from inches per minute.
		/// </summary>
		private void UpdateSpeedUnitConverters()
		{
			_closingSpeedBaseToUnitConverterCache = _speedUnitProvider == null ? null :
				MyPod.Model.UnitProviders.UnitProvider.GetFromRadialUnitConverter(_speedUnitProvider, BASE_UNIT_CLOSING_SPEED);

			_frictionSpeedBaseToUnitConverterCache = _speedUnitProvider == null ? null :
				MyPod.Model.UnitProviders.UnitProvider.GetFromUnitConverter(_speedUnitProvider, BASE_UNIT_FRICTION_SPEED);
		}

		/// <summary>
		/// Refreshes the SpeedUnit label, then rebuilds both speed caches through the dispatcher.
		/// </summary>
		private void SpeedUnitProviderOnUnitChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(SpeedUnit));
			App.Current.Dispatcher.InvokeOrBegin(UpdateSpeedUnitConverters);
		}

		/// <summary>
		/// Length converter, used only for the Door Radius column.
		/// </summary>
		private void UpdateLengthUnitConverters()
		{
			_lengthBaseToUnitConverterCache = _lengthUnitProvider == null ? null :
				MyPod.Model.UnitProviders.UnitProvider.GetFromUnitConverter(_lengthUnitProvider, BASE_UNIT_LENGTH);
		}

		/// <summary>
		/// Refreshes the LengthUnit label, then rebuilds the length converter through the
		/// dispatcher.
		/// </summary>
		private void LengthUnitProviderOnUnitChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(LengthUnit));
			App.Current.Dispatcher.InvokeOrBegin(UpdateLengthUnitConverters);
		}

		/// <summary>
		/// Rebuilds the pressure converter from the current provider, starting from pascals.
		/// </summary>
		void UpdatePressureUnitConverters()
		{
			_pressureBaseToUnitsConverterCache = _pressureUnitProvider == null ? null : MyPod.Model.UnitProviders.UnitProvider.GetFromUnitConverter(_pressureUnitProvider, BASE_UNIT_PRESSURE);
		}

		/// <summary>
		/// Rebuilds the pressure converter through the dispatcher when the unit changes.
		/// </summary>
		void PressureUnitProviderOnUnitChanged(object sender, EventArgs e)
		{
			App.Current.Dispatcher.InvokeOrBegin(UpdatePressureUnitConverters);
		}

		/// <summary>
		/// Radial converter: angle values are converted together with the radius from GetRadius.
		/// </summary>
		private void UpdateAngleUnitConverters()
		{
			_angleBaseToUnitConverterCache = _angleUnitProvider == null ? null :
				MyPod.Model.UnitProviders.UnitProvider.GetFromRadialUnitConverter(_angleUnitProvider, BASE_UNIT_ANGLE);
		}

		/// <summary>
		/// Refreshes the AngleUnit label, then rebuilds the angle converter through the dispatcher.
		/// </summary>
		private void AngleUnitProviderOnUnitChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(AngleUnit));
			App.Current.Dispatcher.InvokeOrBegin(UpdateAngleUnitConverters);
		}

		/// <summary>
		/// Rebuilds the energy converter from the current provider, starting from joules.
		/// </summary>
		void UpdateEnergyUnitConverters()
		{
			_energyBaseToUnitConverterCache = _energyUnitProvider == null ? null : MyPod.Model.UnitProviders.UnitProvider.GetFromUnitConverter(_energyUnitProvider, BASE_UNIT_ENERGY);
		}

		/// <summary>
		/// Refreshes the EnergyUnit label, then rebuilds the energy converter through the
		/// dispatcher.
		/// </summary>
		void EnergyUnitProviderOnUnitChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(EnergyUnit));
			App.Current.Dispatcher.InvokeOrBegin(UpdateEnergyUnitConverters);
		}

		/// <summary>
		/// Rebuilds the force converter from the current provider, starting from newtons.
		/// </summary>
		void UpdateForceUnitConverters()
		{
			_forceBaseToUnitConverterCache = _forceUnitProvider == null ? null : MyPod.Model.UnitProviders.UnitProvider.GetFromUnitConverter(_forceUnitProvider, BASE_UNIT_FORCE);
		}

		/// <summary>
		/// Rebuilds the force converter through the dispatcher when the unit changes.
		/// </summary>
		void ForceUnitProviderOnUnitChanged(object sender, EventArgs e)
		{
			App.Current.Dispatcher.InvokeOrBegin(UpdateForceUnitConverters);
		}

		/// <summary>
		/// Runs for each measurement event from the configuring device. Nothing is written unless
		/// PC saving is on, the factory CSV module setting is true, and IsManualModeMeasurement
		/// equals false. Types without a case are ignored.
		/// </summary>
		void OnMeasurementReceived(object sender, MeasurementEventArgs e)
		{
			if (SaveMeasurementToPC && CSVModuleEnabledSetting?.IsTrue == true && e.Measurement.IsManualModeMeasurement == false)
			{
				switch (e.Measurement.Type)
				{
					case EZMetrology.EZAnything.Data.MeasurementType.WindowVibration:
						WriteWindowVibrationMeasurement(e.Measurement);
						break;

					case EZMetrology.EZAnything.Data.MeasurementType.Force:
						WriteForceMeasurement(e.Measurement);
						break;

					case EZMetrology.EZAnything.Data.MeasurementType.ClosingSpeed:
						// Closing speed is skipped for the DoorClosed action. For any other
						// action, it is written only when fewer than two session measurements
						// match it on all six compared fields. Zero or one match writes a row, and
						// a second identical entry suppresses it.
						if(e.Action != EZDeviceSessionMeasurementReceivedEvent.DoorClosed)
						{
							// Don't log the closed speed if it's same as the open speed
							if(Device.CurSessionMeasurements.Where(measurement => 
									measurement.RawValue == e.Measurement.RawValue &&
									measurement.RawHighestUnclosedValue == e.Measurement.RawHighestUnclosedValue &&
									measurement.RawLowestClosedValue == e.Measurement.RawLowestClosedValue &&
									measurement.Evaluation == e.Measurement.Evaluation &&
									measurement.Verdict == e.Measurement.Verdict &&
									measurement.Leds == e.Measurement.Leds).Count() < 2)
                            {
								WriteClosingSpeedMeasurement(e.Measurement);
							}
						}
						break;

					case EZMetrology.EZAnything.Data.MeasurementType.Angle:
						WriteDoorAngleMeasurement(e.Measurement);
						break;

					case EZMetrology.EZAnything.Data.MeasurementType.Hingetip:
						WriteHingetipMeasurement(e.Measurement);
						break;

					case EZMetrology.EZAnything.Data.MeasurementType.Friction:
						WriteFrictionMeasurement(e.Measurement);
						break;

					case EZMetrology.EZAnything.Data.MeasurementType.Pressure:
						WritePressureMeasurement(e.Measurement);
						break;
					// Closing energy is written for every action, with no duplicate check like the
					// one for closing speed.
					case EZMetrology.EZAnything.Data.MeasurementType.ClosingEnergy:
						WriteClosingEnergyMeasurement(e.Measurement);
						break;
					case EZMetrology.EZAnything.Data.MeasurementType.Push:
						WritePushMeasurement(e.Measurement);
						break;
					case EZMetrology.EZAnything.Data.MeasurementType.Spring:
						WriteSpringMeasurement(e.Measurement);
						break;
					default: break;
				}
			}
		}
	}
}
