/*
 * Builds and manages the lists of general and factory settings for a device that has dynamic
 * settings, wiring the settings to each other after loading and resetting or applying them through
 * the device communicator. Create returns an instance only for such devices. LoadAll queries both
 * groups, adds each setting to its collection on the UI dispatcher, then links the settings that
 * depend on each other (enable and inert links, min/max limits, unit providers, radius links)
 * before raising Loaded. UnloadAll reverses this: it raises Unloading, empties the collections and
 * disposes the removed settings. Every operation runs through StartWriteTask, and the reset and
 * latch operations require the device-settings license feature.
 */
using EZMetrology;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.Utils;
using MyPod.Enums;
using MyPod.Model.DeviceSettings;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Model.UnitProviders;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using static MyPod.Enums.ConfigFeatures;

namespace MyPod.Model.Actors
{
    public class SettingsManager : CompositeActorBase
    {
        /// <summary>
        /// Handlers return a Task so that raising the event can await them through SafeInvokeAsync.
        /// </summary>
        public delegate Task LoadedCallback();
        public delegate Task UnloadingCallback();




        public EZSimpleDevice Device => _communication.Device;

        /// <summary>
        /// Becomes true only at the end of LoadAll, after every link between settings has been set.
        /// </summary>
        public bool IsLoaded => _isLoaded;


        /// <summary>
        /// A read-only view over _generalSettings, so changes made by LoadAll and UnloadAll show
        /// through it.
        /// </summary>
        public ReadOnlyObservableCollection<DeviceSetting> GeneralSettings { get; }

        public ReadOnlyObservableCollection<DeviceSetting> FactorySettings { get; }

        /// <summary>The user's desktop folder, where file dialogs open.</summary>
        public string DesktopFolderPath => Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);




        public event LoadedCallback Loaded;

        public event UnloadingCallback Unloading;




        private readonly LicenseManager _licensing;

        private readonly DeviceCommunicator _communication;


        private readonly ObservableCollection<DeviceSetting> _generalSettings;

        private readonly ObservableCollection<DeviceSetting> _factorySettings;

        private bool _isLoaded;




        /// <summary>
        /// Read from the license manager on each access, so a change in the license is seen by the
        /// next call that checks it.
        /// </summary>
        private Feature DeviceSettingsFeature => _licensing.Features[ConfigFeatures.DeviceSettings];

        private Feature FactorySettingsFeature => _licensing.Features[ConfigFeatures.FactorySettings];




        /// <summary>
        /// Returns null rather than an instance when the device reports no dynamic settings, so
        /// callers must handle a null result. A null argument throws before the device is
        /// inspected.
        /// </summary>
        public static SettingsManager Create(LicenseManager licensing, DeviceCommunicator communication)
        {
            if (licensing == null)
                throw new ArgumentNullException(nameof(licensing));

            if (communication == null)
                throw new ArgumentNullException(nameof(communication));


            if (communication.Device.HasDynamicSettings)
                return new SettingsManager(licensing, communication);

            return null;
        }




        private SettingsManager(LicenseManager licensing, DeviceCommunicator communication)
            : base(communication)
        {
            _licensing = licensing;


            _communication = communication;



            // One local is reused so that each private collection and its read-only wrapper are
            // built from the same instance.
            ObservableCollection<DeviceSetting> observables;

            _generalSettings = observables = new ObservableCollection<DeviceSetting>();


            GeneralSettings = new ReadOnlyObservableCollection<DeviceSetting>(observables);

            _factorySettings = observables = new ObservableCollection<DeviceSetting>();


            FactorySettings = new ReadOnlyObservableCollection<DeviceSetting>(observables);
        }




