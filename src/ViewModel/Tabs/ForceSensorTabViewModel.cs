/*
 * Backs a force-sensor settings tab: it exposes adjustable offset and scale settings, factory
 * calibration values, and commands that recalibrate offset or scale from live samples of the
 * device stream. The inherited Indexer supplies the adjustable settings, while a private indexer
 * over the factory settings supplies the TEDS format and calibration values. Each adjustable
 * setting is stored through SetObservableValue, so changes to its IsLocked flag, or to the
 * selected format, re-query the matching command's CanExecute. The commands run ZeroForceOffset or
 * ReferenceForceScale, which average one second of one force dimension and write new values back.
 * While that runs, IsSamplingOffset is held true so every adjust command's CanExecute reports
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.MeasurementStreams;
using EZMetrology.Utils;
using EZMetrology.UI.Windows;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Properties;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.Dialogs;
using MyPod.View.Dialogs;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.Command;

namespace MyPod.ViewModel.Tabs
{
    using Measurement = EZMetrology.EZAnything.Data.MeasurementStreams.Measurement;

    /// <summary>
    /// The view model has two sets of adjust commands. The single-axis pair applies to the None and
    /// General formats, and the per-axis X, Y and Z commands apply to the multi-axis formats.
    /// </summary>
    public class ForceSensorTabViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// Reads from the device's factory settings rather than the inherited Indexer. It is
        /// created first in the constructor, because GetFormatSetting and every factory-backed
        /// property read through it.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;
        /// <summary>
        /// The stream the adjust commands sample from. It is refreshed from ConfiguringDevice when
        /// the device changes and is null when there is no device.
        /// </summary>
        private StreamManager _stream;

        public StreamManager Stream
        {
            get => _stream;
            private set => SetValue(ref _stream, value);
        }

        /// <summary>
        /// Factory-backed properties like this re-read the indexer on every get.
        /// OnFactorySettingChanged raises a property change under the same name, which makes
        /// bindings fetch the new value; the result is null if the key is absent or of another
        /// type.
        /// </summary>
        public NumericDynamicSetting SensorSerialNumberSetting => _factoryIndexer[DynamicSettingInfo.Key.SensorSerialNumber] as NumericDynamicSetting;

        /// <summary>
        /// Holds the factory TEDS format setting whose SelectedEnum decides which group of adjust
        /// commands can execute.
        /// </summary>
        private EnumerationDynamicSetting _tedsFormatSeting;

        public EnumerationDynamicSetting FormatSetting
        {
            get => _tedsFormatSeting;
            // When the format selection changes, CanExecute is raised again for the single-axis
            // and the per-axis commands.
            set => ReactiveBindableBase.SetObservableValue(ref _tedsFormatSeting, value, this, nameof(EnumerationDynamicSetting.SelectedEnum), vmdl =>
            {
                vmdl.AdjustOffsetCommand?.RaiseCanExecuteChanged();
                vmdl.AdjustScaleCommand?.RaiseCanExecuteChanged();
                vmdl.AdjustOffsetXCommand.RaiseCanExecuteChanged();
                vmdl.AdjustOffsetYCommand.RaiseCanExecuteChanged();
                vmdl.AdjustOffsetZCommand.RaiseCanExecuteChanged();
                vmdl.AdjustScaleXCommand.RaiseCanExecuteChanged();
                vmdl.AdjustScaleYCommand.RaiseCanExecuteChanged();
                vmdl.AdjustScaleZCommand.RaiseCanExecuteChanged();
            });
        }
        /// <summary>
        /// True while a one-second sample is being taken. Every adjust command's CanExecute
        /// requires it to be false, so only one calibration is meant to run at a time.
        /// </summary>
        private bool _isSamplingOffset;

        public bool IsSamplingOffset
        {
            get => _isSamplingOffset;
            set => SetValue(ref _isSamplingOffset, value);
        }
        /// <summary>
        /// Each backing field below pairs with a private setter that subscribes to the setting's
        /// IsLocked flag. Locking or unlocking re-queries only the command that writes that
        /// setting.
        /// </summary>
        private UnitizedNumericDynamicSetting _offsetSetting;

        public UnitizedNumericDynamicSetting OffsetSetting
        {
            get => _offsetSetting;
            private set => ReactiveBindableBase.SetObservableValue(ref _offsetSetting, value, this, nameof(UnitizedNumericDynamicSetting.IsLocked), b => { b.AdjustOffsetCommand?.RaiseCanExecuteChanged(); });
        }

        /// <summary>
        /// Used by the single-axis scale command; its IsLocked subscription re-queries
        /// AdjustScaleCommand.
        /// </summary>
        private NumericDynamicSetting _scaleSetting;

        public NumericDynamicSetting ScaleSetting
        {
            get => _scaleSetting;
            private set => ReactiveBindableBase.SetObservableValue(ref _scaleSetting, value, this, nameof(NumericDynamicSetting.IsLocked), b => { b.AdjustScaleCommand?.RaiseCanExecuteChanged(); });
        }

        private UnitizedNumericDynamicSetting _offsetXSetting;

        public UnitizedNumericDynamicSetting OffsetXSetting
        {
            get => _offsetXSetting;
            private set => ReactiveBindableBase.SetObservableValue(ref _offsetXSetting, value, this, nameof(UnitizedNumericDynamicSetting.IsLocked), b => { b.AdjustOffsetXCommand?.RaiseCanExecuteChanged(); });
        }

        private UnitizedNumericDynamicSetting _offsetYSetting;

        public UnitizedNumericDynamicSetting OffsetYSetting
        {
            get => _offsetYSetting;
            private set => ReactiveBindableBase.SetObservableValue(ref _offsetYSetting, value, this, nameof(UnitizedNumericDynamicSetting.IsLocked), b => { b.AdjustOffsetYCommand?.RaiseCanExecuteChanged(); });
        }

        private UnitizedNumericDynamicSetting _offsetZSetting;

        public UnitizedNumericDynamicSetting OffsetZSetting
        {
            get => _offsetZSetting;
            private set => ReactiveBindableBase.SetObservableValue(ref _offsetZSetting, value, this, nameof(UnitizedNumericDynamicSetting.IsLocked), b => { b.AdjustOffsetZCommand?.RaiseCanExecuteChanged(); });
        }

        private NumericDynamicSetting _scaleXSetting;

        public NumericDynamicSetting ScaleXSetting
        {
            get => _scaleXSetting;
            private set => ReactiveBindableBase.SetObservableValue(ref _scaleXSetting, value, this, nameof(NumericDynamicSetting.IsLocked), b => { b.AdjustScaleXCommand?.RaiseCanExecuteChanged(); });
        }

        private NumericDynamicSetting _scaleYSetting;

        public NumericDynamicSetting ScaleYSetting
        {
            get => _scaleYSetting;
            private set => ReactiveBindableBase.SetObservableValue(ref _scaleYSetting, value, this, nameof(NumericDynamicSetting.IsLocked), b => { b.AdjustScaleYCommand?.RaiseCanExecuteChanged(); });
        }

        private NumericDynamicSetting _scaleZSetting;

        public NumericDynamicSetting ScaleZSetting
        {
            get => _scaleZSetting;
            private set => ReactiveBindableBase.SetObservableValue(ref _scaleZSetting, value, this, nameof(NumericDynamicSetting.IsLocked), b => { b.AdjustScaleZCommand?.RaiseCanExecuteChanged(); });
        }

        /// <summary>
        /// The force range, electricity range and scale factor per axis come from the factory
        /// settings, so OnIndexerSettingChanged never refreshes them; only OnFactorySettingChanged
        /// does.
        /// </summary>
        public UnitizedNumericDynamicSetting MinimumForceXSetting => _factoryIndexer[DynamicSettingInfo.Key.MinimumForceX] as UnitizedNumericDynamicSetting;

        public UnitizedNumericDynamicSetting MaximumForceXSetting => _factoryIndexer[DynamicSettingInfo.Key.MaximumForceX] as UnitizedNumericDynamicSetting;

        public NumericDynamicSetting MinimumElectricityXSetting => _factoryIndexer[DynamicSettingInfo.Key.MinimumElectricityX] as NumericDynamicSetting;

        public NumericDynamicSetting MaximumElectricityXSetting => _factoryIndexer[DynamicSettingInfo.Key.MaximumElectricityX] as NumericDynamicSetting;

        public NumericDynamicSetting ScaleFactorXSetting => _factoryIndexer[DynamicSettingInfo.Key.ScaleFactorX] as NumericDynamicSetting;

        public UnitizedNumericDynamicSetting MinimumForceYSetting => _factoryIndexer[DynamicSettingInfo.Key.MinimumForceY] as UnitizedNumericDynamicSetting;

        public UnitizedNumericDynamicSetting MaximumForceYSetting => _factoryIndexer[DynamicSettingInfo.Key.MaximumForceY] as UnitizedNumericDynamicSetting;

        public NumericDynamicSetting MinimumElectricityYSetting => _factoryIndexer[DynamicSettingInfo.Key.MinimumElectricityY] as NumericDynamicSetting;

        public NumericDynamicSetting MaximumElectricityYSetting => _factoryIndexer[DynamicSettingInfo.Key.MaximumElectricityY] as NumericDynamicSetting;

        public NumericDynamicSetting ScaleFactorYSetting => _factoryIndexer[DynamicSettingInfo.Key.ScaleFactorY] as NumericDynamicSetting;

        public UnitizedNumericDynamicSetting MinimumForceZSetting => _factoryIndexer[DynamicSettingInfo.Key.MinimumForceZ] as UnitizedNumericDynamicSetting;

        public UnitizedNumericDynamicSetting MaximumForceZSetting => _factoryIndexer[DynamicSettingInfo.Key.MaximumForceZ] as UnitizedNumericDynamicSetting;

        public NumericDynamicSetting MinimumElectricityZSetting => _factoryIndexer[DynamicSettingInfo.Key.MinimumElectricityZ] as NumericDynamicSetting;

        public NumericDynamicSetting MaximumElectricityZSetting => _factoryIndexer[DynamicSettingInfo.Key.MaximumElectricityZ] as NumericDynamicSetting;

        public NumericDynamicSetting ScaleFactorZSetting => _factoryIndexer[DynamicSettingInfo.Key.ScaleFactorZ] as NumericDynamicSetting;

        /// <summary>
        /// Nine matrix entries, exposed one property per factory key, each read fresh from the
        /// factory indexer.
        /// </summary>
        public NumericDynamicSetting MatrixValue1Setting => _factoryIndexer[DynamicSettingInfo.Key.MatrixValue1] as NumericDynamicSetting;

        public NumericDynamicSetting MatrixValue2Setting => _factoryIndexer[DynamicSettingInfo.Key.MatrixValue2] as NumericDynamicSetting;

        public NumericDynamicSetting MatrixValue3Setting => _factoryIndexer[DynamicSettingInfo.Key.MatrixValue3] as NumericDynamicSetting;

        public NumericDynamicSetting MatrixValue4Setting => _factoryIndexer[DynamicSettingInfo.Key.MatrixValue4] as NumericDynamicSetting;

        public NumericDynamicSetting MatrixValue5Setting => _factoryIndexer[DynamicSettingInfo.Key.MatrixValue5] as NumericDynamicSetting;

        public NumericDynamicSetting MatrixValue6Setting => _factoryIndexer[DynamicSettingInfo.Key.MatrixValue6] as NumericDynamicSetting;

        public NumericDynamicSetting MatrixValue7Setting => _factoryIndexer[DynamicSettingInfo.Key.MatrixValue7] as NumericDynamicSetting;

        public NumericDynamicSetting MatrixValue8Setting => _factoryIndexer[DynamicSettingInfo.Key.MatrixValue8] as NumericDynamicSetting;

        public NumericDynamicSetting MatrixValue9Setting => _factoryIndexer[DynamicSettingInfo.Key.MatrixValue9] as NumericDynamicSetting;

        /// <summary>
        /// Offset values per axis from the factory settings. The adjust commands neither read nor
        /// write them; they work only on the inherited Indexer's offset and scale settings.
        /// </summary>
        public NumericDynamicSetting MicrostrainOffsetXSetting => _factoryIndexer[DynamicSettingInfo.Key.MicrostrainOffsetX] as NumericDynamicSetting;

        public NumericDynamicSetting MicrostrainOffsetYSetting => _factoryIndexer[DynamicSettingInfo.Key.MicrostrainOffsetY] as NumericDynamicSetting;

        public NumericDynamicSetting MicrostrainOffsetZSetting => _factoryIndexer[DynamicSettingInfo.Key.MicrostrainOffsetZ] as NumericDynamicSetting;

        public NumericDynamicSetting ElectricityOffsetXSetting => _factoryIndexer[DynamicSettingInfo.Key.ElectricityOffsetX] as NumericDynamicSetting;

        public NumericDynamicSetting ElectricityOffsetYSetting => _factoryIndexer[DynamicSettingInfo.Key.ElectricityOffsetY] as NumericDynamicSetting;

        public NumericDynamicSetting ElectricityOffsetZSetting => _factoryIndexer[DynamicSettingInfo.Key.ElectricityOffsetZ] as NumericDynamicSetting;

        /// <summary>
        /// Calibration date and period, read from the factory indexer like the other factory
        /// properties.
        /// </summary>
        public DateTimeDynamicSetting SensorCalibrationDateSetting => _factoryIndexer[DynamicSettingInfo.Key.CalibrationDate] as DateTimeDynamicSetting;

        public NumericDynamicSetting SensorCalibrationPeriodSetting => _factoryIndexer[DynamicSettingInfo.Key.CalibrationPeriodMonth] as NumericDynamicSetting;

        /// <summary>
        /// The CanExecute of each command needs the feature enabled, a matching format, its target
        /// setting present and unlocked, and no sampling in progress.
        /// </summary>
        public RelayCommand AdjustOffsetCommand { get; }

        public RelayCommand AdjustScaleCommand { get; }

        public RelayCommand AdjustOffsetXCommand { get; }

        public RelayCommand AdjustOffsetYCommand { get; }

        public RelayCommand AdjustOffsetZCommand { get; }

        public RelayCommand AdjustScaleXCommand { get; }

        public RelayCommand AdjustScaleYCommand { get; }

        public RelayCommand AdjustScaleZCommand { get; }

        /// <summary>
        /// Calls are ordered so that each step has what it needs. The factory indexer comes first,
        /// then the settings that subscribe to change events, then the stream, and the commands
        /// last, since their lambdas read all of these.
        /// </summary>
        public ForceSensorTabViewModel(MyPodApp model)
            : base(model)
        {
            // The callback forwards factory change notifications by name; with no Settings the
            // indexer is built over a null collection.
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, callerName => OnFactorySettingChanged(callerName));

            // Assigning through the setters, instead of the fields, sets up the SelectedEnum and
            // IsLocked subscriptions from the start.
            FormatSetting = GetFormatSetting();
            OffsetSetting = GetOffsetSetting();
            ScaleSetting = GetScaleSetting();
            OffsetXSetting = GetOffsetXSetting();
            OffsetYSetting = GetOffsetYSetting();
            OffsetZSetting = GetOffsetZSetting();
            ScaleXSetting = GetScaleXSetting();
            ScaleYSetting = GetScaleYSetting();
            ScaleZSetting = GetScaleZSetting();

            IsSamplingOffset = false;

            // A null ConfiguringDevice leaves Stream null, which makes both sampling methods
            // return without doing anything.
            Stream = ConfiguringDevice?.Stream;

            // The single-axis commands apply only when the format is None or General. They sample
            // dimension X but write OffsetSetting and ScaleSetting, which are read from the
            // OffsetZ and ScaleZ keys. IsLocked == false is false for a null setting, so a missing
            // setting disables the command.
            AdjustOffsetCommand = new RelayCommand( () => ZeroForceOffset(ForceDimensionX, OffsetSetting),
                () => DeviceSettingsFeature.IsEnabled && (FormatSetting?.SelectedEnum.Value is TEDSFormat.None || FormatSetting?.SelectedEnum.Value is TEDSFormat.General) && OffsetSetting?.IsLocked == false && IsSamplingOffset == false);
            AdjustScaleCommand = new RelayCommand( () => ReferenceForceScale(ForceDimensionX, OffsetSetting, ScaleSetting),
                () => DeviceSettingsFeature.IsEnabled && (FormatSetting?.SelectedEnum.Value is TEDSFormat.None || FormatSetting?.SelectedEnum.Value is TEDSFormat.General) && ScaleSetting?.IsLocked == false && IsSamplingOffset == false);

            // The per-axis X and Y commands accept Sets, Extended, Matrix or Bilateral. The Z
            // commands below leave out Matrix, so with Matrix selected only the X and Y
            // adjustments are available.
            AdjustOffsetXCommand = new RelayCommand(() => ZeroForceOffset(ForceDimensionX, OffsetXSetting),
                () => DeviceSettingsFeature.IsEnabled && (FormatSetting?.SelectedEnum.Value is TEDSFormat.Sets or TEDSFormat.Extended or TEDSFormat.Matrix or TEDSFormat.Bilateral) && OffsetXSetting?.IsLocked == false && IsSamplingOffset == false);
            AdjustOffsetYCommand = new RelayCommand(() => ZeroForceOffset(ForceDimensionY, OffsetYSetting),
                () => DeviceSettingsFeature.IsEnabled && (FormatSetting?.SelectedEnum.Value is TEDSFormat.Sets or TEDSFormat.Extended or TEDSFormat.Matrix or TEDSFormat.Bilateral) && OffsetYSetting?.IsLocked == false && IsSamplingOffset == false);
            AdjustOffsetZCommand = new RelayCommand(() => ZeroForceOffset(ForceDimensionZ, OffsetZSetting),
                () => DeviceSettingsFeature.IsEnabled && (FormatSetting?.SelectedEnum.Value is TEDSFormat.Sets or TEDSFormat.Extended or TEDSFormat.Bilateral) && OffsetZSetting?.IsLocked == false && IsSamplingOffset == false);

            AdjustScaleXCommand = new RelayCommand(() => ReferenceForceScale(ForceDimensionX, OffsetXSetting, ScaleXSetting),
                () => DeviceSettingsFeature.IsEnabled && (FormatSetting?.SelectedEnum.Value is TEDSFormat.Sets or TEDSFormat.Extended or TEDSFormat.Matrix or TEDSFormat.Bilateral) && ScaleXSetting?.IsLocked == false && IsSamplingOffset == false);
            AdjustScaleYCommand = new RelayCommand(() => ReferenceForceScale(ForceDimensionY, OffsetYSetting, ScaleYSetting),
                () => DeviceSettingsFeature.IsEnabled && (FormatSetting?.SelectedEnum.Value is TEDSFormat.Sets or TEDSFormat.Extended or TEDSFormat.Matrix or TEDSFormat.Bilateral) && ScaleYSetting?.IsLocked == false && IsSamplingOffset == false);
            AdjustScaleZCommand = new RelayCommand(() => ReferenceForceScale(ForceDimensionZ, OffsetZSetting, ScaleZSetting),
                () => DeviceSettingsFeature.IsEnabled && (FormatSetting?.SelectedEnum.Value is TEDSFormat.Sets or TEDSFormat.Extended or TEDSFormat.Bilateral) && ScaleZSetting?.IsLocked == false && IsSamplingOffset == false);
        }



        /// <summary>
        /// The getters are private methods instead of inline property reads so that nameof(getter)
        /// can be matched in the change handlers. Each getter returns null when the key is absent
        /// or of another setting type.
        /// </summary>
        private EnumerationDynamicSetting GetFormatSetting() => _factoryIndexer[DynamicSettingInfo.Key.TEDSFormat] as EnumerationDynamicSetting;

        /// <summary>
        /// Reads the same OffsetZ key as GetOffsetZSetting, so OffsetSetting and OffsetZSetting
        /// wrap the same indexed setting.
        /// </summary>
        private UnitizedNumericDynamicSetting GetOffsetSetting() => Indexer[DynamicSettingInfo.Key.OffsetZ] as UnitizedNumericDynamicSetting;

        /// <summary>
        /// Reads the same ScaleZ key as GetScaleZSetting.
        /// </summary>
        private NumericDynamicSetting GetScaleSetting() => Indexer[DynamicSettingInfo.Key.ScaleZ] as NumericDynamicSetting;

        private UnitizedNumericDynamicSetting GetOffsetXSetting() => Indexer[DynamicSettingInfo.Key.OffsetX] as UnitizedNumericDynamicSetting;

        private UnitizedNumericDynamicSetting GetOffsetYSetting() => Indexer[DynamicSettingInfo.Key.OffsetY] as UnitizedNumericDynamicSetting;

        private UnitizedNumericDynamicSetting GetOffsetZSetting() => Indexer[DynamicSettingInfo.Key.OffsetZ] as UnitizedNumericDynamicSetting;

        private NumericDynamicSetting GetScaleXSetting() => Indexer[DynamicSettingInfo.Key.ScaleX] as NumericDynamicSetting;

        private NumericDynamicSetting GetScaleYSetting() => Indexer[DynamicSettingInfo.Key.ScaleY] as NumericDynamicSetting;

        private NumericDynamicSetting GetScaleZSetting() => Indexer[DynamicSettingInfo.Key.ScaleZ] as NumericDynamicSetting;

        /// <summary>
        /// The force readings are measurement set 0, with X, Y and Z as dimension sets 0, 1 and 2.
        /// Each access builds a new key.
        /// </summary>
        private static Measurement.Set.Key ForceMeasurementSetKey => new Measurement.Set.Key(0x00);
        private static Dimension.Set.Key ForceDimensionSetKeyX => new Dimension.Set.Key(0x00);
        private static Dimension.Set.Key ForceDimensionSetKeyY => new Dimension.Set.Key(0x01);
        private static Dimension.Set.Key ForceDimensionSetKeyZ => new Dimension.Set.Key(0x02);

        /// <summary>
        /// Combines the force measurement set with one axis to name the single dimension that
        /// SampleStream returns.
        /// </summary>
        private static Dimension.Specifier ForceDimensionX => new Dimension.Specifier(ForceMeasurementSetKey, ForceDimensionSetKeyX);

        private static Dimension.Specifier ForceDimensionY => new Dimension.Specifier(ForceMeasurementSetKey, ForceDimensionSetKeyY);

        private static Dimension.Specifier ForceDimensionZ => new Dimension.Specifier(ForceMeasurementSetKey, ForceDimensionSetKeyZ);

        /// <summary>
        /// Sets the offset so the current reading averages to zero. The method is async void
        /// because it is a command body, so all failures must be handled inside. Example: offset
        /// 0.5 and readings averaging 0.2 give a new offset of 0.5 − 0.2 = 0.3.
        /// </summary>
        private async void ZeroForceOffset(Dimension.Specifier dimension, NumericDynamicSetting offsetSetting )
        {
            // Copies Stream to a local so the awaited sample keeps using this stream even if the
            // device changes during the await.
            var stream = Stream;

            // Nothing happens, not even a dialog, if there is no stream or the current offset does
            // not convert to double. That conversion also guards against a null setting before the
            // write below.
            if (stream is not null && ConversionUtility.TryConvertToDouble(offsetSetting?.Value, out double offset))
            {
                try
                {
                    IsSamplingOffset = true;

                    var sampleTime = TimeSpan.FromSeconds(1);

                    // Samples for one second. An empty result makes Average throw
                    // InvalidOperationException, which the catch below handles.
                    double[] readings = (await stream.SampleStream(sampleTime, dimension)).ToArray();

                    // The new value is written only after a successful sample, so the setting is
                    // never left partly updated.
                    offsetSetting.Value = offset - readings.Average();
                }
                catch (Exception e)
                {
                    // Writes back the offset read before sampling, then logs the error and shows
                    // the generic error dialog.
                    offsetSetting.Value = offset;

                    Console.WriteLine(e);
                    EZMDialogView.Show(strings.A_GenericErrorMessage_255, strings.A_GenericErrorTitle_5, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                finally
                {
                    // Cleared in finally so a failed sample cannot leave every adjust command
                    // disabled.
                    IsSamplingOffset = false;
                }
                
            }
        }

        /// <summary>
        /// Rescales scale and offset together so the averaged reading matches a reference force the
        /// user enters. Example: reference 100 and average 80 give a factor of 1.25. Scale 2
        /// becomes 2.5, and offset 0.4 becomes 0.5. The offset is multiplied too, so the offset
        /// stays in proportion to the new scale.
        /// </summary>
        private async void ReferenceForceScale(Dimension.Specifier dimension, NumericDynamicSetting offsetSetting, NumericDynamicSetting scaleSetting)
        {
            var stream = Stream;

            if (stream is not null 
                && ConversionUtility.TryConvertToDouble(offsetSetting?.Value, out double offset)
                && ConversionUtility.TryConvertToDouble(scaleSetting?.Value, out double scale))
            {
                // The modal dialog opens before sampling starts. Cancelling returns early, before
                // IsSamplingOffset is set and before any setting is touched.
                if (!ShowScaleReferenceInputDialog(out double referenceValue)) return;
                try
                {
                    IsSamplingOffset = true;

                    var sampleTime = TimeSpan.FromSeconds(1);

                    // Same one-second sample of one dimension as ZeroForceOffset; an empty sample
                    // throws and goes to the catch.
                    double[] readings = (await stream.SampleStream(sampleTime, dimension)).ToArray();
                    var averagedValue = readings.Average();

                    // Double division does not throw, so an average of zero yields an infinite or
                    // NaN factor instead of an exception.
                    var adjustScale = referenceValue / averagedValue;

                    // The scale is written before the offset. If the offset write throws after the
                    // scale has changed, the catch restores both.
                    scaleSetting.Value = scale * adjustScale;
                    offsetSetting.Value = offset * adjustScale;
                }
                catch (Exception e)
                {
                    // Restores both values read before sampling, then reports the error the same
                    // way ZeroForceOffset does.
                    scaleSetting.Value = scale;
                    offsetSetting.Value = offset;

                    Console.WriteLine(e);
                    EZMDialogView.Show(strings.A_GenericErrorMessage_255, strings.A_GenericErrorTitle_5, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                finally
                {
                    IsSamplingOffset = false;
                }
                
            }
        }

        /// <summary>
        /// Opens a modal, topmost dialog that asks for the reference force in newtons. The method
        /// returns true with the entered value only when ShowDialog returns true. Closing or
        /// cancelling returns false and sets the out value to 0.
        /// </summary>
        public bool ShowScaleReferenceInputDialog(out double referenceInput)
        {

            var message = "Please input steady state force value(N)";
            var title = "Adjust Scale";
            var dialogModel = new StreamingReferenceInputDialogViewModel();
            // The dialog and its view model are created fresh on each call; the entered value is
            // read back from dialogModel after the dialog closes.
            var refInputDialog = new StreamingReferenceInputDialog(message, title, MessageBoxButton.OKCancel) { ViewModel = dialogModel, Topmost = true};

            var result = refInputDialog.ShowDialog();

            if (result == true)
            {
                // ReferenceInput.Value is cast straight to double, so it must hold a boxed double
                // when OK is pressed.
                referenceInput = (double)dialogModel.ReferenceInput.Value;

                return true;
            }

            referenceInput = 0;

            return false;
        }

        /// <summary>
        /// Handles change notifications from the inherited Indexer, which name the getter that read
        /// the changed setting. Calling the getter again and assigning through the setter replaces
        /// the stored setting and moves its IsLocked subscription to the new instance.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            base.OnIndexerSettingChanged(callerName);
            // This switch also lists GetFormatSetting, even though that getter reads the factory
            // indexer; OnFactorySettingChanged handles it the same way.
            switch (callerName)
            {
                case nameof(GetFormatSetting):
                    FormatSetting = GetFormatSetting();
                    break;
                case nameof(GetOffsetSetting):
                    OffsetSetting = GetOffsetSetting();
                    break;
                case nameof(GetScaleSetting):
                    ScaleSetting = GetScaleSetting();
                    break;
                case nameof(GetOffsetXSetting):
                    OffsetXSetting = GetOffsetXSetting();
                    break;
                case nameof(GetOffsetYSetting):
                    OffsetYSetting = GetOffsetYSetting();
                    break;
                case nameof(GetOffsetZSetting):
                    OffsetZSetting = GetOffsetZSetting();
                    break;
                case nameof(GetScaleXSetting):
                    ScaleXSetting = GetScaleXSetting();
                    break;
                case nameof(GetScaleYSetting):
                    ScaleYSetting = GetScaleYSetting();
                    break;
                case nameof(GetScaleZSetting):
                    ScaleZSetting = GetScaleZSetting();
                    break;
                // Names that match no getter are raised as ordinary property changes so bindings
                // re-read them.
                default:
                    OnPropertyChanged(callerName);
                    break;
            }
        }

        /// <summary>
        /// Follows a device change by pointing Stream at the new device's stream, or null when no
        /// device is configured.
        /// </summary>
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            Stream = ConfiguringDevice?.Stream;
        }

        /// <summary>
        /// The callback given to the factory indexer. A format change re-fetches FormatSetting and
        /// its SelectedEnum subscription; any other name becomes a property change for the matching
        /// expression-bodied factory property.
        /// </summary>
        public void OnFactorySettingChanged(string callerName)
        {
            switch (callerName)
            {
                case nameof(GetFormatSetting):
                    FormatSetting = GetFormatSetting();
                    break;
                default:
                    OnPropertyChanged(callerName);
                    break;
            }
        }

        /// <summary>
        /// When the whole settings manager is replaced, the factory indexer is pointed at the new
        /// manager's factory settings.
        /// </summary>
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);

            // The ?. matters because _factoryIndexer is null until the constructor body runs, so
            // any call that arrives before then is skipped.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }

        /// <summary>
        /// Lists only the eight adjustable offset and scale settings, not the factory ones.
        /// OffsetSetting and OffsetZSetting share a key, as do ScaleSetting and ScaleZSetting, so
        /// the same setting can appear twice. Any entry is null if its getter's cast failed.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield return OffsetSetting;
            yield return ScaleSetting;
            yield return OffsetXSetting;
            yield return OffsetYSetting;
            yield return OffsetZSetting;
            yield return ScaleXSetting;
            yield return ScaleYSetting;
            yield return ScaleZSetting;
        }
    }
}
