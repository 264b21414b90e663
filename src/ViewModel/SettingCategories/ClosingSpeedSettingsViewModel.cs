/*
 * Exposes a fixed set of closing-speed device settings from the model's general settings
 * collection as bindable properties, and resets them to defaults on command. Each property reads
 * through a DynamicSettingIndexer built over Model.GeneralSettings. When the model replaces that
 * collection, the existing indexer is re-pointed at it. The indexer's callback raises the matching
 * property change and marks every known setting as displayed again. The constructor must set Model
 * before creating the indexer, because the indexer is built from Model.GeneralSettings.
 */
using MyPod.Enums;
using MyPod.Extensions;
using MyPod.Model;
using MyPod.Model.DeviceSettings;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MyPod.ViewModel.SettingCategories
{
  public class ClosingSpeedSettingsViewModel : BindableBase
  {
    public ClosingSpeedSettingsViewModel(DeviceConfigModel model)
    {
      Model = model;
      // Subscribing dereferences Model, so a null model throws here before the indexer is built;
      // this subscription is not removed anywhere in this class.
      Model.PropertyChanged += Model_PropertyChanged;

      // must be called after Model has been set
      Indexer = InitPropertyIndexer();

      // Runs once here so that settings present at construction are flagged as displayed, not only
      // those seen in later indexer callbacks.
      RefreshKnownDynamicSettingIsDisplayed();
    }

    public DeviceConfigModel Model { get; set; }

    private DynamicSettingIndexer _indexer;
    /// <summary>
    /// Only assigned in the constructor. The setter rejects null, and on a real change stores the
    /// new indexer before disposing the old one, so the field never refers to a disposed instance;
    /// the first assignment has no old indexer to dispose.
    /// </summary>
    private DynamicSettingIndexer Indexer
    {
      get => _indexer;
      set
      {
        if (value == null) throw new ArgumentNullException(nameof(value));
        if (_indexer != value)
        {
          DynamicSettingIndexer disposeMe = _indexer;
          _indexer = value;
          disposeMe?.Dispose();
        }
      }
    }

    // General Settings

    public DeviceSetting DoorRadius => Indexer[DynamicSettingInfo.Key.DoorRadiusCS,                         DynamicSetting.StaticCommandString(() => DoorRadius)];

    /// <summary>
    /// Like every setting property, this reads through the indexer on each get, passing its key and
    /// a value built by DynamicSetting.StaticCommandString from the property's own expression; the
    /// result is whatever the current collection yields for that key.
    /// </summary>
    public DeviceSetting AngleForSpeed => Indexer[DynamicSettingInfo.Key.AngleForSpeed,                    DynamicSetting.StaticCommandString(() => AngleForSpeed)];

    public DeviceSetting UpperTolEnabled => Indexer[DynamicSettingInfo.Key.UpperGapToleranceEnabled,       DynamicSetting.StaticCommandString(() => UpperTolEnabled)];

    public DeviceSetting UpperWarnEnabled => Indexer[DynamicSettingInfo.Key.UpperGapWarningEnabled,        DynamicSetting.StaticCommandString(() => UpperWarnEnabled)];

    public DeviceSetting LowerTolEnabled => Indexer[DynamicSettingInfo.Key.LowerGapToleranceEnabled,       DynamicSetting.StaticCommandString(() => LowerTolEnabled)];

    public DeviceSetting LowerWarnEnabled => Indexer[DynamicSettingInfo.Key.LowerGapWarningEnabled,        DynamicSetting.StaticCommandString(() => LowerWarnEnabled)];

    public DeviceSetting GapModeEnabled => Indexer[DynamicSettingInfo.Key.GapMode,                         DynamicSetting.StaticCommandString(() => GapModeEnabled)];

    public DeviceSetting GapTolerance => Indexer[DynamicSettingInfo.Key.GapTolerance,                      DynamicSetting.StaticCommandString(() => GapTolerance)];

    public DeviceSetting UpperTolerance => Indexer[DynamicSettingInfo.Key.UpperGapTolerance,               DynamicSetting.StaticCommandString(() => UpperTolerance)];

    public DeviceSetting UpperWarning => Indexer[DynamicSettingInfo.Key.UpperGapWarning,                   DynamicSetting.StaticCommandString(() => UpperWarning)];

    public DeviceSetting LowerWarning => Indexer[DynamicSettingInfo.Key.LowerGapWarning,                   DynamicSetting.StaticCommandString(() => LowerWarning)];

    public DeviceSetting LowerTolerance => Indexer[DynamicSettingInfo.Key.LowerGapTolerance,               DynamicSetting.StaticCommandString(() => LowerTolerance)];

    public DeviceSetting SpeedModeEnabled => Indexer[DynamicSettingInfo.Key.SpeedMode,                     DynamicSetting.StaticCommandString(() => SpeedModeEnabled)];

    public DeviceSetting MaxNumReadings => Indexer[DynamicSettingInfo.Key.MaxNumReadings,                  DynamicSetting.StaticCommandString(() => MaxNumReadings)];


    // Command methods

    public RelayCommand ResetToDefaultCommand { get => new RelayCommand(ResetCSSettings, CanResetCSSettings); }

    /// <summary>
    /// Reads every setting property in turn, so each yield goes through the indexer; the sequence
    /// is lazy and is re-evaluated on each enumeration. It feeds both the display refresh and the
    /// reset.
    /// </summary>
    public IEnumerable<DeviceSetting> EnumerateAllDeviceSettings()
    {
      // order does not matter.

      yield return DoorRadius;
      yield return AngleForSpeed;
      yield return UpperTolEnabled;
      yield return UpperWarnEnabled;
      yield return LowerTolEnabled;
      yield return LowerWarnEnabled;
      yield return GapModeEnabled;
      yield return GapTolerance;
      yield return UpperTolerance;
      yield return UpperWarning;
      yield return LowerWarning;
      yield return LowerTolerance;
      yield return SpeedModeEnabled;
      yield return MaxNumReadings;
    }

    private void RefreshKnownDynamicSettingIsDisplayed()
    {
      // OfType skips settings that are not KnownDynamicSetting, including any null the indexer
      // returns, so only those get the flag.
      foreach (var KnownDynamicSetting in
        EnumerateAllDeviceSettings().OfType<KnownDynamicSetting>())
      {
        // Turn them ON always. This is for the reload case, setting it to false when you
        //   cancel, or exit the settings screen
        KnownDynamicSetting.IsDisplayedInUI = true;
      }
    }

    #region PropertyChanged Subscriptions

    private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only events from the current Model are accepted; any other sender throws.
      if(sender != Model)
        throw new ArgumentException($"Unexpected sender: {sender}.", nameof(sender));

      switch (e.PropertyName)
      {
        // A replaced GeneralSettings collection is handed to the existing indexer instead of
        // building a new one, so the same callback keeps serving the bound properties; other
        // property names are ignored.
        case nameof(DeviceConfigModel.GeneralSettings):
          Indexer.SetCollection(Model.GeneralSettings);
          break;
      }
    }

    private DynamicSettingIndexer InitPropertyIndexer()
    {
      var uiNotifier = new DynamicSettingIndexer.IndexChangedDelegate(
        (callerName) =>
        {
          // Raises the change under the name the indexer reports, then re-applies the display
          // flag, because the property now returns whatever the indexer holds for its key.
          OnPropertyChanged(callerName);
          RefreshKnownDynamicSettingIsDisplayed();
        });

      // The null-conditional lets this run with a null Model, but the constructor has already
      // dereferenced Model before calling it.
      return new DynamicSettingIndexer(Model?.GeneralSettings, uiNotifier);
    }

    #endregion PropertyChanged Subscriptions
    #region Command Handlers

    /// <summary>
    /// Can-execute check for the command; asks the model without throwing.
    /// </summary>
    public bool CanResetCSSettings()  => CanResetCSSettings(false);
    public bool CanResetCSSettings(bool shouldThrow) => Model.CanResetToDefault(shouldThrow);

    public void ResetCSSettings()
    {
      // The check runs again with shouldThrow set and its result is discarded, so any throw the
      // model makes for a disallowed reset happens before ResetToDefault runs.
      CanResetCSSettings(true);
      // Only the fourteen settings enumerated above are passed for reset.
      Model.ResetToDefault(EnumerateAllDeviceSettings());
    }

    #endregion Command Handlers
  }
}
