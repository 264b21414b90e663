namespace MyPod.ViewModel.Measurement;

using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.Extensions;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.Command;
using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.ViewModel.Actors.Base;

using AngleUnitsOfMeasurement = EZMetrology.EZAnything.Data.AngleUnitsOfMeasurement;
using Measurement = EZMetrology.EZAnything.Data.Models.Measurement;

/// <summary>
/// View model for the door angle screen: shows the last door angle measurement from the configuring
/// device in the preferred decimals, together with its LED colour, finished flag and whether the
/// measurement is switched on.
/// </summary>
public class DoorAngleMeasurementViewModel : GeneralSettingsViewModelBase
{
    /// <summary>
    /// Kept separately from the base Indexer because the trajectory module flag is read from the
    /// factory settings. It is rebound in OnSettingsChanged so it follows the current settings
    /// manager.
    /// </summary>
    private readonly DynamicSettingIndexer _factoryIndexer;
    
    #region doorAngleModuleEnabledSetting

    /// <summary>
    /// The backing field for <see cref="DoorAngleModuleEnabledSetting"/>.
    /// </summary>
    private BooleanDynamicSetting _doorAngleModuleEnabledSetting;

    /// <summary>
    /// The <see cref="MyPod.Model.DeviceSettings.BooleanDynamicSetting"/> that controls DoorAngle's module/step enabled.
    /// </summary>
    public BooleanDynamicSetting DoorAngleModuleEnabledSetting
    {
        get => _doorAngleModuleEnabledSetting;
        // Watching IsEffectivelyTrue on the setting makes MeasurementEnabled re-evaluate whenever
        // the flag flips, not only when a different setting object is assigned.
        private set
            => this.SetObservableValue(ref _doorAngleModuleEnabledSetting,
                value,
                this,
                nameof(BooleanDynamicSetting.IsEffectivelyTrue),
                vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled)));
    }

    #endregion doorAngleModuleEnabledSetting

    #region trajectoryModuleEnabledSetting

    /// <summary>
    /// The backing field for <see cref="TrajectoryModuleEnabledSetting"/>.
    /// </summary>
    private BooleanDynamicSetting _trajectoryModuleEnabledSetting;

    /// <summary>
    /// The <see cref="BooleanDynamicSetting"/> that controls Trajectory's module/step enabled.
    /// </summary>
    public BooleanDynamicSetting TrajectoryModuleEnabledSetting
    {
        get => _trajectoryModuleEnabledSetting;
        private set
            => this.SetObservableValue(ref _trajectoryModuleEnabledSetting,
                value,
                this,
                nameof(BooleanDynamicSetting.IsEffectivelyTrue),
                vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled)));
    }

    #endregion trajectoryModuleEnabledSetting

    #region AngleUnits

    /// <summary>
    /// the base unit of an angle measurement.
    /// </summary>
    private const AngleUnitsOfMeasurement BASE_UNIT_ANGLE = AngleUnitsOfMeasurement.Degrees;

    /// <summary>
    /// default decimal of angle for fallback
    /// </summary>
    private const int DEFAULT_DECIMAL_ANGLE = 0;

    /// <summary>
    /// default abbreviation to use if none was provided for the angle.
    /// </summary>
    private const string DEFAULT_ABBR_ANGLE = "A_Degrees_20";

    /// <summary>
    /// The backing field for <see cref="AngleUnitProvider"/>.
    /// </summary>
    private IUnitProvider<AngleUnitsOfMeasurement> _angleUnitProvider;

    /// <summary>
    /// The unit provider for angle.
    /// </summary>
    public IUnitProvider<AngleUnitsOfMeasurement> AngleUnitProvider
    {
        get => _angleUnitProvider;
        // Both angle strings read their decimal places from this provider, so they are re-raised
        // whenever the provider is replaced.
        private set
            => this.SetValue(ref _angleUnitProvider,
                value,
                this,
                (vmdl, prev, curr) =>
                {
                    vmdl.OnPropertyChanged(nameof(vmdl.CurrentAngleValue));
                    vmdl.OnPropertyChanged(nameof(vmdl.FinalAngleValue));
                });
    }
    #endregion

    #region doorAngleMeasurement

    /// <summary>
    /// The backing field for <see cref="DoorAngleMeasurement"/>.
    /// </summary>
    private Measurement _doorAngleMeasurement;

    /// <summary>
    /// The door angle <see cref="Measurement"/> last received by this view model.
    /// </summary>
    public Measurement DoorAngleMeasurement
    {
        get => _doorAngleMeasurement;
        // Every display property depends on this measurement, so all four are raised together; a
        // value left out here would go stale in the view.
        private set
            => this.SetValue(ref _doorAngleMeasurement,
                value,
                this,
                (vmdl, prev, curr) =>
                {
                    this.OnPropertyChanged(nameof(CurrentAngleValue));
                    this.OnPropertyChanged(nameof(FinalAngleValue));
                    this.OnPropertyChanged(nameof(IsMeasurementFinished));
                    this.OnPropertyChanged(nameof(LedColor));
                });
    }

    #endregion doorAngleMeasurement
    
    #region doorAngleModeEnabledSetting

    /// <summary>
    /// The backing field for <see cref="DoorAngleModeEnabledSetting"/>.
    /// </summary>
    private BooleanDynamicSetting _doorAngleModeEnabledSetting;

    /// <summary>
    /// The <see cref="MyPod.Model.DeviceSettings.BooleanDynamicSetting"/> that represents door angle mode enabled.
    /// </summary>
    public BooleanDynamicSetting DoorAngleModeEnabledSetting
    {
        get => _doorAngleModeEnabledSetting;
        private set
            => this.SetObservableValue(ref _doorAngleModeEnabledSetting,
                value,
                this,
                nameof(BooleanDynamicSetting.IsEffectivelyTrue),
                vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled)));
    }

    #endregion doorAngleModeEnabledSetting

    /// <summary>
    /// Indicates whether measurements are enabled
    /// </summary>
    public bool MeasurementEnabled => (TrajectoryModuleEnabledSetting?.IsEffectivelyTrue ?? false) && (DoorAngleModeEnabledSetting?.IsEffectivelyTrue ?? false) || (DoorAngleModuleEnabledSetting?.IsEffectivelyTrue ?? false) && DoorAngleModeEnabledSetting?.IsEffectivelyTrue == true;

    /// <summary>
    /// Angle current unit
    /// </summary>
    public string AngleUnit
    {
        get
        {
            // Falls back to the degree key when no provider is set; the key is resolved through
            // the translation source rather than shown directly.
            var abbr = AngleUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_ANGLE;
            return TranslationSource.Instance[abbr];
        }
    }

    /// <summary>
    /// Indicates whether the door angle measurement is finished.
    /// </summary>
    public bool IsMeasurementFinished => DoorAngleMeasurement?.Evaluation == Evaluation.Finished;

    /// <summary>
    /// Led Color of the door angle ring.
    /// </summary>
    public LedState LedColor => DoorAngleMeasurement?.Leds ?? LedState.Undefined;

    /// <summary>
    /// Current Measured Angle
    /// </summary>
    public string CurrentAngleValue => Measurement.IsMissing(DoorAngleMeasurement?.RawValue) ? string.Empty : Convert.ToDecimal(DoorAngleMeasurement.RawValue).ToString($"f{AngleUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_ANGLE}");

    /// <summary>
    /// Final Measured Angle
    /// </summary>
    public string FinalAngleValue => Measurement.IsMissing(DoorAngleMeasurement?.HighestUnclosedValue) ? string.Empty : Convert.ToDecimal(DoorAngleMeasurement.HighestUnclosedValue).ToString($"f{AngleUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_ANGLE}");

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="model">
    /// The <see cref="MyPodApp"/> data-model that will be the target of this
    /// view-model's various commands and synchronization.
    /// </param>
    public DoorAngleMeasurementViewModel(MyPodApp model)
        : base(model)
    {
        // The callback tells this view model when a factory setting entry changes. Settings may be
        // null here; the indexer is still created so SetCollection can fill it later.
        this._factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, this.OnIndexerSettingChanged);

        // The settings are read after the factory indexer exists, because the trajectory getter
        // reads from it.
        this.DoorAngleModeEnabledSetting = GetDoorAngleModeEnabledSetting();
        this.DoorAngleModuleEnabledSetting = GetDoorAngleModuleEnabledSetting();
        this.TrajectoryModuleEnabledSetting = GetTrajectoryModuleEnabledSetting();

        // Assigned last so its change notification runs once the settings are in place.
        this.AngleUnitProvider = MyPod.Model.UnitProviders.AngleUnitProvider.Instance;
    }

    /// <summary>
    /// Gets us our setting that tells us if door angle mode is enabled.
    /// </summary>
    /// <returns>The setting that tells us if door angle mode is enabled.</returns>
    private BooleanDynamicSetting GetDoorAngleModeEnabledSetting() =>
        this.Indexer[DynamicSettingInfo.Key.DoorAngleModeEnabled] is BooleanDynamicSetting bs ? bs : null;

    /// <summary>
    /// Gets us our setting that tells us if door angle module is enabled.
    /// </summary>
    /// <returns>The setting that tells us if door angle module is enabled.</returns>
    private BooleanDynamicSetting GetDoorAngleModuleEnabledSetting() =>
        this.Indexer[DynamicSettingInfo.Key.DoorAngleModuleEnabled] is BooleanDynamicSetting bs ? bs : null;

    /// <summary>
    /// Gets us our setting that tells us if trajectory module is enabled.
    /// </summary>
    /// <returns>The setting that tells us if trajectory module is enabled.</returns>
    private BooleanDynamicSetting GetTrajectoryModuleEnabledSetting() =>
        this._factoryIndexer[DynamicSettingInfo.Key.TRAJECTORY_MODULE_ENABLED] is BooleanDynamicSetting bs ? bs : null;

    /// <inheritdoc />
    protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
    {
        base.OnConfiguringDeviceChanged(previous);

        // Manage subscription to our measurement handler.
        if (previous?.Measurements is not null)
        {
            previous.Measurements.MeasurementReceived -= this.MeasurementReceived;
        }

        if (ConfiguringDevice?.Measurements is not null)
        {
            ConfiguringDevice.Measurements.MeasurementReceived += this.MeasurementReceived;
        }
        DoorAngleMeasurement = null;
    }

    protected override void OnIndexerSettingChanged(string callerName)
    {
        // Callers are named after the getter methods, so renaming a getter breaks this match and
        // the setting would no longer be refreshed.
        switch (callerName)
        {
            case nameof(this.GetDoorAngleModeEnabledSetting):
                this.DoorAngleModeEnabledSetting = this.GetDoorAngleModeEnabledSetting();
                break;

            case nameof(this.GetDoorAngleModuleEnabledSetting):
                this.DoorAngleModuleEnabledSetting = this.GetDoorAngleModuleEnabledSetting();
                break;

            case nameof(this.GetTrajectoryModuleEnabledSetting):
                this.TrajectoryModuleEnabledSetting = this.GetTrajectoryModuleEnabledSetting();
                break;

            // Any other name is passed on as a plain property change.
            default:
                this.OnPropertyChanged(callerName);
                break;
        }
    }

    /// <inheritdoc />
    protected override void OnSettingsChanged(SettingsManager previous)
    {
        base.OnSettingsChanged(previous);

        this._factoryIndexer?.SetCollection(Settings?.FactorySettings);
    }

    /// <inheritdoc />
    protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
    {
        // Nothing on this screen is saved, so the view model adds no settings of its own.
        return Enumerable.Empty<DeviceSetting>();
    }
    
    /// <summary>
    /// Called automatically when any <see cref="Measurement"/> is received.
    /// </summary>
    /// <param name="sender">Not used.</param>
    /// <param name="e">The message(s) received.</param>
    private void MeasurementReceived(object sender, MeasurementEventArgs e)
    {
        // The device stream carries every measurement type; only door angle readings are kept and
        // the others are ignored.
        switch (e.Measurement.Type)
        {
            case MeasurementType.DoorAngle:
                this.DoorAngleMeasurement = e.Measurement;
                break;
        }
    }
}