        /// <summary>
        /// Fills both collections and links related settings, then sets IsLoaded, which raises
        /// Loaded. Calling it while already loaded faults the returned task with
        /// InvalidOperationException. If a query throws partway, the items added so far stay in the
        /// collections and IsLoaded stays false.
        /// </summary>
        public Task LoadAll()
        {
            return StartWriteTask(async () =>
            {
                if (IsLoaded)
                    throw new InvalidOperationException("Settings already loaded.");


                var generalDynamicLookup = await _communication.QueryDevice(device => device.GeneralSettings);

                foreach (var generalDynamicSetting in generalDynamicLookup)
                {
                    var deviceSetting = DynamicSetting.Create(generalDynamicSetting, Device, EZMetrology.EZAnything.Data.Models.EZDevice.DynamicSettingGroup.General);

                    // The collection is changed on the application dispatcher, one item per call,
                    // with each call awaited before the next setting is created.
                    await Application.Current.Dispatcher.InvokeAsync(() => _generalSettings.Add(deviceSetting));
                }


                var factoryDynamicLookup = await _communication.QueryDevice(device => device.FactorySettings);

                foreach (var factoryDynamicSetting in factoryDynamicLookup)
                {
                    var deviceSetting = DynamicSetting.Create(factoryDynamicSetting, Device, EZMetrology.EZAnything.Data.Models.EZDevice.DynamicSettingGroup.Factory);

                    await Application.Current.Dispatcher.InvokeAsync(() => _factorySettings.Add(deviceSetting));
                }


                // A lazy concatenation that is re-enumerated by each loop below, general settings
                // first and then factory settings.
                var allSettings = GeneralSettings.Concat(FactorySettings);

                foreach (var knownSetting in allSettings.OfType<KnownDynamicSetting>())
                { 
                    // An enable link resolves to the first loaded known setting with the linked
                    // info, or to null when none is loaded.
                    if (knownSetting.Info.LinkedIsEnabled is { } link)
                        knownSetting.EnabledLinkedSetting = allSettings.OfType<KnownDynamicSetting>().FirstOrDefault(x => x.Info == link.GetLinkedSettingInfo());


                    if (knownSetting.Info.LinkedIsInert is LinkedIsInert linkInert)
                        knownSetting.InertLinkedSettings = linkInert.GetLinkedSettingInfos().GroupJoin(allSettings.OfType<KnownDynamicSetting>(), outer => outer, inner => inner.Info, (_, inners) => inners.FirstOrDefault()).ToArray();
                }


                foreach (var operationMode in allSettings.OfType<OperationModeSetting>())
                {
                    operationMode.DeviceType = Device.Type;
                }


                foreach (var numericDynamicSetting in allSettings.OfType<NumericDynamicSetting>())
                {
                    if (numericDynamicSetting.Info.LinkedMaxLimit.Length != 0)
                    {
                        // Unlike the inert links, unmatched links are dropped here: the result
                        // lists, in general-then-factory order, each loaded known setting whose
                        // Info matches any linked info. Links to A and B with only B loaded give
                        // [settingB].
                        numericDynamicSetting.MaxLimitSettings = allSettings.OfType<KnownDynamicSetting>()
                            .GroupJoin(numericDynamicSetting.Info.LinkedMaxLimit, setting => setting.Info, link => link.GetLinkedSettingInfo(), (setting, links) => new { setting, links })
                            .Where(b => b.links.Any()).Select(b => b.setting).ToArray();
                    }


                    if (numericDynamicSetting.Info.LinkedMinLimit.Length != 0)
                    {
                        numericDynamicSetting.MinLimitSettings = allSettings.OfType<KnownDynamicSetting>()
                            .GroupJoin(numericDynamicSetting.Info.LinkedMinLimit, setting => setting.Info, link => link.GetLinkedSettingInfo(), (setting, links) => new { setting, links })
                            .Where(b => b.links.Any()).Select(b => b.setting).ToArray();
                    }
                }


                foreach (var unitSetter in allSettings.OfType<UnitEnumerationDynamicSetting>())
                {
                    foreach (var unitListener in allSettings.OfType<UnitizedNumericDynamicSetting>())
                    {
                        // When more than one unit setter matches a listener, the last one in
                        // general-then-factory order is kept.
                        if (unitListener.Info.LinkedUnit?.GetLinkedSettingInfo() == unitSetter.Info)
                        {
                            unitListener.UnitProvider = unitSetter;
                        }
                    }
                }


                foreach (var sdttSetting in allSettings.OfType<SpeedDependenceToleranceTableSetting>())
                {
                    var unitSettersToAdd = new System.Collections.Generic.List<UnitEnumerationDynamicSetting>();
                    foreach (var unitSetter in allSettings.OfType<UnitEnumerationDynamicSetting>())
                    {
                        // The table's default-unit dictionary is keyed by the setter's
                        // enumeration; a setter is collected only if the link stored for that key
                        // points to this setter's own info.
                        if(sdttSetting.Info.DefaultUnitDictionary.TryGetValue(unitSetter.Info.Enumeration, out var values))
                        {
                            if (unitSetter.Info == values.Item2.GetLinkedSettingInfo())
                            {
                                unitSettersToAdd.Add(unitSetter);
                            }
                        }
                    }
                    sdttSetting.AddProvidersToDictionary(unitSettersToAdd);

                    // Resolves to the first loaded unitized numeric setting with the linked info,
                    // or null.
                    if (sdttSetting.Info.LinkedRadius is LinkedRadius link)
                        sdttSetting.LinkedRadiusSetting = allSettings.OfType<UnitizedNumericDynamicSetting>().FirstOrDefault(unds => unds.Info == link.GetLinkedSettingInfo());
                }


                // Runs after the unit-setter links, so only settings with no linked unit setting
                // get a fixed provider chosen from their base unit type. A setting whose base unit
                // matches none of these keeps a null provider.
                foreach (var unitListener in allSettings.OfType<UnitizedNumericDynamicSetting>().Where(x => x.UnitProvider == null))
                {
                    if (unitListener.BaseUnit is LengthUnitsOfMeasurement)
                    {
                        unitListener.UnitProvider = LengthUnitProvider.Instance;
                        continue;
                    }

                    if (unitListener.BaseUnit is AccelerationUnitsOfMeasurement)
                    {
                        unitListener.UnitProvider = AccelerationUnitProvider.Instance;
                        continue;
                    }

                    // This exact type comparison does not match types derived from
                    // AngleUnitsOfMeasurement, unlike the 'is' checks around it.
                    if (unitListener.BaseUnit.GetType() == typeof(AngleUnitsOfMeasurement))
                    {
                        unitListener.UnitProvider = AngleUnitProvider.Instance;
                        continue;
                    }

                    if (unitListener.BaseUnit is DisplacementUnitsOfMeasurement)
                    {
                        unitListener.UnitProvider = DisplacementUnitProvider.Instance;
                        continue;
                    }

                    if (unitListener.BaseUnit is TemperatureUnitsOfMeasurement)
                    {
                        unitListener.UnitProvider = TemperatureUnitProvider.Instance;
                        continue;
                    }
                }


                foreach (var radiusReceiver in allSettings.OfType<UnitizedNumericDynamicSetting>())
                {
                    if (radiusReceiver.Info.LinkedRadius is LinkedRadius link)
                        radiusReceiver.LinkedRadiusSetting = allSettings.OfType<UnitizedNumericDynamicSetting>().FirstOrDefault(unds => unds.Info == link.GetLinkedSettingInfo());
                }


                // Set last, so Loaded handlers see every setting already added and linked.
                await SetIsLoadedAsync(true);
            });
        }

