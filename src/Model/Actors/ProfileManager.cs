using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight;
using MyPod.Enums;
using MyPod.Extensions;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceSettings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using DynamicSetting = MyPod.Model.DeviceSettings.DynamicSetting;

namespace MyPod.Model.Actors
{
  /// <summary>
  /// Manages the setting profiles of a device.
  /// </summary>
  public class ProfileManager : CompositeActorBase, IDisposable
  {
    /// <summary>
    /// Flags so that Stable matches both Inactive and Active (1 + 4 = 5) while excluding
    /// Activating.
    /// </summary>
    [Flags]
    public enum ProfilingState
    {
      Invalid = 0,
      Inactive = 1,
      Activating = 2,
      Active = 4,
      /// <summary>
      /// Value 5; a test like (state &amp; Stable) != 0 is true for Inactive or Active but false
      /// for Activating and Invalid.
      /// </summary>
      Stable = Active + Inactive,
    }

    #region Nested Public Classes
    //============================================================================================
    private class ProfileCollection : ObservableCollection<DeviceSettingProfile>
    {
      private readonly ProfileManager _profileManager;

      public ProfileCollection(ProfileManager profileManager)
      {
        _profileManager = profileManager ?? throw new ArgumentNullException(nameof(profileManager));
      }

      protected override void ClearItems()
      {
        // Copied before clearing, because the base call empties Items and the profiles still need
        // unhooking and disposing.
        DeviceSettingProfile[] profiles = Items.ToArray();

        // Set the active profile to null because the index needed for SettingRouter is no longer valid.
        _profileManager.ActiveProfile = null;

        // Remove any handlers for dynamic setting profiles.
        foreach(DynamicSettingProfile dsProfile in profiles.OfType<DynamicSettingProfile>())
        {
          dsProfile.Deleted -= DynamicSettingProfile_Deleted;
        }

        // The observable collection must be updated on the UI thread since it used in DataBinding Context.
        Application.Current.Dispatcher.Invoke(() => base.ClearItems());

        // Dispose all device setting profiles that were stored in the collection.
        foreach (DeviceSettingProfile profile in profiles)
        {
          profile.Dispose();
        }
      }

      protected override void InsertItem(int index, DeviceSettingProfile item)
      {
        // The observable collection must be updated on the UI thread since it used in DataBinding Context.
        Application.Current.Dispatcher.Invoke(() => base.InsertItem(index, item));

        if(item is DynamicSettingProfile dsProfile)
        {
          // If this is a dynamic profile then set up to remove it from the collection when the profile is deleted.
          dsProfile.Deleted += DynamicSettingProfile_Deleted;
        }
      }

      protected override void RemoveItem(int index)
      {
        var profile = Items[index];

        // Set the active profile to null if it is getting removed from the collection.
        if (profile == _profileManager.ActiveProfile)
        {
          _profileManager.ActiveProfile = null;
        }

        if (profile is DynamicSettingProfile dsProfile)
        {
          dsProfile.Deleted -= DynamicSettingProfile_Deleted;
        }

        // The observable collection must be updated on the UI thread since it used in DataBinding Context.
        Application.Current.Dispatcher.Invoke(() => base.RemoveItem(index));

        // Dispose this item we had added if it did not get re-added
        if (!Contains(profile)) profile.Dispose();
      }

      protected override void SetItem(int index, DeviceSettingProfile item)
      {
        var profile = Items[index];

        // Set the active profile to null if it is getting removed from the collection.
        if (profile == _profileManager.ActiveProfile)
        {
          _profileManager.ActiveProfile = null;
        }

        if (profile is DynamicSettingProfile dsProfile)
        {
          dsProfile.Deleted -= DynamicSettingProfile_Deleted;
        }

        // The observable collection must be updated on the UI thread since it used in DataBinding Context.
        Application.Current.Dispatcher.Invoke(() => base.SetItem(index, item));

        if (item is DynamicSettingProfile dsItem)
        {
          // If this is a dynamic profile then set up to remove it from the collection when the profile is deleted.
          dsItem.Deleted += DynamicSettingProfile_Deleted;
        }

        // Dispose this item we had added if it did not get re-added
        if (!Contains(profile)) profile.Dispose();
      }

