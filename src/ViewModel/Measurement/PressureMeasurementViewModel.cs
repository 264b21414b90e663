/*
 * Presents the latest pressure measurement from the device being configured as text in the user's
 * chosen pressure unit. When the configuring device changes, the MeasurementReceived subscription
 * moves to the new device, the old measurement is cleared and the device is tracked so that
 * MeasurementEnabled reflects its type. Each pressure measurement that arrives replaces
 * PressureMeasurement, which re-notifies the six value strings, the pass flag and the LED state.
 * The unit provider is rebuilt from the pressure unit dynamic setting whenever that setting
 * changes. A unit change refreshes the cached base-to-unit converter and re-notifies the value
 * strings and the unit label through the application dispatcher.
 */
using System;
using EZMetrology;
using EZMetrology.MVVM;
using EZMetrology.Extensions;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models;
using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.UnitProviders;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Measurement
{
	using PressureUnitProviderType = IUnitProvider<PressureUnitsOfMeasurement>;
	using Measurement = EZMetrology.EZAnything.Data.Models.Measurement;

	public class PressureMeasurementViewModel : GeneralSettingsViewModelBase
	{
		/// <summary>
		/// Raw pressure values are read as being in this unit, and the cached converter maps from
		/// it into the provider's current unit.
		/// </summary>
		private const PressureUnitsOfMeasurement BASE_UNIT_PRESSURE = PressureUnitsOfMeasurement.mbar_20;
		/// <summary>
		/// Used when there is no provider, so values format with "f0"; for example, 12.6 shows as
		/// "13".
		/// </summary>
		private const Int32 DEFAULT_DECIMAL_PRESSURE = 0;
		/// <summary>
		/// Fallback localization key when no provider is set; it goes through TranslationSource
		/// like any provider key.
		/// </summary>
		private const String DEFAULT_ABBR_PRESSURE = "A_mbar_20";

		/// <summary>
		/// While this is null, PressureConvertBaseToUnit passes values through unchanged.
		/// </summary>
		private Func<Decimal, Decimal> _pressureBaseToUnitsConverterCache;
		private PressureUnitProviderType _pressureUnitProvider;
		private Measurement _pressureMeasurement;
		private EZSimpleDevice _device;

		#region Properties
		/// <summary>
		/// True only when a measurement exists and its evaluation is Pass; with no measurement this
		/// is false.
		/// </summary>
		public Boolean IsMeasurementFinished => PressureMeasurement?.Evaluation == Evaluation.Pass;

		public LedState LedColor => PressureMeasurement?.Leds ?? LedState.Unknown;

		public PressureUnitProviderType PressureUnitProvider
		{
			get => _pressureUnitProvider;
			// The callback moves the UnitChanged subscription from the old provider to the new
			// one, so a replaced provider stops triggering refreshes, and then rebuilds the
			// converter and re-notifies the dependent properties.
			private set => SetValue(ref _pressureUnitProvider, value, (vmdl, prev, curr) =>
			{
				if (prev != null) { prev.UnitChanged -= arg_UnitProvider_UnitChanged; }
				if (curr != null) { curr.UnitChanged += arg_UnitProvider_UnitChanged; }

				arg_UnitChanged();
			});
		}

		/// <summary>
		/// Read through the base Indexer on every access. The cast yields null if the entry is not
		/// a UnitEnumerationDynamicSetting, and GetPressureUnitProvider then falls back to the
		/// shared provider.
		/// </summary>
		public UnitEnumerationDynamicSetting PressureUnitSetting => Indexer[DynamicSettingInfo.Key.PressureUnitSetting, nameof(PressureUnitSetting)] as UnitEnumerationDynamicSetting;

		public Measurement PressureMeasurement
		{
			get => _pressureMeasurement;
			// The formatted values, the pass flag and the LED color all derive from this object,
			// so each one is re-notified when the object is replaced, including when it is reset
			// to null.
			private set => SetValue(ref _pressureMeasurement, value, (vmdl, prev, curr) =>
			{
				OnPropertyChanged(nameof(CurrentMaximumPressure));
				OnPropertyChanged(nameof(CurrentMinimumPressure));
				OnPropertyChanged(nameof(CurrentPressureCurveArea));
				OnPropertyChanged(nameof(NormalizedMaximumPressure));
				OnPropertyChanged(nameof(NormalizedMinimumPressure));
				OnPropertyChanged(nameof(NormalizedPressureCurveArea));
				OnPropertyChanged(nameof(IsMeasurementFinished));
				OnPropertyChanged(nameof(LedColor));
			});
		}

		public EZSimpleDevice Device
		{
			get => _device;
			// The callback re-notifies MeasurementEnabled, which depends on the device's Type.
			private set => this.SetObservableValue(ref _device, value, nameof(EZSimpleDevice.Type), (vmdl) =>
			{
				OnPropertyChanged(nameof(MeasurementEnabled));
			});
		}

		public Boolean MeasurementEnabled => Device?.Type == DeviceType.IndicatingGauge;

		public String PressureUnit
		{
			get
			{
				// The key is translated on each read, so the label follows whatever provider is
				// current when PressureUnit is re-notified.
				var value = PressureUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_PRESSURE;
				return TranslationSource.Instance[value];
			}
		}

		/// <summary>
		/// The six value getters share one pattern: return empty when the value is missing, convert
		/// it from the base unit, and format it with the provider's preferred decimal places. For
		/// example, with a converter that divides by 1000 and 3 decimal places, a raw 1500 becomes
		/// "1.500".
		/// </summary>
		public String CurrentMaximumPressure
		{
			get
			{
				// The lines below dereference PressureMeasurement directly, so this guard has to
				// treat a null measurement as missing.
				if (Measurement.IsMissing(PressureMeasurement?.CurrentMaximumPressure)) { return String.Empty; }

				var decimalPlaces = PressureUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_PRESSURE;

				var measured_value = Convert.ToDecimal(PressureMeasurement.CurrentMaximumPressure);
				var converted_value = PressureConvertBaseToUnit(measured_value);
				// The "f" format rounds to the given number of places; for example, 2 decimal
				// places give the format "f2".
				return converted_value.ToString($"f{decimalPlaces}");
			}
		}

		public String CurrentMinimumPressure
		{
			get
			{
				if (Measurement.IsMissing(PressureMeasurement?.CurrentMinimumPressure)) { return String.Empty; }

				var decimalPlaces = PressureUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_PRESSURE;

				var measured_value = Convert.ToDecimal(PressureMeasurement.CurrentMinimumPressure);
				var converted_value = PressureConvertBaseToUnit(measured_value);
				return converted_value.ToString($"f{decimalPlaces}");
			}
		}

		public String CurrentPressureCurveArea
		{
			get
			{
				if (Measurement.IsMissing(PressureMeasurement?.CurrentPressureCurveArea)) { return String.Empty; }

				var decimalPlaces = PressureUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_PRESSURE;

				var measured_value = Convert.ToDecimal(PressureMeasurement.CurrentPressureCurveArea);
				var converted_value = PressureConvertBaseToUnit(measured_value);
				return converted_value.ToString($"f{decimalPlaces}");
			}
		}

		public String NormalizedMaximumPressure
		{
			get
			{
				if (Measurement.IsMissing(PressureMeasurement?.NormalizedMaximumPressure)) { return String.Empty; }

				var decimalPlaces = PressureUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_PRESSURE;

				var measured_value = Convert.ToDecimal(PressureMeasurement.NormalizedMaximumPressure);
				var converted_value = PressureConvertBaseToUnit(measured_value);
				return converted_value.ToString($"f{decimalPlaces}");
			}
		}

		public String NormalizedMinimumPressure
		{
			get
			{
				if (Measurement.IsMissing(PressureMeasurement?.NormalizedMinimumPressure)) { return String.Empty; }

				var decimalPlaces = PressureUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_PRESSURE;

				var measured_value = Convert.ToDecimal(PressureMeasurement.NormalizedMinimumPressure);
				var converted_value = PressureConvertBaseToUnit(measured_value);
				return converted_value.ToString($"f{decimalPlaces}");
			}
		}

		public String NormalizedPressureCurveArea
		{
			get
			{
				if (Measurement.IsMissing(PressureMeasurement?.NormalizedPressureCurveArea)) { return String.Empty; }

				var decimalPlaces = PressureUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_PRESSURE;

				var measured_value = Convert.ToDecimal(PressureMeasurement.NormalizedPressureCurveArea);
				var converted_value = PressureConvertBaseToUnit(measured_value);
				return converted_value.ToString($"f{decimalPlaces}");
			}
		}
		#endregion

		/// <summary>
		/// Assigning through the property rather than the field subscribes to the provider and
		/// builds the converter immediately.
		/// </summary>
		public PressureMeasurementViewModel(Model.Actors.MyPodApp model) : base(model)
		{
			// Create a view of the actual unit setting
			PressureUnitProvider = GetPressureUnitProvider();
		}

		private PressureUnitProviderType GetPressureUnitProvider()
		{
			// Get current UnitProvider based on DynamicSetting
			PressureUnitProviderType provider = PressureUnitSetting != null ? UnitProviderShim.Create<PressureUnitsOfMeasurement>(PressureUnitSetting) : MyPod.Model.UnitProviders.PressureUnitProvider.Instance;

			return provider;
		}

		protected override void OnConfiguringDeviceChanged(Model.Actors.ConfiguringDevice previous)
		{
			base.OnConfiguringDeviceChanged(previous);

			// The handler is removed before it is added, so only the current device's measurements
			// reach this view model. Clearing PressureMeasurement stops the previous device's
			// values from staying on screen.
			if (previous?.Measurements != null) { previous.Measurements.MeasurementReceived -= Measurements_MeasurementReceived; }
			if (ConfiguringDevice?.Measurements != null) { ConfiguringDevice.Measurements.MeasurementReceived += Measurements_MeasurementReceived; }
			PressureMeasurement = null;

			Device = ConfiguringDevice?.Device;
		}

		protected override void OnIndexerSettingChanged(String callerName)
		{
			// Only the unit setting needs a new provider; every setting still gets its property
			// change notification below.
			switch (callerName)
			{
				case nameof(PressureUnitSetting):
					PressureUnitProvider = GetPressureUnitProvider();
					break;
				default:
					break;
			}

			OnPropertyChanged(callerName);
		}

		/// <summary>
		/// This view model contributes no device settings of its own.
		/// </summary>
		protected override System.Collections.Generic.IEnumerable<DeviceSetting> EnumerateAllSettings()
		{
			return System.Linq.Enumerable.Empty<DeviceSetting>();
		}

		private Decimal PressureConvertBaseToUnit(Decimal value)
		{
			// Returns the value unchanged when no converter is cached.
			return _pressureBaseToUnitsConverterCache?.Invoke(value) ?? value;
		}

		#region Callbacks
		private void arg_PressureUnitProvider_Changed(PressureMeasurementViewModel vmdl, PressureUnitProviderType prev, PressureUnitProviderType curr)
		{
			if (prev != null) { prev.UnitChanged -= arg_UnitProvider_UnitChanged; }
			if (curr != null) { curr.UnitChanged += arg_UnitProvider_UnitChanged; }

			arg_UnitChanged();
		}

		private void UpdateConverters()
		{
			// Gets a function that converts from the base unit into the provider's current unit;
			// this is null when there is no provider.
			_pressureBaseToUnitsConverterCache = _pressureUnitProvider?.GetFromUnitConverter(BASE_UNIT_PRESSURE);
		}

		private void arg_UnitChanged()
		{
			// The converter must be updated before the notifications, otherwise bindings would
			// reread the values in the old unit.
			UpdateConverters();

			OnPropertyChanged(nameof(CurrentMaximumPressure));
			OnPropertyChanged(nameof(CurrentMinimumPressure));
			OnPropertyChanged(nameof(CurrentPressureCurveArea));
			OnPropertyChanged(nameof(NormalizedMaximumPressure));
			OnPropertyChanged(nameof(NormalizedMinimumPressure));
			OnPropertyChanged(nameof(NormalizedPressureCurveArea));
			OnPropertyChanged(nameof(PressureUnit));
		}

		private void arg_UnitProvider_UnitChanged(Object sender, EventArgs e)
		{
			// The refresh goes through the application dispatcher, so the converter update and the
			// notifications are routed to the dispatcher whichever thread raised UnitChanged.
			App.Current.Dispatcher.InvokeOrBegin(() => arg_UnitChanged());
		}

		private void arg_PressureMeasurement_Changed(PressureMeasurementViewModel vmdl, Measurement prev, Measurement curr)
		{
			OnPropertyChanged(nameof(CurrentMaximumPressure));
			OnPropertyChanged(nameof(CurrentMinimumPressure));
			OnPropertyChanged(nameof(CurrentPressureCurveArea));
			OnPropertyChanged(nameof(NormalizedMaximumPressure));
			OnPropertyChanged(nameof(NormalizedMinimumPressure));
			OnPropertyChanged(nameof(NormalizedPressureCurveArea));
			OnPropertyChanged(nameof(IsMeasurementFinished));
			OnPropertyChanged(nameof(LedColor));
		}

		private void arg_Device_Changed(PressureMeasurementViewModel vmdl)
		{
			OnPropertyChanged(nameof(MeasurementEnabled));
		}
		#endregion

		private void Measurements_MeasurementReceived(Object sender, MeasurementEventArgs e)
		{
			// Only Pressure measurements are kept; other types return early and leave the current
			// measurement unchanged.
			switch (e.Measurement.Type)
			{
				case MeasurementType.Pressure:
					PressureMeasurement = e.Measurement;
					break;
				default:
					return;
			}
		}
	}

}
