using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.LatchDetect;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.Windows;
using System.Collections.Generic;

namespace MyPod.ViewModel.Dialogs
{
    /// <summary>
    /// Dialog view model for latch-detection tolerances, weights and channel options, bound to the
    /// device being configured by its session window.
    /// </summary>
    public class LatchInfoDialogViewModel : GeneralSettingsViewModelBase
    {
        #region Construction

        public LatchInfoDialogViewModel(LatchSessionWindowViewModel window) : base(window.Model)
        {
            Window = window;
            // ConfiguringDevice may be null here, so Manager starts null until the device's
            // LatchDetectManager change handler sets it.
            Manager = ConfiguringDevice?.LatchDetectManager;

            #region Commands

            // The execute lambda does not null-check ConfiguringDevice; the can-execute check
            // keeps it from running while the device is null or busy, or while the settings
            // feature is disabled.
            ResetToDefaultCommand = new RelayCommand(() => ConfiguringDevice.ResetToDefault(EnumerateAllSettings()),
                                                     () => ConfiguringDevice?.IsBusy == false && DeviceSettingsFeature.IsEnabled);
            // The feature's IsEnabled is not watched by the device handlers, so this weak-event
            // subscription re-evaluates the reset command when it changes.
            System.ComponentModel.PropertyChangedEventManager.AddHandler(DeviceSettingsFeature, (_, __) => { ResetToDefaultCommand.RaiseCanExecuteChanged(); }, nameof(DeviceSettingsFeature.IsEnabled));

            #endregion
        }

        #endregion

        #region Properties

        private LatchDetectManager _manager;
        private LatchDetectAudit _records;

        public LatchSessionWindowViewModel Window { get; }

        /// <summary>
        /// Replacing the manager also swaps Records and moves the CurrentSettings subscription from
        /// the old manager to the new one, so RecommendedSettings is refreshed for either.
        /// </summary>
        public LatchDetectManager Manager { get => _manager; private set => SetValue(ref _manager, value, this, (_, prev, curr) =>
        {
            Records = curr?.Records;
            OnObservablePropertyChanged(prev, this, curr, nameof(Manager), nameof(LatchDetectManager.CurrentSettings),
                                       later => later.OnPropertyChanged(nameof(RecommendedSettings)));
        }); }

        /// <summary>
        /// A new CurrentReport on the audit raises RecommendedIsValid, which reads the report
        /// through Manager rather than through this field.
        /// </summary>
        public LatchDetectAudit Records { get => _records; private set => SetObservableValue(ref _records, value, this, nameof(LatchDetectAudit.CurrentReport),
                                                                                             later => later.OnPropertyChanged(nameof(RecommendedIsValid))); }

        /// <inheritdoc cref="ConfiguringDevice.LatchDetectManager"/>
        public LatchDetectSettings? RecommendedSettings => Manager?.CurrentSettings;

        /// <inheritdoc cref="LatchDetectManager.Records"/>
        public bool? RecommendedIsValid => Manager?.Records.CurrentReport.IsValid;
        #region Dynamic Setting Properties

        /// <summary>
        /// Each setting is looked up by key in the base indexer; a missing key or a setting of
        /// another type yields null instead of throwing.
        /// </summary>
        public NumericDynamicSetting? LatchScoreToleranceSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.LatchScoreToleranceSetting] as NumericDynamicSetting;
        public NumericDynamicSetting? A_UpperToleranceSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.A_UpperToleranceSetting] as NumericDynamicSetting;
        public NumericDynamicSetting? G_UpperToleranceSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.G_UpperToleranceSetting] as NumericDynamicSetting;
        public NumericDynamicSetting? V_UpperToleranceSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.V_UpperToleranceSetting] as NumericDynamicSetting;
        public NumericDynamicSetting? A_LowerToleranceSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.A_LowerToleranceSetting] as NumericDynamicSetting;
        public NumericDynamicSetting? G_LowerToleranceSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.G_LowerToleranceSetting] as NumericDynamicSetting;
        public NumericDynamicSetting? V_LowerToleranceSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.V_LowerToleranceSetting] as NumericDynamicSetting;
        public NumericDynamicSetting? A_WeightSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.A_WeightSetting] as NumericDynamicSetting;
        public NumericDynamicSetting? G_WeightSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.G_WeightSetting] as NumericDynamicSetting;
        public NumericDynamicSetting? V_WeightSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.V_WeightSetting] as NumericDynamicSetting;
        public BooleanDynamicSetting? A_InvertedSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.A_InvertedSetting] as BooleanDynamicSetting;
        public BooleanDynamicSetting? G_InvertedSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.G_InvertedSetting] as BooleanDynamicSetting;
        public BooleanDynamicSetting? V_InvertedSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.V_InvertedSetting] as BooleanDynamicSetting;
        public BooleanDynamicSetting? A_EnabledSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.A_EnabledSetting] as BooleanDynamicSetting;
        public BooleanDynamicSetting? G_EnabledSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.G_EnabledSetting] as BooleanDynamicSetting;
        public BooleanDynamicSetting? V_EnabledSetting => this[(DynamicSettingInfo.Key) MyPod.Model.Actors.SettingsFetch.V_EnabledSetting] as BooleanDynamicSetting;
        #endregion


        /// <summary>
        /// Applying saves through the window's profile command, so its can-execute state belongs to
        /// the window.
        /// </summary>
        public RelayCommand ApplyLatchSettingsCommand => Window.SaveToProfileCommand;

        /// <summary> <inheritdoc cref="ConfiguringDevice.ResetToDefault(IEnumerable{DeviceSetting})"/> </summary>
        public RelayCommand ResetToDefaultCommand { get; }

        #endregion

        #region Overrides

        /// <summary>
        /// Moves the IsBusy and LatchDetectManager subscriptions to the new device; the
        /// null-conditional covers a call made before the reset command is assigned.
        /// </summary>
        protected override void OnConfiguringDeviceChanged(Model.Actors.ConfiguringDevice? previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            OnObservablePropertyChanged(previous, this, ConfiguringDevice, nameof(ConfiguringDevice),
                                       (nameof(MyPod.Model.Actors.ConfiguringDevice.IsBusy), vmdl => { ResetToDefaultCommand?.RaiseCanExecuteChanged(); }),
                                       (nameof(MyPod.Model.Actors.ConfiguringDevice.LatchDetectManager), vmdl => { Manager = ConfiguringDevice?.LatchDetectManager; }));
        }

        /// <summary>
        /// Settings affected by a reset to default; a setting that is not found is yielded as null.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield return LatchScoreToleranceSetting;
            yield return A_UpperToleranceSetting;
            yield return G_UpperToleranceSetting;
            yield return V_UpperToleranceSetting;
            yield return A_LowerToleranceSetting;
            yield return G_LowerToleranceSetting;
            yield return V_LowerToleranceSetting;
            yield return A_WeightSetting;
            yield return G_WeightSetting;
            yield return V_WeightSetting;
            yield return A_InvertedSetting;
            yield return G_InvertedSetting;
            yield return V_InvertedSetting;
            yield return A_EnabledSetting;
            yield return G_EnabledSetting;
            yield return V_EnabledSetting;
        }
        #endregion Overrides
    }
}