        public Task UnloadAll()
        {
            return StartWriteTask(async () =>
            {
                // The flag is cleared and Unloading raised before the collections are emptied, so
                // handlers can still read the settings. If the manager was not loaded, no event is
                // raised, but the clearing below still runs.
                await SetIsLoadedAsync(false);


                // Snapshots are taken because the read-only views become empty once the
                // collections are cleared.
                var generalDisposalBin = GeneralSettings.ToArray();

                var factoryDisposalBin = FactorySettings.ToArray();


                await Application.Current.Dispatcher.InvokeAsync(_generalSettings.Clear);
                await Application.Current.Dispatcher.InvokeAsync(_factorySettings.Clear);


                // Disposal happens only after the settings are removed from the collections on the
                // dispatcher.
                foreach (var generalSetting in generalDisposalBin)
                {
                    generalSetting.Dispose();
                }

                foreach (var factorySetting in factoryDisposalBin)
                {
                    factorySetting.Dispose();
                }
            });
        }

        /// <summary>
        /// A null argument throws at once. A disabled feature instead faults the returned task,
        /// because that check runs inside the write task.
        /// </summary>
        public Task ResetToDefault(System.Collections.Generic.IEnumerable<DeviceSetting> settingsToDefault)
        {
            if (settingsToDefault == null)
                throw new ArgumentNullException(nameof(settingsToDefault));


            return StartWriteTask(async () =>
            {
                if (!DeviceSettingsFeature.IsEnabled)
                    throw new InvalidOperationException($"{DeviceSettingsFeature} feature is disabled.");


                // Intersect drops duplicates and keeps only items present in this manager's
                // general list, and OfType drops entries that are not dynamic settings.
                var generalDynamicSettingsToDefault = GeneralSettings.Intersect(settingsToDefault).OfType<DynamicSetting>();

                // The default value is looked up in the device's general settings under the
                // setting's UniqueKey.
                var generalPairs = generalDynamicSettingsToDefault.Select(ds => (deviceSetting: (DeviceSetting)ds, value: (object)Device.GeneralSettings[ds.UniqueKey].Default));


                var factoryDynamicSettingsToDefault = FactorySettings.Intersect(settingsToDefault).OfType<DynamicSetting>();

                var factoryPairs = factoryDynamicSettingsToDefault.Select(ds => (deviceSetting: (DeviceSetting)ds, value: (object)Device.FactorySettings[ds.UniqueKey].Default));


                // Factory defaults are sent only when the factory-settings feature is enabled;
                // otherwise the selected factory settings are left unchanged. The pairs are lazy
                // and are enumerated inside SetSettingsInBatch.
                await _communication.SetSettingsInBatch(FactorySettingsFeature.IsEnabled ? generalPairs.Concat(factoryPairs) : generalPairs);
            });
        }

