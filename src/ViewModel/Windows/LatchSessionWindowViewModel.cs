using EZMetrology;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.Extensions;
using EZMetrology.MVVM;
using EZMetrology.UI.Windows;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Services;
using MyPod.View.Dialogs;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.Dialogs;
using MyPod.ViewModel.Panels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using static MyPod.Properties.strings;

namespace MyPod.ViewModel.Windows
{
  /// <summary>
  /// The LatchSession dialog is hosted by MyPod.
  /// However, it only activates when an communication device is connected.
  /// </summary>
  public class LatchSessionWindowViewModel : LatchDetectSessionViewModelBase
  {
    /// <summary>
    /// Holds the measurement pop-up currently open, so that a change of measurement can close it
    /// before the next one opens.
    /// </summary>
    private LatchMeasurementPopUpDialog _currentMeasurementDialog;

    /// <inheritdoc/>
    public LatchSessionWindowViewModel(MyPodApp model) : base(model)
    {
      LatchStatus = new(Model);
      LatchSample = new(Model);

      ShowInfoDialogCommand = new(() => ShowInfoDialog(), () => LatchDetectManager is not null);
      StartSessionCommand = new(() => StartSession(), CanStartSettingsSession);
      EndSessionCommand = new(() => EndSession(), () => ConfiguringDevice?.IsBusy is false && ActiveLatchDetectSession is not null);
      SaveToProfileCommand = new(() => ApplyRecommendedSettings(), () => ConfiguringDevice?.IsBusy is false && LatchDetectManager is not null && DeviceSettingsFeature.IsEnabled);

      // Feature toggling changes whether a session can start or settings can be saved, so both
      // commands are re-queried whenever IsEnabled flips.
      PropertyChangedEventManager.AddHandler(DeviceSettingsFeature, (o, e) =>
      {
        StartSessionCommand.RaiseCanExecuteChanged();
        SaveToProfileCommand.RaiseCanExecuteChanged();
      }, nameof(DeviceSettingsFeature.IsEnabled));
    }

    #region Properties
    /// <summary>Gets the LatchStatus panel associated with this window.</summary>
    public LatchStatusPanelViewModel LatchStatus { get; }

    /// <summary>Gets the LatchSample panel associated with this window.</summary>
    public LatchSamplePanelViewModel LatchSample { get; }

    /// <summary>
    /// Gets the <see cref="EZSimpleDevice"/> associated with this window.
    /// </summary>
    public EZSimpleDevice Device
    {
      get => _device;
      // Raises the change under the name ConnectionType rather than Device, and re-queries
      // StartSessionCommand because CanStartSettingsSession depends on the device's connection
      // type.
      private set => ReactiveBindableBase.SetObservableValue(ref _device, value, this, nameof(ConnectionType), static (vmdl) => vmdl.StartSessionCommand?.RaiseCanExecuteChanged());
    }
    private EZSimpleDevice _device;

    /// <summary>Gets the <see cref="EZMetrology.EZAnything.Data.LatchDetect.LatchDetectManager"/>.</summary>
    public LatchDetectManager LatchDetectManager
    {
      get => _latchDetectManager;
      // Every command whose CanExecute tests LatchDetectManager for null is re-queried here; a
      // command that starts reading the manager must be added to this list.
      private set => this.SetValue(ref _latchDetectManager, value, this, static (vmdl, prev, curr) =>
      {
        vmdl.StartSessionCommand?.RaiseCanExecuteChanged();
        vmdl.SaveToProfileCommand?.RaiseCanExecuteChanged();
        vmdl.ShowInfoDialogCommand?.RaiseCanExecuteChanged();
      });
    }
    private LatchDetectManager _latchDetectManager;

    /// <summary>Gets value indicating whether to show a blur effect overlapping this window.</summary>
    public bool ShowBlurEffect
    {
      get => _showBlueEffect;
      private set => this.SetValue(ref _showBlueEffect, value);
    }
    private bool _showBlueEffect;

    /// <inheritdoc cref="LatchSamplePanelViewModel.ImportRecordsCommand"/>
    public RelayCommand ImportRecordsCommand => LatchSample.ImportRecordsCommand;

    /// <inheritdoc cref="LatchSamplePanelViewModel.ExportRecordsCommand"/>
    public RelayCommand ExportRecordsCommand => LatchSample.ExportRecordsCommand;

    /// <inheritdoc cref="LatchSamplePanelViewModel.RemoveSelectedRecordsCommand"/>
    public RelayCommand RemoveSelectedRecordsCommand => LatchSample.RemoveSelectedRecordsCommand;

    /// <inheritdoc cref="LatchSamplePanelViewModel.ClearRecordsCommand"/>
    public RelayCommand ClearRecordsCommand => LatchSample.ClearRecordsCommand;

    /// <inheritdoc cref="LatchSamplePanelViewModel.RestoreRecordsCommand"/>
    public RelayCommand RestoreRecordsCommand => LatchSample.RestoreRecordsCommand;
    #endregion

    #region Commands
    /// <summary>Gets the command that opens LatchInfoDialog.</summary>
    public RelayCommand ShowInfoDialogCommand { get; }