      private void DynamicSettingProfile_Deleted(object sender, DynamicSettingProfile.DeletedEventArgs e)
      {
        if (sender != e.Profile) throw new ArgumentException("Unexpected sender.", nameof(sender));

        switch (e.Type)
        {
          // A profile deleted only from the device stays listed while its file copy exists; a
          // file-system deletion always removes it.
          case DynamicSettingProfile.DeletedEventArgs.DeletionType.Device:
            // Only remove this profile if it is not also stored in the file system.
            if (!e.Profile.IsSavedToFileSystem)
            {
              Remove(e.Profile);
            }
            break;
          case DynamicSettingProfile.DeletedEventArgs.DeletionType.FileSystem:
            Remove(e.Profile);
            break;
        }
      }
    }

    //============================================================================================
    // Needs a class name because the default BindableMember overload cannot be using on this type.
    private class ProfileValueRouter : DeviceSetting.IValueRouter
    {
      #region Declarations

      private const string INDEX_OUTOFRANGE_MSG = "Index not in range of profile settings collection.";

      private readonly DeviceSettingProfile _activeProfile;
      private readonly INotifyCollectionChanged _activeProfileSettingsINCC;
      private readonly DeviceSetting _generalSetting;
      private readonly DeviceSetting.IValueRouter _generalRouter;

      /// <summary>Backs the <see cref="ProfileSetting"/> property.</summary>
      private DeviceSetting _profileSetting;

      private readonly BindableMember _bindable;

      #endregion

      private bool IsAddingSetting { get; set; }

      protected int ProfileIndexHint
      {
        set
        {
          if((value < -1) || (value >= _activeProfile.Settings.Count)) throw new ArgumentOutOfRangeException(nameof(value), value, INDEX_OUTOFRANGE_MSG);
          // Accepts -1 as "no known position"; any other value must index an existing profile
          // setting.
          _profileIndexHint = value;
        }
        get => _profileIndexHint;
      }
      private int _profileIndexHint;

      protected DeviceSetting ProfileSetting
      {
        set
        {
          if(_profileSetting == value) return;

          // Unsubscribe from previous profile setting
          if(_profileSetting != null)
          {
            _profileSetting.PropertyChanged -= ProfileSetting_PropertyChanged;
          }

          _profileSetting = value;

          // Subscribe to new profile setting
          if(_profileSetting != null)
          {
            _profileSetting.PropertyChanged += ProfileSetting_PropertyChanged;
          }
          _bindable.FirePropertyChanged(nameof(Value));
        }
        get => _profileSetting;
      }

      public object Value
      {
        set
        {
          // Sets the profile's copy when it still maps to an existing profile setting; otherwise
          // adds a new one to the active profile. Either way the profile is stamped and saved
          // afterwards.
          async Task asyncSet()
          {
            if (EnsureProfileSettingValid())
            {
              ProfileSetting.Value = value;
            }
            else
            {
              try
              {
                // Raised during the add so the collection-changed handler does not search for and
                // replace ProfileSetting while the add is still in flight.
                IsAddingSetting = true;
                ProfileSetting = await _activeProfile.AddSettingAsync(_generalSetting.Info, value);
                // Assumes AddSettingAsync appends, so the new setting is last; with 3 existing
                // settings the hint becomes 3.
                ProfileIndexHint = _activeProfile.Settings.Count - 1;
              }
              catch (ArgumentException)
              {
                // These exceptions are thrown when a valid DS does not already exist and are expected.
                if (EnsureProfileSettingValid()) ProfileSetting.Value = value;
              }
              finally
              {
                IsAddingSetting = false;
              }
            }

          _activeProfile.DateModified = DateTime.Now;
          _ = _activeProfile.SaveAsync();
          }

         _ = asyncSet();
        }
        // Reads the profile's value when one exists; otherwise shows the device's own value
        // through the original router.
        get => EnsureProfileSettingValid() ? ProfileSetting.Value : _generalRouter.Value;
      }

      public event PropertyChangedEventHandler PropertyChanged
      {
        add
        {
          ((BindableBase)_bindable).PropertyChanged += value;
        }
        remove
        {
          ((BindableBase)_bindable).PropertyChanged -= value;
        }
      }

