using EZMetrology.MVVM;
using MyPod.Extensions;
using MyPod.Model.DeviceSettings;
using MyPod.Model.TypeHelpers;

using System;
using System.ComponentModel;

namespace MyPod.ViewModel.DeviceSettings
{
    /// <summary>
    /// Each instance subscribes to the shared TranslationSource, which keeps it alive until Dispose
    /// removes the handler.
    /// </summary>
    public class UnknownDeviceSettingViewModel : BindableBase, IDisposable
    {
        #region Data
        public DeviceSetting Setting { get; }
        public string Name => Setting.Name;

        public string ToolTip
        {
            get
            {
                // Uses the localized type name when the data type has a mapping. Otherwise it
                // falls back to the raw data type's ToString, which is not translated.
                if (LocalizedTypeNames.LocalizationMap.TryGetValue(Setting.DataType, out var loc))
                {
                    return TranslationSource.Instance[loc];
                }
                return Setting.DataType.ToString();
            }
        }
        #endregion Data
        #region IDisposable Members
        // To detect redundant calls
        bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    TranslationSource.Instance.PropertyChanged -= TranslationSource_PropertyChanged;
                }
                disposedValue = true;
            }
        }


        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion IDisposable Members

        public UnknownDeviceSettingViewModel(DeviceSetting unknownSetting)
        {
            Setting = unknownSetting ?? throw new ArgumentNullException(nameof(unknownSetting));
            // Any property change on the translation source re-raises ToolTip, so the text follows
            // a language switch.
            TranslationSource.Instance.PropertyChanged += TranslationSource_PropertyChanged;
        }

        /// <summary>
        /// Update the tooltip when the source value in the translation source changes.
        /// </summary>
        private void TranslationSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //Any time the main translation source has a property change we inform the setting of the
            //Possible change in the display properties.
            OnPropertyChanged(nameof(ToolTip), false);
        }
    }
}
