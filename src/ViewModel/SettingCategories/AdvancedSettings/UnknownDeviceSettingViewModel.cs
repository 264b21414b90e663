/*
 * Wraps a DeviceSetting that is not a KnownDynamicSetting and exposes its name, plus a tooltip
 * showing its data type, translated when a key exists. The constructor subscribes to the
 * TranslationSource singleton, and every translation change re-raises ToolTip so the text follows
 * the current language. Dispose removes that subscription; AdvancedSettingsViewModel's DisposeMany
 * calls it when an item leaves the list.
 */
using MyPod.Extensions;
using System;
using System.ComponentModel;

using MyPod.Model.DeviceSettings;
using MyPod.Model.TypeHelpers;
using EZMetrology.MVVM;
using System.Windows;

namespace MyPod.ViewModel.SettingCategories.AdvancedSettings
{
    public class UnknownDeviceSettingViewModel : BindableBase, IDisposable
    {
        public DeviceSetting Setting { get; }

        public UnknownDeviceSettingViewModel(DeviceSetting unknownSetting)
        {
            // A null setting is rejected here, because Name and ToolTip read it without checks.
            Setting = unknownSetting ?? throw new ArgumentNullException("unknownSetting");
            //特意选择UnknownDeviceSettingViewModel类型而不是 DeviceSettingViewModel<T> 就是因为不知道绑定的Setting值类型，
            //所以需要订阅语言翻译器的更新事件（这里主要是Tooltip，而DeviceSettingViewModel<T>   newSetting为泛型数据类型）
            TranslationSource.Instance.PropertyChanged += TranslationSource_PropertyChanged;
        }
        public string Name
        {
            get => Setting.Name;
        }
        public string ToolTip
        {
            get
            {
                // If LocalizationMap has a key for DataType, the translated text for that key is
                // returned; otherwise the raw DataType.ToString() is returned.
                return LocalizedTypeNames.LocalizationMap.TryGetValue(Setting.DataType, out var typeNameKey) ?
                TranslationSource.Instance[typeNameKey] :
                Setting.DataType.ToString();
            }
        }
        private void TranslationSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raised for any translation property change, not only the key this tooltip uses.
            OnPropertyChanged(nameof(ToolTip));
        }

        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes a second Dispose call do nothing, so the handler is removed only
            // once.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Cleanup managed resources:
                    TranslationSource.Instance.PropertyChanged -= TranslationSource_PropertyChanged;
                }
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