      /// <exception cref="ArgumentNullException">Is <see langword="null" />.</exception>
      /// <exception cref="ArgumentException"><paramref name="generalSetting"/>.ValueRouter is <see langword="null" />.</exception>
      public ProfileValueRouter(DeviceSettingProfile activeProfile, DeviceSetting generalSetting, DeviceSetting profileSetting = null)
      {
        _activeProfile = activeProfile ?? throw new ArgumentNullException(nameof(activeProfile));
        _generalSetting = generalSetting ?? throw new ArgumentNullException(nameof(generalSetting));
        _generalRouter = generalSetting.ValueRouter ?? throw new ArgumentException("ValueRouter is null.", nameof(generalSetting));
        _bindable = new BindableMember(this);

        _activeProfileSettingsINCC = _activeProfile.Settings;
         _generalRouter.PropertyChanged += GeneralRouter_PropertyChanged;
        _activeProfileSettingsINCC.CollectionChanged += ActiveProfileSettingsINCC_CollectionChanged;

        ProfileSetting = profileSetting;
      }

      /// <exception cref="ArgumentOutOfRangeException"><paramref name="profileSettingIndex" /> does not index profileSettings.</exception>
      public ProfileValueRouter(DeviceSettingProfile activeProfile, DeviceSetting deviceSetting, int profileSettingIndex) :
        this(activeProfile, deviceSetting, (DeviceSetting)null)
      {
        // -1 means no profile setting yet; the first write will add one.
        if ((profileSettingIndex < -1) || (profileSettingIndex >= activeProfile.Settings.Count)) throw new ArgumentOutOfRangeException(nameof(profileSettingIndex), profileSettingIndex, INDEX_OUTOFRANGE_MSG);
        if (profileSettingIndex >= 0)
        {
          ProfileSetting = _activeProfile.Settings[profileSettingIndex];
        }
      }

      /// <summary>
      /// Returns true only when ProfileSetting is still in the active profile. A stale hint is
      /// repaired by searching, and a setting no longer in the profile is dropped, so the getter
      /// falls back to the general router.
      /// </summary>
      private bool EnsureProfileSettingValid()
      {
        // No profile setting to check.
        if (ProfileSetting == null) return false;

        // Check to see if the ProfileIndexHint matches the ProfileSetting.
        else if ((ProfileIndexHint >= 0) && (ProfileIndexHint < _activeProfile.Settings.Count) && (_activeProfile.Settings[ProfileIndexHint] == ProfileSetting)) return true;
        else
        {
          // Find the new index and double check the profile setting exists in the active profile.
          ProfileIndexHint = _activeProfile.Settings.IndexOf(ProfileSetting);
          if (ProfileIndexHint < 0)
          {
            ProfileSetting = null;
            return false;
          }
          else return true;
        }
      }

      private void ProfileSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
        if (ProfileSetting != sender) throw new ArgumentException("Unexpected sender.", nameof(sender));

        switch (e.PropertyName)
        {
          case nameof(DeviceSetting.Value):
            _bindable.FirePropertyChanged(nameof(Value));
            break;
        }
      }

      private void GeneralRouter_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
        if (_generalRouter != sender) throw new ArgumentException("Unexpected sender.", nameof(sender));

        // A Value change on the general router indiates a potential that the profile setting is no longer valid.
        if (EnsureProfileSettingValid()) return;

        switch (e.PropertyName)
        {
          case nameof(DeviceSetting.Value):
            _bindable.FirePropertyChanged(nameof(Value));
            break;
        }
      }

      private void ActiveProfileSettingsINCC_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
        if (_activeProfileSettingsINCC != sender) throw new ArgumentException("Unexpected sender.", nameof(sender));

        // Ignore collection changed events when we explicitly added the profile setting.
        if (IsAddingSetting) return;

