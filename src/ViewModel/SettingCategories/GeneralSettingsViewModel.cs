/*
 * Exposes seven general device settings from the model's GeneralSettings collection as bindable
 * properties, each looked up by key through a DynamicSettingIndexer. The constructor subscribes to
 * the model, builds the indexer and marks the known settings as displayed. When the model later
 * replaces GeneralSettings, the handler points the existing indexer at the new collection. The
 * indexer's callback raises PropertyChanged for the named property and re-marks the displayed
 * settings, while SetTimeCommand writes the clock into CurrentTime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EZMetrology.DataTypes.DateTime;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.CommandWpf;
using MyPod.Model;
using MyPod.Model.DeviceSettings;

namespace MyPod.ViewModel.SettingCategories
{
    public class GeneralSettingsViewModel : BindableBase
    {
        /// <summary>
        /// Owned by this view model and replaced only through Indexer, which disposes the previous
        /// instance.
        /// </summary>
        private DynamicSettingIndexer _indexer;

        public DeviceConfigModel Model { get; set; }

        private DynamicSettingIndexer Indexer
        {
            get => _indexer;
            set
            {
                // Null is rejected because every setting property dereferences Indexer.
                if (null == value) throw new ArgumentNullException(nameof(value));

                if (_indexer != value)
                {
                    // The old indexer is disposed only after the field points at the new one, so
                    // the field never holds a disposed indexer; assigning the same instance skips
                    // disposal entirely.
                    DynamicSettingIndexer oldIndexer = _indexer;
                    _indexer = value;
                    oldIndexer?.Dispose();
                }
            }
        }

        /// <summary>
        /// False when the indexer resolves no LogToSDCard setting; otherwise Value must hold a
        /// boxed bool or the cast throws.
        /// </summary>
        public bool CanSaveMeasurement => LogToSDCard != null && (bool)LogToSDCard.Value;

        /// <summary>
        /// Instantiate a new GeneralSettingsViewModel object.
        /// </summary>
        public GeneralSettingsViewModel(DeviceConfigModel model)
        {
            Model = model;
            Model.PropertyChanged += Model_PropertyChanged;

            // The indexer must exist before RefreshKnownDynamicSettingIsDisplayed runs, because
            // that method reads every setting property through it.
            Indexer = InitPropertyIndexer();

            RefreshKnownDynamicSettingIsDisplayed();
        }

        /// <summary>
        /// Each property passes its own name with its key; the callback forwards a name to
        /// OnPropertyChanged, so these must stay equal to the property names for bindings to
        /// refresh.
        /// </summary>
        public DeviceSetting SpeedUnits => Indexer[DynamicSettingInfo.Key.SpeedUnits, nameof(SpeedUnits)];
        public DeviceSetting DisplacementUnits => Indexer[DynamicSettingInfo.Key.DisplacementUnits, nameof(DisplacementUnits)];
        public DeviceSetting SleepTimer => Indexer[DynamicSettingInfo.Key.SleepTimer, nameof(SleepTimer)];
        public DeviceSetting CurrentTime => Indexer[DynamicSettingInfo.Key.CurrentTime, nameof(CurrentTime)];
        public DeviceSetting UnlockCode => Indexer[DynamicSettingInfo.Key.UnlockCode, nameof(UnlockCode)];
        public DeviceSetting LogToSDCard => Indexer[DynamicSettingInfo.Key.LogToSDCard, nameof(LogToSDCard)];
        public DeviceSetting MessageMode => Indexer[DynamicSettingInfo.Key.MessageMode, nameof(MessageMode)];

        /// <summary>
        /// Each read builds a new command, which can execute only while the indexer resolves a
        /// CurrentTime setting.
        /// </summary>
        public RelayCommand SetTimeCommand => new RelayCommand(SetTime, _canSetTime);

        /// <summary>
        /// Sets the current time setting for the current device.
        /// </summary>
        private void SetTime()
        {
            // The local clock's ticks are relabelled as UTC, so DateTimeOffset applies a zero
            // offset and the seconds encode local wall-clock time; for example, 12:00 local
            // becomes the Unix seconds of 12:00 UTC.
            var newTime = new System.DateTime(System.DateTime.Now.Ticks, DateTimeKind.Utc);
            // Seconds since the Unix epoch are narrowed to int to fit UnixTime32.
            CurrentTime.Value = new UnixTime32((int)new DateTimeOffset(newTime).ToUnixTimeSeconds());
        }

        /// <summary>
        /// Iterates through all known dynamic settings and marks them as being displayed in the UI.
        /// </summary>
        private void RefreshKnownDynamicSettingIsDisplayed()
        {
            // OfType drops null entries for settings the indexer could not resolve, and also drops
            // any setting that is not a KnownDynamicSetting.
            IEnumerable<KnownDynamicSetting> knownSettings = EnumerateAllDeviceSettings().OfType<KnownDynamicSetting>();

            foreach (var knownSetting in knownSettings)
            {
                knownSetting.IsDisplayedInUI = true;
            }
        }

        /// <summary>
        /// Handles the GeneralSettings property change event in the Model property.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event args.</param>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Events from any object other than the bound model are treated as an error.
            if (sender != Model) throw new ArgumentException($@"Unexpected sender: {sender}.", nameof(sender));

            switch (e.PropertyName)
            {
                // Only a replaced GeneralSettings collection matters here; changes to other model
                // properties are ignored.
                case nameof(Model.GeneralSettings):
                    Indexer.SetCollection(Model.GeneralSettings);
                    break;
            }
        }

        private bool _canSetTime()
        {
            if (CurrentTime != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null Model yields a null collection, so the indexer then starts with nothing to look
        /// up.
        /// </summary>
        private DynamicSettingIndexer InitPropertyIndexer() =>
            new DynamicSettingIndexer(Model?.GeneralSettings,
                                      callerName =>
                                      {
                                          if (callerName == nameof(CurrentTime))
                                          {
                                              _canSetTime();
                                          }
                                          // After an indexed setting changes, bindings are
                                          // notified by name and the displayed flags are
                                          // reapplied, so settings that have newly become
                                          // resolvable are marked as well.
                                          OnPropertyChanged(callerName);
                                          RefreshKnownDynamicSettingIsDisplayed();
                                      });

        /// <summary>
        /// Iterates through all general device settings.
        /// </summary>
        private IEnumerable<DeviceSetting> EnumerateAllDeviceSettings()
        {
            // Lazy: each property is resolved through the indexer only when enumeration reaches
            // it, so the results reflect the collection current at that moment.
            yield return SpeedUnits;
            yield return DisplacementUnits;
            yield return SleepTimer;
            yield return CurrentTime;
            yield return UnlockCode;
            yield return LogToSDCard;
            yield return MessageMode;
        }
    }
}