    /// <summary>Gets the command that starts a <see cref="LatchDetectSession"/> associated with a <see cref="ConfiguringDevice"/>.</summary>
    public RelayCommand StartSessionCommand { get; }

    /// <summary>Gets the command that ends the <see cref="LatchDetectSession"/> associated with a <see cref="ConfiguringDevice"/>.</summary>
    public RelayCommand EndSessionCommand { get; }

    /// <inheritdoc cref="ConfiguringDevice.ApplyLatchSettings(LatchDetectSettings)"/>
    public RelayCommand SaveToProfileCommand { get; }

    /// <inheritdoc cref="DynamicSettingInfo.Key.LogToSDCard"/>
    public BooleanDynamicSetting LogToSDCardSetting => this[DynamicSettingInfo.Key.LogToSDCard] as BooleanDynamicSetting;
    #endregion

    #region Methods
    /// <remarks>The associated <see cref="ConfiguringDevice"/> property is required.</remarks>
    /// <returns>A value indicating whether a settings session has successfully started.</returns>
    public async Task<bool> StartSession()
    {
      string TITLE_ERROR = A_LatchErrorDialogTitle_255;
      string MSG_FAILED = A_LatchSessionStartWirelessConnectionFailed_255;

      if (ConfiguringDevice is null)
        throw new InvalidOperationException($"{nameof(ConfiguringDevice)} is null.");

      // Captures the name before awaiting so the failure message names the device the attempt was
      // made on, even if Device changes meanwhile.
      var deviceName = Device.Name;

      // Any result other than true, including false, counts as a failure and shows the warning.
      switch (await ConfiguringDevice.StartLatchSettingsSession())
      {
        case true:
          return true;

        default:
          string userMessage = string.Format(MSG_FAILED, deviceName);
          EZMDialogView.Show(userMessage, TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
          return false;
      }
    }

    /// <remarks>The associated <see cref="ConfiguringDevice"/> property is required.</remarks>
    public Task EndSession()
    {
      if (ConfiguringDevice is null)
        throw new InvalidOperationException($"{nameof(ConfiguringDevice)} is null.");

      return ConfiguringDevice.EndLatchSettingsSession();
    }

    /// <summary>
    /// Asynchronously applies the latch settings for the latch detection manager.
    /// If <see cref="LatchDetectManager.CurrentSettings"/> contains more source measurements than a profile can hold,
    /// a prompt shows a dynamic message and the choice to export all records before applying.
    /// </summary>
    /// <remarks>
    /// Presumes <see cref="LatchDetectManager"/> is not <see langword="null"/> 
    /// and must be called in the main thread context due to usage of UI thread.
    /// </remarks>
    public async Task ApplyRecommendedSettings()
    {
      string TITLE_PROMPT = A_SaveLatchToProfileWindow_255;
      string TITLE_ERROR = A_LatchErrorDialogTitle_255;
      string MSG_PROMPT = A_SaveLatchToProfileQuestion_255;
      string TITLE_WARN = A_LatchWarningDialogTitle_255;
      string MSG_LATCHTABLE = A_SaveLatchToProfileExportLatchTable_255;
      string MSG_DISCONNECTED = A_SaveLatchToProfileDisconnected_255;

      if (LatchDetectManager is null)
        throw new InvalidOperationException($"{nameof(LatchDetectManager)} must not be null.");

      var settings = LatchDetectManager.CurrentSettings;
      string userMessage;

      // Validate the settings are applicable with current device

      if (settings.SourceMeasurements?.Count > 744)
      {
        // For example, 900 source measurements gives a message built from 744 and 900.
        userMessage = string.Format(MSG_LATCHTABLE, 744, settings.SourceMeasurements.Count);

        switch (EZMDialogView.Show(userMessage, TITLE_WARN, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning))
        {
          // Yes exports every record and then still applies the full, unreduced settings.
          case MessageBoxResult.Yes:
            // Prevents breaking when clicking Yes,
            // since LatchDetectManager is disconnected from the device
            // when there is no active LatchDetectSession.
            if (LatchDetectManager is not null)
              LatchSample.ExportRecords();
            break;

          case MessageBoxResult.No:
            // Downsized settings to the profile max count.
            settings = new(settings.LatchScoreTolerance, settings.G_Wave, settings.A_Wave, settings.V_Wave);
            break;

          case MessageBoxResult.Cancel:
          default:
            return;
        }
      }

      // The manager can become null while the modal prompt above is open, so it is checked again
      // before going on.
      if (LatchDetectManager is null)
      {
        userMessage = MSG_DISCONNECTED;
        EZMDialogView.Show(userMessage, TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      userMessage = MSG_PROMPT;

      switch (EZMDialogView.Show(userMessage, TITLE_PROMPT, MessageBoxButton.OKCancel, MessageBoxImage.Question))
      {
        case MessageBoxResult.OK:
          break;

        case MessageBoxResult.Cancel:
        default:
          return;
      }

      // Checked a third time because the confirmation prompt is modal too and the connection may
      // have dropped while it was shown.
      if (LatchDetectManager is null)
      {
        userMessage = MSG_DISCONNECTED;
        EZMDialogView.Show(userMessage, TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      try
      {
        await ConfiguringDevice.ApplyLatchSettings(settings);
      }
      catch (KeyNotFoundException)
      {
        userMessage = $"{ConfiguringDevice} is missing necessary GeneralSettings.\n\nAborted applying settings!";
        EZMDialogView.Show(userMessage, TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }

    /// <returns>
    /// <see langword="true"/> or <see langword="false"/> depending whether the DialogResult of the showing window is true or false; 
    /// otherwise, if the window doesn't have a DialogResult value because it wasn't shown as a dialog box, the return value is <see langword="null"/>.
    /// </returns>
    public bool? ShowInfoDialog()
    {
      try
      {
        // The blur is cleared in finally so the window is not left blurred if creating or showing
        // the dialog throws.
        ShowBlurEffect = true;

        var viewModel = new LatchInfoDialogViewModel(this);
        var window = new LatchInfoDialog() { ViewModel = viewModel };
        return window.ShowDialog();
      }
      finally
      {
        ShowBlurEffect = false;
      }
    }

    /// <summary>
    /// Only the log-to-SD-card setting is exposed to the base class by this window.
    /// </summary>
    protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
    {
      yield return LogToSDCardSetting;
    }
    #endregion

    #region Event Handlers and Dependent Logic
    protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
    {
      base.OnConfiguringDeviceChanged(previous);
      // Re-subscribes from the previous to the new configuring device and refreshes Device and
      // LatchDetectManager whenever either the device or its manager changes.
      ReactiveBindableBase.OnObservablePropertyChanged(previous, this, ConfiguringDevice,
        nameof(ConfiguringDevice),
        nameof(LatchDetectManager),
        vmdl =>
        {
          Device = ConfiguringDevice?.Device;
          LatchDetectManager = ConfiguringDevice?.LatchDetectManager;
        });
    }

    protected override void OnActiveLatchDetectSessionChanged(LatchDetectSession previous)
    {
      // Re-runs on every CurrentMeasurement change of the active session; the handler is
      // marshalled to the UI dispatcher because it opens a window.
      ReactiveBindableBase.OnObservablePropertyChanged(previous, this, ActiveLatchDetectSession,
        nameof(ActiveLatchDetectSession),
        nameof(@EZMetrology.EZAnything.Data.LatchDetect.LatchDetectSession.CurrentMeasurement),
        vmdl => App.Current.Dispatcher.InvokeOrBegin(() =>
        {
          // Closes any pop-up still open for an earlier measurement so only one is shown at a
          // time.
          _currentMeasurementDialog?.Close();
          if (ActiveLatchDetectSession?.CurrentMeasurement is LatchDetectMeasurement measurement)
          {
            try
            {
              ShowBlurEffect = true;
              var viewModel = new LatchMeasurementPopUpDialogViewModel(measurement);
              _currentMeasurementDialog = new LatchMeasurementPopUpDialog() { ViewModel = viewModel, Topmost = true };
              // Blocks until the pop-up closes; the session or manager may have ended meanwhile,
              // so both are read again afterwards and the answer is dropped if either is gone.
              _currentMeasurementDialog.ShowDialog();
              if (ActiveLatchDetectSession is not { } session || LatchDetectManager is not { } manager)
                return;

              // A pop-up closed without acknowledgement leaves the measurement untouched, neither
              // recorded nor discarded.
              if (viewModel.IsAcknowledged)
              {
                switch (viewModel.Acknowledgement)
                {
                  case LatchState.FAIL or LatchState.PASS:
                    // The user's verdict is recorded in the manager and also appended to the
                    // backup so records can be restored later.
                    var userInputData = session.GiveUserInput(viewModel.Acknowledgement.Value);
                    manager.AddRecord(userInputData);
                    LatchRecordBackup.Append(userInputData);
                    break;

                  case LatchState.UNKNOWN:
                    throw new NotImplementedException($"{LatchState.UNKNOWN} should not be allowed user input.");

                  // Any other acknowledged value, such as null, discards the measurement.
                  default:
                    session.DiscardMeasurement();
                    break;
                }
              }
            }
            finally
            {
              ShowBlurEffect = false;
            }
          }
        }));

      // Session start, end and save depend on whether a session is active, so all three are
      // re-queried on every change.
      EndSessionCommand?.RaiseCanExecuteChanged();
      StartSessionCommand?.RaiseCanExecuteChanged();
      SaveToProfileCommand?.RaiseCanExecuteChanged();
    }

    private bool CanStartSettingsSession()
    {
      // A session can start only over a wireless link, with an idle device, a manager present, no
      // active session and the feature enabled.
      return ConfiguringDevice?.IsBusy is false
          && Device?.ConnectionType is ConnectionType.Bluetooth or ConnectionType.Wifi
          && LatchDetectManager is not null
          && ActiveLatchDetectSession is null
          && DeviceSettingsFeature.IsEnabled;
    }
    #endregion
  }
}