        switch (e.Action)
        {
          // Every action, including Reset, is treated the same: revalidate, and if lost rebind to
          // any profile setting with the same Info.
          default:
            // A change to the collection could mean that the profile setting is no longer valid.
            if (!EnsureProfileSettingValid())
            {
              // See if we can find a matching setting.
              ProfileSetting = _activeProfile.Settings.FirstOrDefault(ds => _generalSetting.Info == ds.Info);
            }
            break;
        }
      }

      #region IDisposable implementing properly
      private bool disposedValue;

      protected virtual void Dispose(bool disposing)
      {
        if (!disposedValue)
        {
          if (disposing)
          {
            // Unhooks from the general router and profile settings, which outlive this router;
            // leaving them subscribed would keep it alive and reacting after replacement.
            _generalRouter.PropertyChanged -= GeneralRouter_PropertyChanged;
            _activeProfileSettingsINCC.CollectionChanged -= ActiveProfileSettingsINCC_CollectionChanged;
            ProfileSetting = null;
          }

          disposedValue = true;
        }
      }

      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion

    }
    //============================================================================================
    #endregion Nested Public Classes

    private readonly LicenseManager _licensing;
    private readonly EZAnything _eza;
    private readonly DeviceCommunicator _communication;
    private readonly SettingsManager _settings;

    private Feature DeviceSettingsFeature => _licensing.Features[ConfigFeatures.DeviceSettings];
    private Feature SettingProfilesFeature => _licensing.Features[ConfigFeatures.SettingProfiles];

    public EZSimpleDevice Device => _communication.Device;

    private BooleanDynamicSetting _profileLockSetting;
    private BooleanDynamicSetting ProfileLockSetting
    {
      set
      {
        if (value == _profileLockSetting) return;

        if (_profileLockSetting != null)
        {
          _profileLockSetting.PropertyChanged -= ProfileLockSetting_PropertyChanged;
        }

        _profileLockSetting = value;

        if (_profileLockSetting != null)
        {
          _profileLockSetting.PropertyChanged += ProfileLockSetting_PropertyChanged;
        }
        // Called with null arguments so AreSettingsLocked is re-raised for the new lock setting
        // even if it did not change.
        ProfileLockSetting_PropertyChanged(null, null);
      }
      get => _profileLockSetting;
    }

    /// <summary>Indicates if setting changes are currently locked by the profile locking setting.</summary>
    public bool AreSettingsLocked => ProfileLockSetting?.IsEffectivelyTrue ?? false;

    #region IsLoaded
    //============================================================================================
    /// <summary>Backs the <see cref="IsLoaded"/> property.</summary>
    private bool _isLoaded;

    /// <summary>Gets if the latching profiles manager properties have been explicitly loaded (<see langword="false" />, unloaded).</summary>
    /// <seealso cref="LoadAll"/>
    /// <seealso cref="UnloadAll"/>
    /// <remarks>
    ///   Loading will not happen automatically. This can be done by calling the <see cref="LoadAll"/> method.
    ///   <para/>
    ///   This property is data bindable.
    /// </remarks>
    /// <returns><see langword="true" /> if all parts of configure and latch detection are loaded; otherwise, <see langword="false"/>.</returns>
    public bool IsLoaded
    {
      get => _isLoaded;
      private set => SetValue(ref _isLoaded, value);
    }

    #endregion IsLoaded

    #region CurrentState
    //============================================================================================
    /// <summary>Backs the <see cref="CurrentState"/> property.</summary>
    private ProfilingState _currentState;

    public ProfilingState CurrentState
    {
      get => _currentState;
      private set => SetValue(ref _currentState, value);
    }

    //============================================================================================
    #endregion CurrentState

    #region ActiveProfile
    //============================================================================================
    /// <summary>Backs the <see cref="ActiveProfile"/> property.</summary>
    private DeviceSettingProfile _activeProfile;

    public DeviceSettingProfile ActiveProfile
    {
      get => _activeProfile;
      private set
      {
        if (_activeProfile == value) return;

        if (_activeProfile != null)
        {
          _activeProfile.PropertyChanged -= ActiveProfile_PropertyChanged;
          // Routers must be reset before the field changes, since each one holds the outgoing
          // profile.
          ResetProfileValueRouters();
        }

        _activeProfile = value;

        if (_activeProfile != null)
        {
          // Routers are installed before subscribing, and throw if any general setting has no
          // handling.
          RefreshProfileValueRouters();
          _activeProfile.PropertyChanged += ActiveProfile_PropertyChanged;
        }
        OnPropertyChanged(nameof(ActiveProfile));

        // Null arguments make the handler raise ActiveProfileIsLocked for the new profile.
        ActiveProfile_PropertyChanged(null, null);
      }
    }

    public bool ActiveProfileIsLocked => ActiveProfile?.IsLocked ?? false;

    //============================================================================================
    #endregion ActiveProfile

    #region AvailableProfiles
    //============================================================================================
    public ObservableCollection<DeviceSettingProfile> AvailableProfiles { get; }
    //============================================================================================
    #endregion AvailableProfiles

    #region LatchTableDropped
    //============================================================================================
    /// <summary>Occurs when the latch table is dropped to this device for the latch detection and should be refreshed.</summary>
    public event EventHandler<LatchTableDroppedEventArgs> LatchTableDropped;
    //============================================================================================
    #endregion LatchTableDropped

    /// <summary>
    /// Creates a profile manager, or null if the device has no setting profiles.
    /// </summary>
    public static ProfileManager Create(LicenseManager licensing, EZAnything ezAnything, DeviceCommunicator communication, SettingsManager settings)
    {
      if(licensing == null) throw new ArgumentNullException(nameof(licensing));
      if(ezAnything == null) throw new ArgumentNullException(nameof(ezAnything));
      if(communication == null) throw new ArgumentNullException(nameof(communication));
      if(settings == null) throw new ArgumentNullException(nameof(settings));

      // Devices without setting profiles get no manager, so callers must handle null.
      if(communication.Device.HasSettingProfiles)
      {
        return new ProfileManager(licensing, ezAnything, communication, settings);
      }
      else
      {
        return null;
      }
    }

    public ProfileManager(LicenseManager licensing, EZAnything ezAnything, DeviceCommunicator communication, SettingsManager settings) :
      base(communication, settings)
    {
      _licensing = licensing;
      _eza = ezAnything;
      _settings = settings;
      _communication = communication;

      AvailableProfiles = new ProfileCollection(this);
      CurrentState = ProfilingState.Inactive;

      // Add event handling on these events.
      _eza.LatchTableDropped += EZA_LatchTableDropped;
    }

    private async Task RefreshAvailableProfiles()
    {
      var availableDynamic = await DynamicSettingProfile.CreateAllForAsync(_eza, _communication);

      var availableProfiles = new List<DeviceSettingProfile>();
      availableProfiles.AddRange(availableDynamic);

      await Application.Current.Dispatcher.InvokeAsync(() =>
      {
        // Synced on the UI thread because AvailableProfiles is bound to the UI.
        AvailableProfiles.SyncWith(availableProfiles);
      });
    }

    /// <summary>Indicates if the <paramref name="deviceSetting"/> is considered part of a profile.</summary>
    /// <param name="deviceSetting">The setting to check.</param>
    /// <returns><see langword="true"/> if considered part of a profile; otherwise, <see langword="false"/>.</returns>
    public bool IsProfileSetting(DeviceSetting deviceSetting)
    {
      if (deviceSetting is DynamicSetting dynSetting)
      {
        return DynamicSettingKeys.IsDefaultedOnProfileActivation((ushort)dynSetting.UniqueKey);
      }

      return false;
    }

    /// <summary>Replaces all default behaivor <see cref="DeviceSetting.ValueRouter"/>s with profile override behavior routers..</summary>
    /// <exception cref="InvalidOperationException"><see cref="ActiveProfile"/> is not set. </exception>
    private void RefreshProfileValueRouters()
    {
      if (ActiveProfile == null) throw new InvalidOperationException($"{nameof(ActiveProfile)} is not set.");

      var settingsNeedingProfileRouter = new List<DeviceSetting>(_settings.GeneralSettings.Count);
      settingsNeedingProfileRouter.AddRange(_settings.GeneralSettings);

      // Start by handling dynamic settings if we have some to handle.
      if (settingsNeedingProfileRouter.Exists(ds => ds is DynamicSetting))
      {
        // Get all profile settings as dictionary for easy referencing.
        var availableProfileSettings = new Dictionary<DynamicSettingInfo.Key, DynamicSetting>(settingsNeedingProfileRouter.Count);
        foreach (var dynSetting in settingsNeedingProfileRouter.OfType<DynamicSetting>())
        {
          // Keyed by UniqueKey; two general settings with the same key would make Add throw.
          if (IsProfileSetting(dynSetting)) availableProfileSettings.Add(dynSetting.UniqueKey, dynSetting);
        }

        for (int i = 0; i < _activeProfile.Settings.Count; ++i)
        {
          var profileSetting = _activeProfile.Settings[i];
          if (profileSetting is DynamicSetting activeProfileSetting)
          {
            // See if we have a match.
            if (!availableProfileSettings.TryGetValue(activeProfileSetting.UniqueKey, out DynamicSetting deviceSetting)) continue;

            // We expect they're the same type - otherwise, invalid configuration.
            if (deviceSetting.DataType != activeProfileSetting.DataType) continue;

            // Replace the device setting router.
            UpdateValueRouter(deviceSetting, i);

            // We've updated this device setting - remove it from the dictionary.
            availableProfileSettings.Remove(deviceSetting.UniqueKey);
          }
        }

        // Handle the remaining settings.
        foreach (var setting in availableProfileSettings.Values)
        {
          // Without an index the router reads the device value until the first write adds a
          // profile setting.
          UpdateValueRouter(setting);
        }

        // We handled all known settings - remove them.
        settingsNeedingProfileRouter.RemoveAll(ds => ds is DynamicSetting);
      }

      // Any pair other general settings to setup with the profiles?  Otherwise, we've forgotton something.
      if (settingsNeedingProfileRouter.Count > 0) throw new NotImplementedException($"Handling for {settingsNeedingProfileRouter[0].GetType()} not implemeneted yet.");
    }

    /// <summary>Sets all device settings ValueRouters back to their default behavior.</summary>
    private void ResetProfileValueRouters()
    {
      foreach (var deviceSetting in _settings.GeneralSettings)
      {
        // Dispose the previous router if it wasn't the original one.
        using (deviceSetting.IsOriginalRouter ? null : deviceSetting.ValueRouter)
        {
          // Reset to original behavior.
          deviceSetting.ResetValueRouter();
        }
      }
    }

    /// <summary>Loads the available settings profiles from the device.</summary>
    /// <returns>An enumerable collection of profiles.</returns>
    public Task LoadAll()
    {
      return StartWriteTask(async () =>
      {
        // Loading twice throws; UnloadAll must run first.
        if(IsLoaded) throw new InvalidOperationException("Profiles already loaded.");

        BooleanDynamicSetting lockSetting = _settings.GeneralSettings.OfType<BooleanDynamicSetting>().FirstOrDefault(x => x.UniqueKey == (DynamicSettingInfo.Key)140);

        // The lock setting is excluded so it is not linked to itself.
        var profileSettingsRequiringInit = _settings.GeneralSettings.Where(IsProfileSetting).Where(b => lockSetting != b).OfType<KnownDynamicSetting>();

        foreach(var dynamicSetting in profileSettingsRequiringInit)
        {
          dynamicSetting.ProfileLockLinkedSetting = lockSetting;
        }

        ProfileLockSetting = lockSetting;

        // Start by loading any known existing profiles.
        await RefreshAvailableProfiles();

        // See if we can activate a known profile.
        foreach (var profile in AvailableProfiles.OfType<DynamicSettingProfile>())
        {
          // No validating profile information; this is expected for device profiles.
          if (profile.OnDevice == null) continue;

          // Try to activate the profile as cached on the device if it is not different from what is loaded in eza.
          if ((Device.ActiveProfile?.UniqueID == profile.OnDevice.UniqueID) && !profile.HasConflict)
          {
            await ActivateProfile(profile);
            break;
          }
        }

        IsLoaded = true;
      });
    }

    /// <summary>Unloads the available settings profiles loaded from the device into this instance (does not <see cref="Dispose"/>).</summary>
    public Task UnloadAll()
    {
      return StartWriteTask(async () =>
      {
        IsLoaded = false;

        ProfileLockSetting = null;

        if (ActiveProfile != null)
        {
          ActiveProfile = null;
        }

        CurrentState = ProfilingState.Inactive;
        // Clear also disposes every profile and unhooks their Deleted handlers.
        await Application.Current.Dispatcher.InvokeAsync(AvailableProfiles.Clear);
      });
    }

    /// <summary>
    /// Creates and saves a new defult profile to the local profile collection.
    /// Throws an exception if the setting profiles feature is not enabled.
    /// Returns null to indicate a failure in adding the profile.
    /// </summary>
    /// <returns> Returns the newly added profile, or null on a failure </returns>
    public Task<DeviceSettingProfile> CreateNewProfile()
    {
      return StartWriteTask(async () =>
      {
        if (!SettingProfilesFeature.IsEnabled) throw new InvalidOperationException($"{SettingProfilesFeature} feature is disabled.");

        var createdProfile = await DynamicSettingProfile.CreateNewAsync(_eza, _communication);
        DeviceSettingProfile newProfile = createdProfile;

        // Go through the general settings and make sure that the profile contains any inert ones.
        foreach (var setting in _settings.GeneralSettings.Where(IsProfileSetting))
        {
          // Make sure that at least this one inert setting is in the profile; it needs to be set to the cur value.
          if(setting is KnownDynamicSetting known && known.IsInert)
          {
            await newProfile.RemoveSettingAsync(known.Info);
            await newProfile.AddSettingAsync(known.Info, known.EffectiveValue);
          }
        }

        // An unsaved profile is never added to AvailableProfiles.
        if (!await newProfile.SaveAsync())
        {
          // We were unable to save the profile.
          return null;
        }

        await Application.Current.Dispatcher.InvokeAsync(() => AvailableProfiles.Add(newProfile));

        return newProfile;
      });
    }

    /// <summary>
    /// Imports a profile from the local file system,
    /// Throws an exception if the setting profiles feature is not enabled.
    /// Returns null to indicate an error
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns> Returns the newly added profile, or null on an error </returns>
    public Task<DeviceSettingProfile> ImportProfile(string filePath)
    {
      if (string.IsNullOrWhiteSpace(filePath)) throw new ArgumentNullException(nameof(filePath));

      return StartWriteTask<DeviceSettingProfile>(async () =>
      {
        if (!SettingProfilesFeature.IsEnabled) throw new InvalidOperationException($"{SettingProfilesFeature} feature is disabled.");

        var imported = await DynamicSettingProfile.CreateFromImportAsync(_eza, _communication, filePath);
        if (imported == null) return null;

        if (!await imported.SaveAsync())
        {
          // We were unable to save the profile.
          return null;
        }

        await Application.Current.Dispatcher.InvokeAsync(() => AvailableProfiles.Add(imported));

        return imported;
      });
    }

    /// <summary>Removes all profiles from the device.</summary>
    public Task ClearDevice()
    {
      return StartWriteTask(async () =>
      {
        // Must be thread safe.
        if (ActiveProfile != null) await DeactivateProfile();

        await _communication.CommandDevice(device => device.Profiles.Clear());
      });
    }

    /// <summary>Credits and activates a profile to the device.</summary>
    /// <param name="profile">The profile to become active.</param>
    /// <returns><see langword="true" /> if the <paramref name="profile"/> is activated; otherwise, <see langword="false" />.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="profile" /> is <see langword="null" />.</exception>
    public Task<bool> ActivateProfile(DeviceSettingProfile profile)
    {
      if(profile == null) throw new ArgumentNullException(nameof(profile));

      return StartWriteTask(async () =>
      {
       if(!DeviceSettingsFeature.IsEnabled) throw new InvalidOperationException($"{DeviceSettingsFeature} feature is disabled.");
        if (!SettingProfilesFeature.IsEnabled) throw new InvalidOperationException($"{SettingProfilesFeature} feature is disabled.");

        try
        {
          // Any previously active profile is deactivated first, so at most one is ever active.
          await DeactivateProfile();

          CurrentState = ProfilingState.Activating;

          if(!await profile.ActivateAsync())
          {
            ActiveProfile = null;
            return false;
          }
          else if(!profile.IsSaved && !await profile.SaveAsync())
          {
            if(!await profile.DeactivateAsync())
            {
              Console.WriteLine($"Error: Could not deactivate \"{profile.Name}\" profile.");
            }
            ActiveProfile = null;
            return false;
          }
          else
          {
            ActiveProfile = profile;
            CurrentState = ProfilingState.Active;
            return true;
          }
        }
        finally
        {
          // Every path that does not reach Active, including exceptions, ends in
          // DeactivateProfile, which sets the state back to Inactive.
          if (CurrentState != ProfilingState.Active) await DeactivateProfile();
        }
      });
    }

    /// <summary>
    ///   Deactivates the credited setting profile.
    /// </summary>
    /// <returns>A queued task.</returns>
    public Task DeactivateProfile()
    {
      return StartWriteTask(async () =>
      {
        try
        {
          if (ActiveProfile != null)
          {
            // Routers are reset before device deactivation so no setting writes into the profile
            // meanwhile.
            ResetProfileValueRouters();

            if (!await ActiveProfile.DeactivateAsync())
            {
              Console.WriteLine($"Error: Could not deactivate \"{ActiveProfile.Name}\" profile.");
            }
            ActiveProfile = null;
          }
        }
        finally
        {
          // In finally so the state ends Inactive even when deactivation throws.
          CurrentState = ProfilingState.Inactive;
        }
      });
    }

    /// <summary>Resets the specific setting values to their defaults for the active setting profiles.</summary>
    /// <exception cref="ArgumentNullException"><paramref name="settingsToDefault"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException"><paramref name="settingsToDefault"/> contains an element that is <see langword="null" />..</exception>
    /// <exception cref="InvalidOperationException"><see cref="ActiveProfile"/> is not set or the setting cannot be set to default.</exception>
    public Task ResetToDefault(IEnumerable<DeviceSetting> settingsToDefault)
    {
      if (settingsToDefault == null) throw new ArgumentNullException(nameof(settingsToDefault));
      return StartWriteTask(async () =>
      {
        if (!DeviceSettingsFeature.IsEnabled) throw new InvalidOperationException($"{DeviceSettingsFeature} feature is disabled.");
        if (!SettingProfilesFeature.IsEnabled) throw new InvalidOperationException($"{SettingProfilesFeature} feature is disabled.");

        if (ActiveProfile == null) throw new InvalidOperationException("No activated profile to reset to default values.");

        await ActiveProfile.ResetToDefaultAsync(settingsToDefault);
      });
    }

    /// <summary>Updates the <see cref="ActiveProfile"/> with the latch detection status and settings provided.</summary>
    /// <param name="status">The latch image latch detect status.</param>
    /// <param name="settings">The latch image latch detect settings.</param>
    /// <returns>A task that represents the write asynchronous operation.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="status"/> is <see langword="null"/>.</exception>
    /// <exception cref="InvalidOperationException"><see cref="ActiveProfile"/> is not set.</exception>
    /// <exception cref="ArgumentException"><paramref name="status"/> is not ff the same device as <see cref="ActiveProfile"/>
    /// <para>-or-</para>
    /// <paramref name="settings"/>.<see cref="LatchDetectSettings.SourceMeasurements"/> has more than 744</exception>
    public Task ApplyLatchSettings(LatchDetectStatus status, LatchDetectSettings settings)
    {
      if(status == null) throw new ArgumentNullException(nameof(status));
      if(Device != status.Device) throw new ArgumentException($"{nameof(status)} is not of {nameof(Device)}.");

      // A null list is allowed; only more than 744 entries is rejected. Reading settings here
      // throws if settings itself is null.
      if(settings.SourceMeasurements?.Count > 744) throw new ArgumentException($"Must not have more than {744} source measurements.", nameof(settings));

      return StartWriteTask(async () =>
      {
        if (!DeviceSettingsFeature.IsEnabled) throw new InvalidOperationException($"{DeviceSettingsFeature} feature is disabled.");
        if(ActiveProfile == null) throw new InvalidOperationException($"No active profile to apply settings to.");

        await ActiveProfile.ApplyLatchSettingsAsync(status, settings);
        // Applying latch settings can add or change profile settings, so routers are rebuilt to
        // pick them up.
        RefreshProfileValueRouters();
      });
    }

    #region IDisposable

    private void EZA_LatchTableDropped(object sender, LatchTableDroppedEventArgs e)
    {
      if (_eza != sender) throw new ArgumentException("Unexpected sender.");

      // Only raising for the associated device.
      if (e.Device != Device) return;

      OnLatchTableDropped(e);
    }


    private void OnLatchTableDropped(LatchTableDroppedEventArgs eventArgs)
    {
      LatchTableDropped?.Invoke(this, eventArgs);
    }

    #region IDisposable implementing properly
    //============================================================================================
    private bool disposedValue; // To detect redundant calls

    protected override void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        if (disposing)
        {
          _eza.LatchTableDropped -= EZA_LatchTableDropped;
        }

        disposedValue = true;
      }

      // Base disposal always runs, even on repeat calls.
      base.Dispose(disposing);
    }

    //============================================================================================
    #endregion IDisposable
    #endregion IDisposable

    private void ProfileLockSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      switch (e?.PropertyName)
      {
        // A null or empty property name means all properties may have changed.
        case null:
        case "":
        case nameof(BooleanDynamicSetting.IsEffectivelyTrue):
          OnPropertyChanged(nameof(AreSettingsLocked));
          break;
      }
    }

    private void ActiveProfile_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      switch(e?.PropertyName)
      {
        case null:
        case "":
        case nameof(DeviceSettingProfile.IsLocked):
          OnPropertyChanged(nameof(ActiveProfileIsLocked));
          break;
      }
    }

    /// <summary>Replaces the profiles <see cref="DeviceSetting.ValueRouter"/> with a profile override routing.</summary>
    /// <param name="deviceSetting">The general action to replace the value routing for.</param>
    /// <param name="profileSettingIndex">The expected index on the profile setting to store modifications to; otherwise, value less than 0 to use setting value instead.</param>
    private void UpdateValueRouter(DeviceSetting deviceSetting, int profileSettingIndex = -1)
    {
      // The replaced router is disposed unless it is the original, so the old profile router stops
      // listening to collections. The setting is put back on its original router first, because
      // the new router takes the current one as its fallback.
      using(deviceSetting.IsOriginalRouter ? null : deviceSetting.ValueRouter)
      {
        deviceSetting.ResetValueRouter();
        deviceSetting.ValueRouter = new ProfileValueRouter(_activeProfile, deviceSetting, profileSettingIndex);
      }
    }
  }
}
