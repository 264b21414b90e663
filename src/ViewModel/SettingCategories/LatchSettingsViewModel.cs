/*
 * Presents the latch-detection settings of a DeviceConfigModel. Sixteen keyed settings are exposed
 * as bindable properties through a DynamicSettingIndexer, and the same keys filter the model's
 * GeneralSettings into a ListCollectionView for list display. The model's PropertyChanged drives
 * two updates: a replaced GeneralSettings collection is pushed into the indexer and a new filtered
 * view is built, and a new ActiveLatchDetectSession is mirrored into Session.
 * ApplyLatchSettingsCommand asks the user to confirm before the model applies the settings, and
 * ResetToDefaultCommand hands every latch setting to the model's reset after a guard check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Core;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.CommandWpf;
using MyPod.Extensions;
using MyPod.Model;
using MyPod.Model.DeviceSettings;

namespace MyPod.ViewModel.SettingCategories
{
    public class LatchSettingsViewModel : BindableBase
    {
        private bool _suppressLatchStateMismatchWarning;
        private LatchDetectSession _session;
        private DynamicSettingIndexer _indexer;
        private ListCollectionView _latchSettings;

        public DeviceConfigModel Model { get; }

        public bool SuppressLatchStateMismatchWarning
        {
            get => _suppressLatchStateMismatchWarning;
            private set => SetValue(ref _suppressLatchStateMismatchWarning, value);
        }

        private LatchDetectManager Manager => Model.LatchDetectManager;
        private bool DeviceSupported => Manager != null;
        public LatchDetectSession Session
        {
            get => _session;
            set
            {
                // PropertyChanged is raised only when a different session is assigned.
                if (Session != value)
                {
                    _session = value;
                    OnPropertyChanged();
                }
            }
        }
        private bool SessionInProgress => Session != null;

        private bool MeasurementNotAcknowledged => Session?.CurrentMeasurement.HasValue ?? false;
        
        private DynamicSettingIndexer Indexer
        {
            get => _indexer;
            set
            {
                // Null is rejected because every setting property reads through Indexer.
                if (value == null) throw new ArgumentNullException(nameof(value));

                if (_indexer != value)
                {
                    // The previous indexer is disposed only after the field points at the new one;
                    // assigning the same instance skips disposal.
                    DynamicSettingIndexer oldIndexer = _indexer;
                    _indexer = value;
                    oldIndexer?.Dispose();
                }
            }
        }
        /// <summary>
        /// Null while the model has no GeneralSettings; otherwise it is rebuilt each time that
        /// collection is replaced.
        /// </summary>
        public ListCollectionView LatchSettings
        {
            get => _latchSettings;
            private set => SetValue(ref _latchSettings, value);
        }

        /// <summary>
        /// Each property passes its own name with its key; the callback forwards a name to
        /// OnPropertyChanged, so these must stay equal to the property names for bindings to
        /// refresh.
        /// </summary>
        public DeviceSetting LatchScoreTolerance => Indexer[DynamicSettingInfo.Key.LatchScoreTolerance, nameof(LatchScoreTolerance)];

        public DeviceSetting A_UpperTolerance => Indexer[DynamicSettingInfo.Key.A_UpperTolerance, nameof(A_UpperTolerance)];
        public DeviceSetting G_UpperTolerance => Indexer[DynamicSettingInfo.Key.G_UpperTolerance, nameof(G_UpperTolerance)];
        public DeviceSetting V_UpperTolerance => Indexer[DynamicSettingInfo.Key.V_UpperTolerance, nameof(V_UpperTolerance)];


        public DeviceSetting A_LowerTolerance => Indexer[DynamicSettingInfo.Key.A_LowerTolerance, nameof(A_LowerTolerance)];
        public DeviceSetting G_LowerTolerance => Indexer[DynamicSettingInfo.Key.G_LowerTolerance, nameof(G_LowerTolerance)];
        public DeviceSetting V_LowerTolerance => Indexer[DynamicSettingInfo.Key.V_LowerTolerance, nameof(V_LowerTolerance)];


        public DeviceSetting A_Weight => Indexer[DynamicSettingInfo.Key.A_Weight, nameof(A_Weight)];
        public DeviceSetting G_Weight => Indexer[DynamicSettingInfo.Key.G_Weight, nameof(G_Weight)];
        public DeviceSetting V_Weight => Indexer[DynamicSettingInfo.Key.V_Weight, nameof(V_Weight)];


        public DeviceSetting A_Inverted => Indexer[DynamicSettingInfo.Key.A_Inverted, nameof(A_Inverted)];
        public DeviceSetting G_Inverted => Indexer[DynamicSettingInfo.Key.G_Inverted, nameof(G_Inverted)];
        public DeviceSetting V_Inverted => Indexer[DynamicSettingInfo.Key.V_Inverted, nameof(V_Inverted)];


        public DeviceSetting A_Enabled => Indexer[DynamicSettingInfo.Key.A_Enabled, nameof(A_Enabled)];
        public DeviceSetting G_Enabled => Indexer[DynamicSettingInfo.Key.G_Enabled, nameof(G_Enabled)];
        public DeviceSetting V_Enabled => Indexer[DynamicSettingInfo.Key.V_Enabled, nameof(V_Enabled)];

        /// <summary>
        /// Each read creates a new command, and whether applying is possible is decided by the
        /// model's CanApplyLatchSettings.
        /// </summary>
        public RelayCommand ApplyLatchSettingsCommand => new RelayCommand(ApplyLatchSettings, Model.CanApplyLatchSettings);
        /// <summary>
        /// CanExecute uses the non-throwing overload, so a disallowed reset only disables the
        /// command.
        /// </summary>
        public RelayCommand ResetToDefaultCommand => new RelayCommand(ResetLatchSettings, CanResetLatchSettings);

        /// <summary>
        /// Sixteen keys define the latch view: the A, G and V upper and lower tolerances, weights,
        /// inverted flags and enabled flags, plus the latch score tolerance. As a field initializer
        /// this array exists before the constructor builds the filtered view. The keys must stay in
        /// step with what EnumerateAllDeviceSettings yields.
        /// </summary>
        private readonly DynamicSettingInfo.Key[] _latchKeys = new[]
        {
            DynamicSettingInfo.Key.A_UpperTolerance,
            DynamicSettingInfo.Key.G_UpperTolerance,
            DynamicSettingInfo.Key.V_UpperTolerance,

            DynamicSettingInfo.Key.A_LowerTolerance,
            DynamicSettingInfo.Key.G_LowerTolerance,
            DynamicSettingInfo.Key.V_LowerTolerance,

            DynamicSettingInfo.Key.A_Weight,
            DynamicSettingInfo.Key.G_Weight,
            DynamicSettingInfo.Key.V_Weight,

            DynamicSettingInfo.Key.A_Inverted,
            DynamicSettingInfo.Key.G_Inverted,
            DynamicSettingInfo.Key.V_Inverted,

            DynamicSettingInfo.Key.A_Enabled,
            DynamicSettingInfo.Key.G_Enabled,
            DynamicSettingInfo.Key.V_Enabled,

            DynamicSettingInfo.Key.LatchScoreTolerance
        };

        /// <summary>
        ///  Instantiates a new LatchSettingsViewModel for the given device configuration model.
        /// </summary>
        public LatchSettingsViewModel(DeviceConfigModel model)
        {
            // A null model is rejected up front because the handlers, commands and Manager all
            // dereference it.
            Model = model ?? throw new ArgumentNullException(nameof(model));
            // Order matters: the indexer must exist before the event subscription and the display
            // refresh, since both the handler and RefreshKnownDynamicSettingIsDisplayed read
            // through Indexer.
            Indexer = InitPropertyIndexer();
            LatchSettings = InitPropertyLatchSettings();
            Model.PropertyChanged += Model_PropertyChanged;
            // Picks up the session already active at construction; later changes arrive through
            // Model_PropertyChanged.
            Session = Model.ActiveLatchDetectSession;
            RefreshKnownDynamicSettingIsDisplayed();
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Events from any object other than the bound model are treated as an error.
            if (sender != Model) throw new ArgumentException($@"Unexpected sender: {sender}.", nameof(sender));

            switch (e.PropertyName)
            {
                case nameof(Model.GeneralSettings):
                    Indexer.SetCollection(Model.GeneralSettings);
                    // The old view wraps the previous collection object, so a new filtered view is
                    // created over the replacement.
                    LatchSettings = InitPropertyLatchSettings();
                    break;

                case nameof(Model.ActiveLatchDetectSession):
                    Session = Model.ActiveLatchDetectSession;
                    break;
            }
        }

        private ListCollectionView InitPropertyLatchSettings()
        {
            // Without a collection there is nothing to wrap, so LatchSettings becomes null.
            if (null == Model?.GeneralSettings) return null;

            return new ListCollectionView(Model.GeneralSettings)
            {
                Filter = setting => setting is DynamicSetting dynamicSetting &&
                                    _latchKeys.Contains(dynamicSetting.UniqueKey)
            };
        }

        private DynamicSettingIndexer InitPropertyIndexer() =>
            new DynamicSettingIndexer(Model?.GeneralSettings, callerName =>
            {
                // After an indexed setting changes, bindings are notified by name and the
                // displayed flags are reapplied, so newly resolvable settings are marked as well.
                OnPropertyChanged(callerName);
                RefreshKnownDynamicSettingIsDisplayed();
            });

        /// <summary>
        /// Iterates through all device settings
        /// </summary>
        /// <returns>Returns the device settings.</returns>
        public IEnumerable<DeviceSetting> EnumerateAllDeviceSettings()
        {
            // Lazy and ordered: the score tolerance comes first, then each group in A, G, V order.
            // Each item is resolved through the indexer when reached and can be null when the
            // collection lacks that key.
            yield return LatchScoreTolerance;

            yield return A_UpperTolerance;
            yield return G_UpperTolerance;
            yield return V_UpperTolerance;

            yield return A_LowerTolerance;
            yield return G_LowerTolerance;
            yield return V_LowerTolerance;

            yield return A_Weight;
            yield return G_Weight;
            yield return V_Weight;

            yield return A_Inverted;
            yield return G_Inverted;
            yield return V_Inverted;

            yield return A_Enabled;
            yield return G_Enabled;
            yield return V_Enabled;
        }

        /// <summary>
        ///     Iterates through all known dynamic settings and marks them as being displayed in the UI.
        /// </summary>
        private void RefreshKnownDynamicSettingIsDisplayed()
        {
            // OfType drops unresolved null entries and any setting that is not a
            // KnownDynamicSetting.
            IEnumerable<KnownDynamicSetting> knownSettings = EnumerateAllDeviceSettings().OfType<KnownDynamicSetting>();

            foreach (var knownSetting in knownSettings)
            {
                knownSetting.IsDisplayedInUI = true;
            }
        }

        /// <summary>
        /// Applies the latch settings to the device.
        /// </summary>
        private async void ApplyLatchSettings()
        {
            // Only OK proceeds; Cancel or closing the box skips applying.
            if (DXMessageBox.Show(TranslationSource.Instance["A_SaveLatchToProfileQuestion_255"],
                                   TranslationSource.Instance["A_SaveLatchToProfileWindow_255"],
                                   MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                try
                {
                    // Async void: the await returns control to the UI while the model applies the
                    // settings. Only a KeyNotFoundException is caught here, and it is reported to
                    // the user as the configuring device lacking GeneralSettings.
                    await Model.ApplyLatchSettings();
                }
                catch (KeyNotFoundException)
                {
                    var userMessage = $"{Model.ConfiguringDevice} is missing necessary {nameof(Model.GeneralSettings)}." +
                                      $"\n\nAborted applying settings!";
                    DXMessageBox.Show(userMessage, TranslationSource.Instance["A_LatchErrorDialogTitle_255"],
                                       MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        /// <summary>
        /// Determines if the latch settings can be reset to defualt without throwing an exception.
        /// </summary>
        public bool CanResetLatchSettings() => CanResetLatchSettings(false);

        /// <summary>
        /// Determines if the latch settings can be reset to default.
        /// </summary>
        /// <param name="shouldThrow">A value indicating if an exception should be thrown.</param>
        public bool CanResetLatchSettings(bool shouldThrow) => Model.CanResetToDefault(shouldThrow);

        /// <summary>
        /// Resets the latch settings to default.
        /// </summary>
        public void ResetLatchSettings()
        {
            // The boolean result is ignored, so with shouldThrow set to true this call can stop
            // the reset only by throwing.
            CanResetLatchSettings(true);

            // Passes the lazy sequence, so the settings are resolved through the indexer when the
            // model enumerates it.
            Model.ResetToDefault(EnumerateAllDeviceSettings());
        }
    }
}
