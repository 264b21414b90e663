/*
 * Exposes five connectivity settings from the model's general settings collection as bindable
 * properties, and offers no commands. Property reads go through a DynamicSettingIndexer over
 * Model.GeneralSettings. A replaced collection is handed to that same indexer, whose callback
 * raises the named property change and marks known settings as displayed again. Model must be set
 * before the indexer is created.
 */
using MyPod.Model;
using MyPod.Model.DeviceSettings;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MyPod.ViewModel.SettingCategories
{
  public class ConnectivitySettingsViewModel : BindableBase
  {
    public ConnectivitySettingsViewModel(DeviceConfigModel model)
    {
      Model = model;
      // Dereferences Model, so a null model throws here; the subscription is not removed anywhere
      // in this class.
      Model.PropertyChanged += Model_PropertyChanged;

      // must be called after Model has been set
      Indexer = InitPropertyIndexer();

      RefreshKnownDynamicSettingIsDisplayed();
    }

    public DeviceConfigModel Model { get; set; }

    private DynamicSettingIndexer _indexer;
    /// <summary>
    /// Assigned once, in the constructor; it rejects null and disposes a replaced indexer only
    /// after the field points at the new one.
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

    public DeviceSetting BluetoothEnabled => Indexer[DynamicSettingInfo.Key.BluetoothEnabled,               DynamicSetting.StaticCommandString(() => BluetoothEnabled)];

    /// <summary>
    /// Each get reads through the indexer by key, so the returned setting follows whatever
    /// collection the indexer currently holds.
    /// </summary>
    public DeviceSetting WifiEnabled => Indexer[DynamicSettingInfo.Key.WifiEnabled,                        DynamicSetting.StaticCommandString(() => WifiEnabled)];

    public DeviceSetting WifiAPMode => Indexer[DynamicSettingInfo.Key.WifiAPMode,                          DynamicSetting.StaticCommandString(() => WifiAPMode)];

    public DeviceSetting WifiAPSSID => Indexer[DynamicSettingInfo.Key.WifiAPSSID,                          DynamicSetting.StaticCommandString(() => WifiAPSSID)];

    public DeviceSetting WifiAPPass => Indexer[DynamicSettingInfo.Key.WifiAPPass,                          DynamicSetting.StaticCommandString(() => WifiAPPass)];

    /// <summary>
    /// Private here and used only by the display refresh, since this view model has no reset
    /// command.
    /// </summary>
    private IEnumerable<DeviceSetting> EnumerateAllDeviceSettings()
    {
      // order does not matter.

      yield return BluetoothEnabled;
      yield return WifiEnabled;
      yield return WifiAPMode;
      yield return WifiAPSSID;
      yield return WifiAPPass;
    }

    private void RefreshKnownDynamicSettingIsDisplayed()
    {
      // Only KnownDynamicSetting instances are flagged; OfType skips other types and nulls.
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
      // Events from anything but the current Model throw ArgumentException.
      if(sender != Model)
        throw new ArgumentException($"Unexpected sender: {sender}.", nameof(sender));

      switch (e.PropertyName)
      {
        case nameof(DeviceConfigModel.GeneralSettings):
          // Re-points the existing indexer at the new collection; other property names are
          // ignored.
          Indexer.SetCollection(Model.GeneralSettings);
          break;
      }
    }

    private DynamicSettingIndexer InitPropertyIndexer()
    {
      var uiNotifier = new DynamicSettingIndexer.IndexChangedDelegate(
        (callerName) =>
        {
          // The display flags are re-applied after each change notice, because the named property
          // may now resolve to a different setting instance.
          OnPropertyChanged(callerName);
          RefreshKnownDynamicSettingIsDisplayed();
        });

      return new DynamicSettingIndexer(Model?.GeneralSettings, uiNotifier);
    }

    #endregion PropertyChanged Subscriptions
  }
}