        /// <summary>
        /// The status must belong to this manager's device.
        /// </summary>
        public Task ApplyLatchSettings(EZMetrology.EZAnything.Data.LatchDetect.LatchDetectStatus status, EZMetrology.EZAnything.Data.LatchDetect.LatchDetectSettings settings)
        {
            if (status == null)
                throw new ArgumentNullException(nameof(status));

            if (Device != status.Device)
                throw new ArgumentException("status is not of Device.");


            // A null SourceMeasurements passes this check, because the null-propagated comparison
            // is false; a count of 745 or more is rejected.
            if (settings.SourceMeasurements?.Count > 744)
                throw new ArgumentException("Must not have more than 744 source measurements.", nameof(settings));


            return StartWriteTask(async () =>
            {
                if (!DeviceSettingsFeature.IsEnabled)
                    throw new InvalidOperationException($"{DeviceSettingsFeature} feature is disabled.");


                await _communication.ApplyLatchSettings(status, settings);
            });
        }




        private Task SetIsLoadedAsync(bool value)
        {
            // Events fire only when SetValue reports a change: setting true while already loaded
            // returns a completed task and raises nothing. true raises Loaded, false raises
            // Unloading.
            return this.SetValue(ref _isLoaded, value, nameof(IsLoaded)) ? _isLoaded ? OnLoadedAsync() : OnUnloadingAsync() : Task.CompletedTask;
        }




        private Task OnLoadedAsync() => Loaded.SafeInvokeAsync(loaded => loaded());

        private Task OnUnloadingAsync() => Unloading.SafeInvokeAsync(unloading => unloading());
    }
}
