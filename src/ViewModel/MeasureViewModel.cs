/*
 * Keeps the latest window-vibration and closing-speed measurements from a DeviceConfigModel and
 * shows their values as strings, converted into the units chosen by device settings. It also
 * exposes door-selection toggles, an SD-card logging toggle, and commands to save a measurement
 * and activate a profile. Device settings are read through a DynamicSettingIndexer built over
 * Model.GeneralSettings. When the model replaces that collection, the indexer is pointed at the
 * new one, and its callback re-attaches weak Value-change handlers and raises property changes.
 * Incoming measurements are routed by type into one of two properties, and UpdateUI then refreshes
 * every formatted string. The constructor must set Model before building the indexer, and must
 * assign Indexer before any device-synchronized property is read.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Docking;
using CalvoMex.EZAnything;
using CalvoMex.EZAnything.Data;
using CalvoMex.EZAnything.Data.DynamicSettings;
using CalvoMex.EZAnything.Data.MessageBuilders;
using CalvoMex.MVVM;
using GalaSoft.MvvmLight.CommandWpf;
using MyPod.Extensions;
using MyPod.Model;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.View.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace MyPod.ViewModel
{
    /// <summary>
    /// Holds no unit logic of its own: each formatted string delegates conversion to a unit setting
    /// or to LengthUnitProvider, and only formats the result.
    /// </summary>
    public class MeasureViewModel : BindableBase
    {
        #region Private Fields

        /// <summary>
        /// Latest acceleration-type measurement, whose Radius was already overwritten from the
        /// UseRadiusACCE setting by MeasurementRecieved. While it is null, the four closing-speed
        /// strings return empty.
        /// </summary>
        private CalvoMex.EZAnything.Data.Models.Measurement
            _closingSpeedMeasurement;

        /// <summary>
        /// Latest pressure-type measurement, whose Radius was set from UseRadiusVIBE before it was
        /// stored. While it is null, the five window strings return empty.
        /// </summary>
        private CalvoMex.EZAnything.Data.Models.Measurement
            _windowVibrationMeasurement;

        #endregion Private fields

        #region Public Properties

        /// <summary>
        /// Assigning this does not refresh the derived strings; MeasurementRecieved calls UpdateUI
        /// after storing a new measurement.
        /// </summary>
        public CalvoMex.EZAnything.Data.Models.Measurement ClosingSpeedMeasurement
        {
            get { return _closingSpeedMeasurement; }
            set { SetValue(ref _closingSpeedMeasurement, value); }
        }

        public CalvoMex.EZAnything.Data.Models.Measurement WindowVibrationMeasurement
        {
            get { return _windowVibrationMeasurement; }
            set { SetValue(ref _windowVibrationMeasurement, value); }
        }

        /// <summary>
        /// Returns empty when there is no measurement or no displacement setting. Otherwise
        /// DisplayValue is treated as millimetres, converted to the setting's current unit, fixed
        /// to CurrentPreferredDecimalPlaces, and suffixed with the unit's localized name. For
        /// example, 1.5 mm with 2 places and millimetres selected gives "1.50 " plus that name. A
        /// null setting passes the explicit cast, but a setting of another type makes it throw.
        /// </summary>
        public string WindowVibrationDisplayValue
        {
            get
            {
                if (WindowVibrationMeasurement == null)
                    return "";

                // The cast yields null when the setting is absent, which the next check turns into
                // an empty string.
                var unit = (UnitEnumerationDynamicSetting)DisplacementUnitSetting;
                if (unit == null)
                    return "";

                int dp = unit.CurrentPreferredDecimalPlaces;
                return unit
                    .ConvertToUnit(
                        Convert.ToDecimal(WindowVibrationMeasurement.DisplayValue),
                        DisplacementUnitsOfMeasurement.MilliMeter,
                        unit.CurrentUnit
                    )
                    .ToString(
                        "f" + dp
                    ) + " " + unit.SelectedEnum.LocalizedName;
            }
        }

        /// <summary>
        /// Follows the same steps as WindowVibrationDisplayValue, reading WindowDisplacement from
        /// the window measurement as millimetres.
        /// </summary>
        public string WindowVibrationDisplacement
        {
            get
            {
                if (WindowVibrationMeasurement == null)
                    return "";

                var unit = (UnitEnumerationDynamicSetting)DisplacementUnitSetting;
                if (unit == null)
                    return "";

                int dp = unit.CurrentPreferredDecimalPlaces;
                return unit
                    .ConvertToUnit(
                        Convert.ToDecimal(WindowVibrationMeasurement.WindowDisplacement),
                        DisplacementUnitsOfMeasurement.MilliMeter,
                        unit.CurrentUnit
                    )
                    .ToString(
                        "f" + dp
                    ) + " " + unit.SelectedEnum.LocalizedName;
            }
        }

        /// <summary>
        /// Reads DoorOpeningSpeed from the window-vibration measurement, not the closing one, so it
        /// is empty until a pressure measurement arrives. The value is converted from millimetres
        /// per second through the speed unit setting.
        /// </summary>
        public string DoorOpeningSpeedValue
        {
            get
            {
                if (WindowVibrationMeasurement == null)
                    return "";

                var unit = (UnitEnumerationDynamicSetting)SpeedUnitSetting;
                if (unit == null)
                    return "";

                int dp = unit.CurrentPreferredDecimalPlaces;
                return unit
                    .ConvertToUnit(
                        Convert.ToDecimal(WindowVibrationMeasurement.DoorOpeningSpeed),
                        SpeedUnitsOfMeasurement.MilliMetersPerSecond,
                        unit.CurrentUnit
                    )
                    .ToString(
                        "f" + dp
                    ) + " " + unit.SelectedEnum.LocalizedName;
            }
        }

        /// <summary>
        /// Same conversion as the other displacement strings, applied to the measurement's Nominal
        /// value.
        /// </summary>
        public string WindowNominalValue
        {
            get
            {
                if (WindowVibrationMeasurement == null)
                    return "";

                var unit = (UnitEnumerationDynamicSetting)DisplacementUnitSetting;
                if (unit == null)
                    return "";

                int dp = unit.CurrentPreferredDecimalPlaces;
                return unit
                    .ConvertToUnit(
                        Convert.ToDecimal(WindowVibrationMeasurement.Nominal),
                        DisplacementUnitsOfMeasurement.MilliMeter,
                        unit.CurrentUnit
                    )
                    .ToString(
                        "f" + dp
                    ) + " " + unit.SelectedEnum.LocalizedName;
            }
        }

        /// <summary>
        /// Uses the LengthUnitProvider for unit and decimal places, instead of a device setting, so
        /// it has no unit null check. Only the measurement null check can make it return empty.
        /// </summary>
        public string WindowRadiusValue
        {
            get
            {
                if (WindowVibrationMeasurement == null)
                    return "";

                var unit = LengthUnit;
                int dp = unit.CurrentPreferredDecimalPlaces;
                decimal a;
                // A radius of 0 falls back to the UseRadiusVIBE setting, in millimetres like the
                // measured radius. It must hold a boxed float or the unboxing cast throws.
                if (WindowVibrationMeasurement.WindowRadius == 0)
                {
                    a = Convert.ToDecimal((float)Indexer[
                        DynamicSettingInfo.Key.UseRadiusVIBE, "WindowRadiusValue"
                    ].Value);
                }
                else
                {
                    a = Convert.ToDecimal(WindowVibrationMeasurement.WindowRadius.Value);
                }
                // Worked example: a radius of 0 with the setting holding 250f gives 250 mm. With
                // millimetres current and 1 decimal place, the result is "250.0 " plus the unit
                // name.
                a = LengthUnit
                    .ConvertToUnit(
                        a,
                        LengthUnitsOfMeasurement.MilliMeter,
                        LengthUnit.CurrentUnit
                    );

                return (a)
                    .ToString("f" + dp)
                    + " " + LengthUnit.SelectedEnum.LocalizedName;
            }
        }

        /// <summary>
        /// Converts RawAverageValue from the per-second-squared millimetre unit through the speed
        /// unit setting. Empty when there is no closing measurement or no speed setting.
        /// </summary>
        public string ClosingRawAverageValue
        {
            get
            {
                if (ClosingSpeedMeasurement == null)
                    return "";

                var unit = (UnitEnumerationDynamicSetting)SpeedUnitSetting;
                if (unit == null)
                    return "";

                int dp = unit.CurrentPreferredDecimalPlaces;
                return unit
                    .ConvertToUnit(
                        Convert.ToDecimal(ClosingSpeedMeasurement.RawAverageValue),
                        SpeedUnitsOfMeasurement.MilimetersPerSecondSquared,
                        unit.CurrentUnit
                    )
                    .ToString(
                        "f" + dp
                    ) + " " + unit.SelectedEnum.LocalizedName;
            }
        }

        /// <summary>
        /// Same conversion as ClosingRawAverageValue, applied to RawHighestUnclosedValue.
        /// </summary>
        public string RawHighestUnclosedValue
        {
            get
            {
                if (ClosingSpeedMeasurement == null)
                    return "";

                var unit = (UnitEnumerationDynamicSetting)SpeedUnitSetting;
                if (unit == null)
                    return "";

                int dp = unit.CurrentPreferredDecimalPlaces;
                return unit
                    .ConvertToUnit(
                        Convert.ToDecimal(ClosingSpeedMeasurement.RawHighestUnclosedValue),
                        SpeedUnitsOfMeasurement.MilimetersPerSecondSquared,
                        unit.CurrentUnit
                    )
                    .ToString(
                        "f" + dp
                    ) + " " + unit.SelectedEnum.LocalizedName;
            }
        }

        /// <summary>
        /// Same conversion as ClosingRawAverageValue, applied to RawLowestClosedValue.
        /// </summary>
        public string RawLowestClosedValue
        {
            get
            {
                if (ClosingSpeedMeasurement == null)
                    return "";

                var unit = (UnitEnumerationDynamicSetting)SpeedUnitSetting;
                if (unit == null)
                    return "";

                int dp = unit.CurrentPreferredDecimalPlaces;
                return unit
                    .ConvertToUnit(
                        Convert.ToDecimal(ClosingSpeedMeasurement.RawLowestClosedValue),
                        SpeedUnitsOfMeasurement.MilimetersPerSecondSquared,
                        unit.CurrentUnit
                    )
                    .ToString(
                        "f" + dp
                    ) + " " + unit.SelectedEnum.LocalizedName;
            }
        }

        /// <summary>
        /// The decimal places come from the speed setting, but the value and unit name come from
        /// LengthUnit, so both sources must be present for a result. A missing speed setting yields
        /// empty even though it is not used for the conversion.
        /// </summary>
        public string ClosingSpeedRadius
        {
            get
            {
                if (ClosingSpeedMeasurement == null)
                    return "";

                var unit = (UnitEnumerationDynamicSetting)SpeedUnitSetting;
                if (unit == null)
                    return "";

                int dp = unit.CurrentPreferredDecimalPlaces;

                // Radius on a stored closing measurement was assigned from UseRadiusACCE in
                // MeasurementRecieved, in millimetres.
                decimal lengthValue = LengthUnit
                    .ConvertToUnit((decimal)ClosingSpeedMeasurement.Radius.Value,
                        LengthUnitsOfMeasurement.MilliMeter, LengthUnit.CurrentUnit);

                return ((lengthValue)).ToString(
                        "f" + dp
                    ) + " " + LengthUnit.SelectedEnum.LocalizedName;
            }
        }

        /// <summary>
        /// Shared provider that every length string here reads for its current unit, decimal places
        /// and label.
        /// </summary>
        public LengthUnitProvider LengthUnit { get { return LengthUnitProvider.Instance; } }

        /// <summary>
        /// The getter tests one flag of the DoorActive value, so a combined value could show
        /// several doors as on. The setter, when true, sends the VIN for this location and then
        /// replaces DoorActive with exactly this location, clearing any other door. When false, it
        /// sets None, whichever door was active.
        /// </summary>
        public bool LHFRDoorEnabled
        {
            get
            {
                if (DoorActive == null)
                {
                    return false;
                }

                // Unboxing cast: the setting's Value must hold a DoorLocation-compatible boxed
                // value, or this throws.
                var doorActive = (DoorLocation)DoorActive.Value;

                if (doorActive.HasFlag(DoorLocation.LeftFront))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (DoorActive == null)
                {
                    return;
                }

                if (!value)
                {
                    SetNoDoors();
                }
                else
                {
                    // The VIN is sent to the model before the device setting changes, so the model
                    // acts on the new door first.
                    Model.SendMYPODVin(DoorLocation.LeftFront);
                    DoorActive.Value = DoorLocation.LeftFront;
                }

                // Only this flag is raised here; the other five refresh through
                // DoorsEnabled_PropChanged when DoorActive's Value reports a change.
                OnPropertyChanged(nameof(LHFRDoorEnabled));
            }
        }

        /// <summary>
        /// Same select-one/clear-all behaviour as LHFRDoorEnabled, for DoorLocation.LeftRear.
        /// </summary>
        public bool LHRRDoorEnabled
        {
            get
            {
                if (DoorActive == null)
                {
                    return false;
                }

                var doorActive = (DoorLocation)DoorActive.Value;

                if (doorActive.HasFlag(DoorLocation.LeftRear))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (DoorActive == null)
                {
                    return;
                }

                if (!value)
                {
                    SetNoDoors();
                }
                else
                {
                    Model.SendMYPODVin(DoorLocation.LeftRear);
                    DoorActive.Value = DoorLocation.LeftRear;
                }

                OnPropertyChanged(nameof(LHRRDoorEnabled));
            }
        }

        /// <summary>
        /// Same select-one/clear-all behaviour as LHFRDoorEnabled, for DoorLocation.RightFront.
        /// </summary>
        public bool RHFRDoorEnabled
        {
            get
            {
                if (DoorActive == null)
                {
                    return false;
                }

                var doorActive = (DoorLocation)DoorActive.Value;

                if (doorActive.HasFlag(DoorLocation.RightFront))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (DoorActive == null)
                {
                    return;
                }

                if (!value)
                {
                    SetNoDoors();
                }
                else
                {
                    Model.SendMYPODVin(DoorLocation.RightFront);
                    DoorActive.Value = DoorLocation.RightFront;
                }

                OnPropertyChanged(nameof(RHFRDoorEnabled));
            }
        }

        /// <summary>
        /// Same select-one/clear-all behaviour as LHFRDoorEnabled, for DoorLocation.RightRear.
        /// </summary>
        public bool RHRRDoorEnabled
        {
            get
            {
                if (DoorActive == null)
                {
                    return false;
                }

                var doorActive = (DoorLocation)DoorActive.Value;

                if (doorActive.HasFlag(DoorLocation.RightRear))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (DoorActive == null)
                {
                    return;
                }

                if (!value)
                {
                    SetNoDoors();
                }
                else
                {
                    Model.SendMYPODVin(DoorLocation.RightRear);
                    DoorActive.Value = DoorLocation.RightRear;
                }

                OnPropertyChanged(nameof(RHRRDoorEnabled));
            }
        }

        /// <summary>
        /// Same select-one/clear-all behaviour as LHFRDoorEnabled, for DoorLocation.TrunkLift.
        /// </summary>
        public bool TrunkEnabled
        {
            get
            {
                if (DoorActive == null)
                {
                    return false;
                }

                var doorActive = (DoorLocation)DoorActive.Value;

                if (doorActive.HasFlag(DoorLocation.TrunkLift))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (DoorActive == null)
                {
                    return;
                }

                if (!value)
                {
                    SetNoDoors();
                }
                else
                {
                    Model.SendMYPODVin(DoorLocation.TrunkLift);
                    DoorActive.Value = DoorLocation.TrunkLift;
                }

                OnPropertyChanged(nameof(TrunkEnabled));
            }
        }

        /// <summary>
        /// Same select-one/clear-all behaviour as LHFRDoorEnabled, for DoorLocation.Hood.
        /// </summary>
        public bool HoodEnabled
        {
            get
            {
                if (DoorActive == null)
                {
                    return false;
                }

                var doorActive = (DoorLocation)DoorActive.Value;

                if (doorActive.HasFlag(DoorLocation.Hood))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (DoorActive == null)
                {
                    return;
                }

                if (!value)
                {
                    SetNoDoors();
                }
                else
                {
                    Model.SendMYPODVin(DoorLocation.Hood);
                    DoorActive.Value = DoorLocation.Hood;
                }

                OnPropertyChanged(nameof(HoodEnabled));
            }
        }

        /// <summary>
        /// Read-only mirror of the WindowModeEnabled setting; false when the setting is missing. It
        /// is refreshed by WindowMeasurementEnabled_PropChanged and by the indexer callback.
        /// </summary>
        public bool WMeasurementEnabled
        {
            get
            {
                if (WindowModeEnabled == null)
                {
                    return false;
                }

                // The setting must hold a boxed bool, or this unboxing cast throws.
                return (bool)WindowModeEnabled.Value;
            }
        }

        /// <summary>
        /// Read-only mirror of SpeedModeEnabled, with the same missing-setting and boxed-bool rules
        /// as WMeasurementEnabled.
        /// </summary>
        public bool CSMeasurementEnabled
        {
            get
            {
                if (SpeedModeEnabled == null)
                {
                    return false;
                }

                return (bool)SpeedModeEnabled.Value;
            }
        }

        /// <summary>
        /// Two-way mirror of the LogToSDCard setting. Its value also decides whether
        /// CanSaveMeasurement allows saving.
        /// </summary>
        public bool LogToSDCardEnabled
        {
            get
            {
                if (LogToSDCard == null)
                {
                    return false;
                }

                return (bool)LogToSDCard.Value;
            }

            set
            {
                // Writes are dropped when the setting is missing, so the toggle stays false.
                if (LogToSDCard == null)
                {
                    return;
                }

                LogToSDCard.Value = value;
                OnPropertyChanged(nameof(LogToSDCardEnabled));
            }
        }

        #endregion Public Properties

        #region Private properties

        /// <summary>
        /// Rejects null and ignores reassignment of the same instance, so the live indexer is never
        /// disposed by mistake. The old indexer is disposed only after the field already holds the
        /// new one.
        /// </summary>
        private DynamicSettingIndexer Indexer
        {
            get { return _indexer; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));

                if (_indexer != value)
                {
                    var lastValue = _indexer;
                    _indexer = value;
                    lastValue?.Dispose();
                }
            }
        }

        private DynamicSettingIndexer _indexer;

        #endregion Private properties

        #region Device-synchronized Properties

        /// <summary>
        /// Each device-synchronized property looks up its key on every read and passes its own name
        /// as the caller name. That name matches the case labels in InitPropertyIndexer's callback.
        /// A null result means the setting is absent, which every reader here checks.
        /// </summary>
        public DeviceSetting DoorActive => Indexer[
            DynamicSettingInfo.Key.DoorActive, nameof(DoorActive)
        ];

        public DeviceSetting LogToSDCard => Indexer[
            DynamicSettingInfo.Key.LogToSDCard, nameof(LogToSDCard)
        ];

        public DeviceSetting WindowModeEnabled => Indexer[
            DynamicSettingInfo.Key.WindowModeEnabled, nameof(WindowModeEnabled)
        ];

        public DeviceSetting SpeedModeEnabled => Indexer[
            DynamicSettingInfo.Key.SpeedModeEnabled, nameof(SpeedModeEnabled)
        ];

        /// <summary>
        /// Read by the four window displacement strings; its Value changes re-run UpdateUI through
        /// Unit_PropChanged.
        /// </summary>
        public DeviceSetting DisplacementUnitSetting => Indexer[
            DynamicSettingInfo.Key.DisplacementUnitSetting,
            nameof(DisplacementUnitSetting)
        ];

        /// <summary>
        /// Supplies the unit for the door speed and closing strings, and the decimal places for
        /// ClosingSpeedRadius.
        /// </summary>
        public DeviceSetting SpeedUnitSetting => Indexer[
            DynamicSettingInfo.Key.SpeedUnitSetting,
            nameof(SpeedUnitSetting)
        ];

        /// <summary>
        /// None of the strings read this setting. It is only hooked so that a change to it re-runs
        /// UpdateUI.
        /// </summary>
        public DeviceSetting SpeedAngleSetting => Indexer[
            DynamicSettingInfo.Key.SpeedAngleSetting,
            nameof(SpeedAngleSetting)
        ];

        /// <summary>
        /// Only used in GetKnownViewSettings, to keep this setting displayed in the UI.
        /// </summary>
        public DeviceSetting ManualRecordMode => Indexer[
            DynamicSettingInfo.Key.ManualRecordMode, nameof(ManualRecordMode)
        ];
        #endregion Device-synchronized Properties

        #region Public Commands
        /// <summary>
        /// Expression-bodied, so every read creates a new RelayCommand. Its can-execute uses the
        /// parameterless CanSaveMeasurement overload.
        /// </summary>
        public RelayCommand SaveMeasurementCommand =>
            new RelayCommand(SaveMeasurement, CanSaveMeasurement);
        #endregion Public Commands
        #region Bindable command methods

        /// <summary>
        /// Runs the save checks in throwing mode first, so a blocked save raises
        /// InvalidOperationException before any dialog opens; the bool result is not used. The loop
        /// then shows the file-name pop-up until the user cancels it, a valid path is saved, or the
        /// user cancels the error message.
        /// </summary>
        private void SaveMeasurement()
        {
            CanSaveMeasurement(true);
            while (SaveMeasurementPopUpWindow.Show(out var filePath))
            {
                if (SaveMeasurementHolder.FilePathValid(filePath))
                {
                    Model.SaveLastMeasurementToDeviceSD(filePath);
                    return;
                }
                else
                {
                    var dialogText = TranslationSource.Instance[
                            "A_SaveMeasurementInvalidFileName_255"
                        ];
                    var retryResult = DevExpress.Xpf.Core.DXMessageBox.Show(
                        dialogText,
                        TranslationSource.Instance[
                            "A_SaveMeasurementErrorDialogTitle_255"
                        ],
                        MessageBoxButton.OKCancel,
                        MessageBoxImage.Exclamation
                    );
                    // OK goes back to the file-name pop-up for another try; Cancel ends the save
                    // without writing anything.
                    if (retryResult != MessageBoxResult.Cancel) continue;
                    return;
                }
            }
        }
        /// <summary>
        /// Passes false, so a blocked state returns false instead of throwing. An exception raised
        /// inside the model call is still rethrown as InvalidOperationException.
        /// </summary>
        public bool CanSaveMeasurement()
        {
            return CanSaveMeasurement(false);
        }
        /// <summary>
        /// Checks run in order: first the model's device check, then whether LogToSDCard holds a
        /// bool, then whether that bool is true. The first failing check returns false, or throws
        /// when shouldThrow is true.
        /// </summary>
        public bool CanSaveMeasurement(bool shouldThrow)
        {
            // Handle save disabled based on device activity.
            try
            {
                // A fixed file name is passed, so this only checks whether the device can save.
                // The real path is validated later by SaveMeasurementHolder in SaveMeasurement.
                if (!Model.CanSaveLastMeasurementToDeviceSD(
                    "VALID_FILENAME", shouldThrow))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Every exception from the model is wrapped in InvalidOperationException with the
                // same message and the original as inner, so callers handle a single type.
                throw new InvalidOperationException(ex.Message, ex);
            }

            // Determine if measurement log setting set and available.
            bool isMeasurementLogEnabled
                = LogToSDCard?.Value is bool isEnabled
                && isEnabled;
            // With shouldThrow set, a missing or non-bool setting throws "No LogToSDCard setting
            // available to set.", and a false setting throws "LogToSDCard setting is set to
            // False.".
            string logToSDCardSettingExceptionText;

            // Return disabled if setting not available.
            if (!(LogToSDCard?.Value is bool))
            {
                logToSDCardSettingExceptionText =
                    $"No LogToSDCard setting available to set.";
                if (shouldThrow)
                {
                    throw new InvalidOperationException(
                        logToSDCardSettingExceptionText
                    );
                }
                return false;
            }
            // Return disabled if saving set to false.
            else if (!isMeasurementLogEnabled)
            {
                logToSDCardSettingExceptionText =
                    $"{nameof(LogToSDCard)} setting is set to {isMeasurementLogEnabled}.";
                if (shouldThrow)
                {
                    throw new InvalidOperationException(
                        logToSDCardSettingExceptionText
                    );
                }
                return false;
            }

            // This control should be available.
            return true;
        }
        #endregion Bindable command methods

        #region Public command self-iterators

        /// <summary>
        /// Also creates a new command on every read. Both execute and can-execute go straight to
        /// the model with the chosen profile.
        /// </summary>
        public RelayCommand<DeviceSettingProfile>
            ActivateProfileOnDevice =>
            new RelayCommand<DeviceSettingProfile>(
                dsp => Model.ActivateProfile(dsp),
                    dsp => Model.CanActivateProfile(dsp)
        );

        #endregion Public command self-iterators

        #region Constructors

        /// <summary>
        /// Subscribes strongly to the model's PropertyChanged and OnMeasurement events, then builds
        /// the indexer. The Value handlers go through PropertyChangedEventManager, which WPF holds
        /// weakly, so settings do not keep this view model alive. Only settings present now are
        /// hooked here; replacements are hooked in the indexer callback.
        /// </summary>
        public MeasureViewModel(DeviceConfigModel model)
        {
            Model = model;
            Model.PropertyChanged += Model_PropertyChanged;
            this.Model.OnMeasurement += MeasurementRecieved;

            // Must come after Model is set, because InitPropertyIndexer reads
            // Model.GeneralSettings. It must also come before the null checks below, since each of
            // those reads Indexer.
            Indexer = InitPropertyIndexer();
            if (DoorActive != null)
            {
                PropertyChangedEventManager
                    .AddHandler(DoorActive, DoorsEnabled_PropChanged,
                        nameof(DeviceSetting.Value)
                    );
            }
            if (WindowModeEnabled != null)
            {
                PropertyChangedEventManager
                    .AddHandler(WindowModeEnabled, WindowMeasurementEnabled_PropChanged,
                        nameof(DeviceSetting.Value)
                    );
            }
            if (SpeedModeEnabled != null)
            {
                PropertyChangedEventManager
                    .AddHandler(SpeedModeEnabled, CSMeasurementEnabled_PropChanged,
                        nameof(DeviceSetting.Value)
                    );
            }
            // The speed unit, speed angle and displacement unit settings all share
            // Unit_PropChanged, so a change to any of them refreshes all nine strings.
            if (SpeedUnitSetting != null)
            {
                PropertyChangedEventManager
                    .AddHandler(SpeedUnitSetting, Unit_PropChanged,
                        nameof(DeviceSetting.Value)
                    );
            }
            if (SpeedAngleSetting != null)
            {
                PropertyChangedEventManager
                    .AddHandler(SpeedAngleSetting, Unit_PropChanged,
                        nameof(DeviceSetting.Value)
                    );
            }
            if (DisplacementUnitSetting != null)
            {
                PropertyChangedEventManager
                    .AddHandler(DisplacementUnitSetting, Unit_PropChanged,
                        nameof(DeviceSetting.Value)
                    );
            }

            // Tell all known DynamicSettings that they should be displayed.
            //   (Preserves default visible Datagrid items, even after PIMC swtiches.)
            RefreshKnownDynamicSettingIsDisplayed();
        }

        #endregion Constructors

        #region Public Methods

        public DeviceConfigModel Model { get; }

        /// <summary>
        /// Raises change notifications for all nine formatted strings, but not for the measurement
        /// properties or the door and mode flags. A new formatted string needs adding here to
        /// refresh on unit changes or new measurements.
        /// </summary>
        public void UpdateUI()
        {
            OnPropertyChanged(nameof(WindowVibrationDisplayValue));
            OnPropertyChanged(nameof(WindowVibrationDisplacement));
            OnPropertyChanged(nameof(DoorOpeningSpeedValue));
            OnPropertyChanged(nameof(WindowNominalValue));
            OnPropertyChanged(nameof(WindowRadiusValue));
            OnPropertyChanged(nameof(ClosingRawAverageValue));
            OnPropertyChanged(nameof(RawHighestUnclosedValue));
            OnPropertyChanged(nameof(RawLowestClosedValue));
            OnPropertyChanged(nameof(ClosingSpeedRadius));
        }

        /// <summary>
        /// Ignores a null measurement. Pressure measurements take their radius from UseRadiusVIBE
        /// and become the window-vibration measurement. Acceleration measurements take
        /// UseRadiusACCE and become the closing-speed measurement. Any other type stores nothing
        /// but still runs UpdateUI.
        /// </summary>
        private void MeasurementRecieved(object sender, MeasurementEventArgs e)
        {
            if (e.Measurement == null)
                return;

            if (e.Measurement.Type == MeasurementType.Pressure)
            {
                // Update the measurement radius from the window radius setting.
                var radiusSetting = Indexer[
                    DynamicSettingInfo.Key.UseRadiusVIBE, nameof(MeasurementRecieved)
                ];
                // A missing radius setting drops the measurement entirely and skips UpdateUI, so
                // the previous values stay on screen.
                if (radiusSetting == null)
                {
                    // Don't recieve a measurement because there is no radius setting.
                    return;
                }

                // The radius is overwritten on the event's own measurement object, and the setting
                // must hold a boxed float. For example, 300f becomes a Radius of 300.0.
                e.Measurement.Radius = Convert.ToDouble((float)radiusSetting?.Value);
                WindowVibrationMeasurement = e.Measurement;
                
            }
            else if (e.Measurement.Type == MeasurementType.Acceleration)
            {
                // Update the measurement radius from the closing radius setting.
                var radiusSetting = Indexer[
                    DynamicSettingInfo.Key.UseRadiusACCE, nameof(MeasurementRecieved)
                ];
                if (radiusSetting == null)
                {
                    // Don't recieve a measurement because there is no radius setting.
                    return;
                }

                // Same float-to-double overwrite as the pressure branch, using the closing radius
                // setting.
                e.Measurement.Radius = Convert.ToDouble((float)radiusSetting?.Value);

                ClosingSpeedMeasurement = e.Measurement;
            }

            UpdateUI();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Assumes DoorActive is present; each door setter checks for null before calling this.
        /// </summary>
        private void SetNoDoors()
        {
            DoorActive.Value = DoorLocation.None;
        }

        /// <summary>
        /// May yield null entries for missing settings; the OfType filter in the caller removes
        /// them.
        /// </summary>
        private IEnumerable<DeviceSetting> GetKnownViewSettings()
        {
            yield return DoorActive;
            yield return ManualRecordMode;
            yield return LogToSDCard;
        }

        /// <summary>
        /// Runs at construction and again after every indexer callback, so profile or collection
        /// swaps do not hide this view's own settings.
        /// </summary>
        private void RefreshKnownDynamicSettingIsDisplayed()
        {
            // Force IsDisplayedInUI to remain displayed for the known settings of this view.
            foreach (KnownDynamicSetting kds in GetKnownViewSettings().OfType<KnownDynamicSetting>())
            {
                kds.IsDisplayedInUI = true;
            }
        }

        private void WindowMeasurementEnabled_PropChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(WMeasurementEnabled));
        }

        private void CSMeasurementEnabled_PropChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(CSMeasurementEnabled));
        }

        /// <summary>
        /// All six flags are raised because a single DoorActive value change can turn any door on
        /// or off.
        /// </summary>
        private void DoorsEnabled_PropChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(LHFRDoorEnabled));
            OnPropertyChanged(nameof(LHRRDoorEnabled));
            OnPropertyChanged(nameof(RHFRDoorEnabled));
            OnPropertyChanged(nameof(RHRRDoorEnabled));
            OnPropertyChanged(nameof(TrunkEnabled));
            OnPropertyChanged(nameof(HoodEnabled));
        }

        /// <summary>
        /// Unit and angle changes alter how every stored value is converted and formatted, so all
        /// the strings are refreshed.
        /// </summary>
        private void Unit_PropChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// The PIMC dependency injector used by the indexer.
        /// </summary>
        private DynamicSettingIndexer InitPropertyIndexer()
            => new DynamicSettingIndexer(
                // Instantiate interface for late Model handling.
                Model?.GeneralSettings,
                // Define delegate action on future Collection swaps.
                (string callerName) =>
                {
                    // Perform unique updates when selected settings are changed.
                    switch (callerName)
                    {
                        // Update UI rules for setting DoorActive.
                        case (nameof(DoorActive)):
                            // A replaced setting is a new object without handlers, so the weak
                            // Value handler is attached again before the door flags are raised.
                            if (DoorActive != null)
                            {
                                PropertyChangedEventManager
                                    .AddHandler(DoorActive, DoorsEnabled_PropChanged,
                                        nameof(DeviceSetting.Value)
                                    );
                            }
                            OnPropertyChanged(nameof(LHFRDoorEnabled));
                            OnPropertyChanged(nameof(LHRRDoorEnabled));
                            OnPropertyChanged(nameof(RHFRDoorEnabled));
                            OnPropertyChanged(nameof(RHRRDoorEnabled));
                            OnPropertyChanged(nameof(TrunkEnabled));
                            OnPropertyChanged(nameof(HoodEnabled));
                            break;

                        // Update UI rules for setting SpeedModeEnabled.
                        case (nameof(SpeedModeEnabled)):
                            // Re-hooks the new SpeedModeEnabled setting, then refreshes its
                            // mirror.
                            if (SpeedModeEnabled != null)
                            {
                                PropertyChangedEventManager
                                    .AddHandler(SpeedModeEnabled, CSMeasurementEnabled_PropChanged,
                                        nameof(DeviceSetting.Value)
                                    );
                            }
                            OnPropertyChanged(nameof(CSMeasurementEnabled));
                            break;

                        // Update UI rules for setting WindowModeEnabled.
                        case (nameof(WindowModeEnabled)):
                            // Re-hooks the new WindowModeEnabled setting, then refreshes
                            // WMeasurementEnabled.
                            if (WindowModeEnabled != null)
                            {
                                    PropertyChangedEventManager
                                        .AddHandler(WindowModeEnabled, WindowMeasurementEnabled_PropChanged,
                                            nameof(DeviceSetting.Value)
                                        );
                            }
                            OnPropertyChanged(nameof(WMeasurementEnabled));
                            break;

                        // Update UI rules for setting DisplacementUnitSetting.
                        case (nameof(DisplacementUnitSetting)):
                            if (DisplacementUnitSetting != null)
                            {
                                PropertyChangedEventManager
                                    .AddHandler(DisplacementUnitSetting, Unit_PropChanged,
                                        nameof(DeviceSetting.Value)
                                    );
                            }
                            // Every formatted string depends on a unit setting, so a new
                            // displacement setting refreshes them all.
                            UpdateUI();
                            break;

                        // Update UI rules for setting SpeedUnitSetting.
                        case (nameof(SpeedUnitSetting)):
                            if (SpeedUnitSetting != null)
                            {
                                PropertyChangedEventManager
                                    .AddHandler(SpeedUnitSetting, Unit_PropChanged,
                                        nameof(DeviceSetting.Value)
                                    );
                            }
                            // A new speed setting changes the closing and door-speed conversions,
                            // as well as ClosingSpeedRadius's decimal places.
                            UpdateUI();
                            break;

                        // Update UI rules for setting SpeedAngleSetting.
                        case (nameof(SpeedAngleSetting)):
                            if (SpeedAngleSetting != null)
                            {
                                PropertyChangedEventManager
                                    .AddHandler(SpeedAngleSetting, Unit_PropChanged,
                                        nameof(DeviceSetting.Value)
                                    );
                            }
                            // Handled like the unit settings, although no string reads the angle
                            // value directly.
                            UpdateUI();
                            break;
                    }

                    // Tell UI update to reevaluate for known setting.
                    OnPropertyChanged(callerName);

                    // Preserve known UI elements with each Profile change.
                    RefreshKnownDynamicSettingIsDisplayed();
                }
            );

        /// <summary>
        /// Accepts events only from its own model, and throws ArgumentException for any other
        /// sender.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender != Model)
                throw new ArgumentException($"Unexpected sender: {sender}.", nameof(sender));

            switch (e.PropertyName)
            {
                case (nameof(DeviceConfigModel.GeneralSettings)):
                    // The existing indexer is re-pointed at the new collection rather than
                    // replaced. This keeps its callback, and the subscriptions made through it, in
                    // place.
                    Indexer.SetCollection(Model.GeneralSettings);
                    break;
            }
        }
        #endregion Private Methods
    }
}
