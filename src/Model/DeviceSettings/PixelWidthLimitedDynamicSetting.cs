using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

using EZMetrology.EZAnything.Data.DynamicSettings;

using MyPod.Extensions;
using MyPod.Model.DeviceSettings.SettingInfos;


namespace MyPod.Model.DeviceSettings
{
    /// <summary>
    /// Dynamic setting that represents a string that must reside within the Pixel Limit.
    /// </summary>
    public class PixelWidthLimitedDynamicSetting : KnownDynamicSetting
    {
        /// <summary>
        /// Strongly typed access to the setting info.
        /// </summary>
        public new PixelWidthLimitedDynamicSettingInfo Info => (PixelWidthLimitedDynamicSettingInfo)base.Info;

        /// <summary>
        /// The pixel limit for the string.
        /// </summary>
        public int PixelLimit => Info.PixelLimit;

        /// <summary>
        /// The regex pattern to use for verification.
        /// </summary>
        public string RegexPattern => Info.RegexPattern;

        /// <summary>
        /// Character casing for the string.
        /// </summary>
        public CharacterCasing CharacterCasing => Info.CharacterCasing;

        /// <summary>
        /// The pixel map for this setting.
        /// </summary>
        public System.Collections.Generic.Dictionary<char, int> PixelMap => Info.PixelMap;

        /// <summary>
        /// The value of the string.
        /// </summary>
        public string UserValue
        {
            // Text the user edits; only a string that passes the info rules is stored.
            get
            {
                return Value.ToString();
            }
            set
            {
                string rule;

                // On failure the rule key is translated for the tooltip and the old value is kept.
                if (Info.IsInvalidString(value, out rule))
                {
                    ErrorToolTip = TranslationSource.Instance[rule];
                    ShowError = true;
                }
                else
                {
                    ErrorToolTip = string.Empty;
                    ShowError = false;

                    Value = value;
                }
                // Validation is raised on both paths so the view clears or shows the error either
                // way.
                OnDoValidate(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised on the UI thread by OnDoValidate.
        /// </summary>
        public event EventHandler<EventArgs> DoValidate;

        public string EffectiveUserValue => EffectiveValue.ToString();

        /// <summary>
        /// The tooltip message displayed when the setting violates the validation rules.
        /// </summary>
        public string ErrorToolTip { get; set; }

        /// <summary>
        /// Shows the error tool tip.
        /// </summary>
        public bool ShowError { get; set; }

        /// <summary>
        /// Constructor that uses the wrapped dynamic setting.
        /// </summary>
        /// <param name="settingInfo">The info specific to this PixelWidthLimitedDynamicSetting.</param>
        /// <param name="dynamicSetting">The wrapped DynamicSetting.</param>
        public PixelWidthLimitedDynamicSetting(PixelWidthLimitedDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting)
            : base(settingInfo, dynamicSetting)
        {
        }

        /// <summary>
        /// Constructor that allows for custom setting and getting of the value.
        /// </summary>
        /// <param name="settingInfo">The info specific to this PixelWidthLimitedDynamicSetting.</param>
        /// <param name="getter">The getter to use to retrieve the value.</param>
        /// <param name="setter">The setter to use to set this value.</param>
        /// <param name="shouldNotifyPropertyChanged">Determines if the setter also notifies property changed.</param>
        public PixelWidthLimitedDynamicSetting(PixelWidthLimitedDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter,
                                               bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
        }

        /// <summary>
        /// Constructor that uses an <see cref="DeviceSetting.IValueRouter"/> for locating its value.
        /// </summary>
        /// <remarks>This is really useful for top level settings such as source, target, etc.</remarks>
        /// <param name="settingInfo">The info specific to this PixelWidthLimitedDynamicSetting.</param>
        /// <param name="valueRouter">Value router to locate this setting in the device hierarchy.</param>
        public PixelWidthLimitedDynamicSetting(PixelWidthLimitedDynamicSettingInfo settingInfo, DeviceSetting.IValueRouter valueRouter)
            : base(settingInfo, valueRouter)
        {
        }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            // The editable text mirrors the stored value, so it is raised whenever the value
            // changes.
            OnPropertyChanged(nameof(UserValue));
        }

        protected override void OnEffectiveValueChanged()
        {
            base.OnEffectiveValueChanged();
            OnPropertyChanged(nameof(EffectiveUserValue));
        }

        public override string ToString()
        {
            return $"{Info} {Value}";
        }

        /// <summary>
        /// Dispatcher.Invoke blocks until the handlers finish on the UI thread, so a caller on
        /// another thread waits.
        /// </summary>
        internal void OnDoValidate(EventArgs e)
        {
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                DoValidate?.Invoke(this, e);
            }));
        }
    }
}
