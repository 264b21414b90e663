/*
 * Presents four door-geometry settings from the model's general settings collection, and turns the
 * boolean vertical-hinge setting into a two-item hinge-type choice for the UI. Settings are read
 * through a DynamicSettingIndexer over Model.GeneralSettings. SelectedHingeType and
 * IsVerticalHinge.Value are kept in step both ways: choosing an item writes the bool, and a change
 * to the bool reselects the item. The bool can change on the setting itself or when the indexer
 * hands out a new IsVerticalHinge. The constructor must build the translation-key dictionary
 * first, then the hinge list, and then sync the selection.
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
  public class DoorGeometrySettingsViewModel : BindableBase
  {
    public DeviceConfigModel Model { get; private set; }

    private List<EnumerationDynamicSetting.EnumerationValue> _hingeTypeList;
    /// <summary>
    /// Holds the two items built by CreateHingeTypeList; setting it raises a change so that a bound
    /// list refreshes.
    /// </summary>
    public List<EnumerationDynamicSetting.EnumerationValue> HingeTypeList
    {
      get { return _hingeTypeList; }
      set { SetValue(ref _hingeTypeList, value); }
    }

    private EnumerationDynamicSetting.EnumerationValue _selectedHingeType;
    public EnumerationDynamicSetting.EnumerationValue SelectedHingeType
    {
      get { return _selectedHingeType; }
      set
      {
        // SetValue returns false when the same item is set again, which ends the write-back loop:
        // writing the bool raises its Value change, which calls UpdateSelectedHinge, which sets
        // this same item and stops here.
        if(SetValue(ref _selectedHingeType, value))
        {
          if (IsVerticalHinge != null)
          {
            // Compares the boxed enum value, so the vertical item stores true and the non-vertical
            // item stores false.
            IsVerticalHinge.Value = _selectedHingeType.Value.Equals(DoorHingeTypes.VerticalHinge);
          }
        }
      }
    }

    /// <summary>
    /// Maps each hinge type to its translation key; it must exist before CreateHingeTypeList
    /// indexes it.
    /// </summary>
    private Dictionary<Enum, string> localizedStringDictionary { get; set; }

    public DoorGeometrySettingsViewModel(DeviceConfigModel model)
    {
      Model = model;
      Model.PropertyChanged += Model_PropertyChanged;

      // must be called after Model has been set
      Indexer = InitPropertyIndexer();

      // Listens only for changes to this setting's Value, through WPF's weak-event
      // PropertyChangedEventManager, so the setting holds no strong reference to this view model.
      if (IsVerticalHinge != null) PropertyChangedEventManager.AddHandler(IsVerticalHinge, VerticalHinge_PropChanged, nameof(IsVerticalHinge.Value));


      localizedStringDictionary = CreateLocalizedUnitStringDictionary();

      HingeTypeList = CreateHingeTypeList();
      // Needs HingeTypeList, so it runs after the list is built; with no setting or a null Value,
      // SelectedHingeType stays null.
      UpdateSelectedHinge();

      RefreshKnownDynamicSettingIsDisplayed();
    }

    private Dictionary<Enum, string> CreateLocalizedUnitStringDictionary()
    {
      return new Dictionary<Enum, string>()
      {
        [DoorHingeTypes.VerticalHinge] = "A_VerticalHinge_255",
        [DoorHingeTypes.NonVerticalHinge] = "A_NonVerticalHinge_255",

      };
    }

    /// <summary>
    /// Labels come from TranslationSource.Instance using the dictionary's keys; a hinge type
    /// missing from the dictionary would throw KeyNotFoundException.
    /// </summary>
    private List<EnumerationDynamicSetting.EnumerationValue> CreateHingeTypeList()
    {
      return new List<EnumerationDynamicSetting.EnumerationValue>()
      {
        new EnumerationDynamicSetting.EnumerationValue(DoorHingeTypes.VerticalHinge,
          TranslationSource.Instance[localizedStringDictionary[DoorHingeTypes.VerticalHinge]]),
        new EnumerationDynamicSetting.EnumerationValue(DoorHingeTypes.NonVerticalHinge,
          TranslationSource.Instance[localizedStringDictionary[DoorHingeTypes.NonVerticalHinge]]),
      };
    }

    private void UpdateSelectedHinge()
    {
      if (IsVerticalHinge == null) return;
      if (IsVerticalHinge.Value == null) return;

      // Value is cast to bool, so it must hold a boolean here; true picks the vertical item and
      // false picks the non-vertical one.
      if ((bool)IsVerticalHinge.Value)
      {
        // A match is always found, because the list holds one item for each hinge type and each
        // item's Value is cast to DoorHingeTypes.
        SelectedHingeType = HingeTypeList.FirstOrDefault(x => (DoorHingeTypes)x.Value == DoorHingeTypes.VerticalHinge);
      }
      else
      {
        SelectedHingeType = HingeTypeList.FirstOrDefault(x => (DoorHingeTypes)x.Value == DoorHingeTypes.NonVerticalHinge);
      }
    }


    private DynamicSettingIndexer _indexer;
    /// <summary>
    /// Assigned once, in the constructor; it rejects null and disposes any replaced indexer after
    /// the swap.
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
    public DeviceSetting WindowRadiusWM => Indexer[DynamicSettingInfo.Key.WindowRadiusWM,                  DynamicSetting.StaticCommandString(() => WindowRadiusWM)];

    public DeviceSetting DoorRadiusCS => Indexer[DynamicSettingInfo.Key.DoorRadiusCS,                      DynamicSetting.StaticCommandString(() => DoorRadiusCS)];

    /// <summary>
    /// Drives the hinge selection; every use in this class checks it for null before touching it.
    /// </summary>
    public DeviceSetting IsVerticalHinge => Indexer[DynamicSettingInfo.Key.IsVerticalHinge,                DynamicSetting.StaticCommandString(() => IsVerticalHinge)];

    public DeviceSetting IsFramelessWindow => Indexer[DynamicSettingInfo.Key.IsFramelessWindow,            DynamicSetting.StaticCommandString(() => IsFramelessWindow)];

    // Command methods

    public RelayCommand ResetToDefaultCommand { get => new RelayCommand(ResetDGSettings, CanResetDGSettings); }


    /// <summary>
    /// Lazy sequence of the four settings; it serves both the display refresh and the reset.
    /// </summary>
    public IEnumerable<DeviceSetting> EnumerateAllDeviceSettings()
    {
      // order does not matter!
      yield return DoorRadiusCS;
      yield return WindowRadiusWM;
      yield return IsVerticalHinge;
      yield return IsFramelessWindow;
    }

    private void RefreshKnownDynamicSettingIsDisplayed()
    {
      // Only KnownDynamicSetting instances get the flag; OfType skips other types and nulls.
      foreach (var KnownDynamicSetting in
        EnumerateAllDeviceSettings().OfType<KnownDynamicSetting>())
      {
        // Turn them ON always. This is for the reload case, setting it to false when you
        //   cancel, or exit the settings screen
        KnownDynamicSetting.IsDisplayedInUI = true;
      }
    }

    #region PropertyChanged Subscriptions

    /// <summary>
    /// Subscribed only for the Value property of IsVerticalHinge; it re-syncs the selected item
    /// from that value.
    /// </summary>
    void VerticalHinge_PropChanged(object sender, PropertyChangedEventArgs e)
    {
      UpdateSelectedHinge();
    }


    private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (sender != Model)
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
      return new DynamicSettingIndexer(Model?.GeneralSettings, callerName =>
      {
        switch (callerName)
        {
          // these are the only dynamic settings the viewmodel really cares about in a more significant way than just
          //  passing along the raise-property-changed up through the UI
          case nameof(IsVerticalHinge):
            // IsVerticalHinge may now return a different setting, so the selection is re-read from
            // it and a Value listener is attached to it.
            UpdateSelectedHinge();

            if (IsVerticalHinge != null) PropertyChangedEventManager.AddHandler(IsVerticalHinge, VerticalHinge_PropChanged, nameof(IsVerticalHinge.Value));

            break;
        }
        // Runs for every name, after any hinge handling, so the UI is notified only once the
        // selection has been synced.
        OnPropertyChanged(callerName);
        RefreshKnownDynamicSettingIsDisplayed();
      });
    }

    #endregion PropertyChanged Subscriptions
    #region Command Handlers

    public bool CanResetDGSettings() => CanResetDGSettings(false);
    public bool CanResetDGSettings(bool shouldThrow) => Model.CanResetToDefault(shouldThrow);
    public void ResetDGSettings()
    {
      // The check runs again with shouldThrow set and its result is discarded, so a disallowed
      // reset can stop before ResetToDefault runs on the four settings.
      CanResetDGSettings(true);
      Model.ResetToDefault(EnumerateAllDeviceSettings());
    }

    #endregion Command Handlers

  }
}
