/*
 * Presents a setting's value as an integer, a character or a byte array, chosen by Mode, and as
 * editable text formatted in decimal or hexadecimal per DisplayMode. Text typed into UserText is
 * parsed into Value for the current mode, and changes to Value, Mode or DisplayMode rewrite the
 * text, so the text and the stored value stay in step. UserValue and EffectiveUserValue convert
 * the raw and effective values into the mode's type, and each change notifies every derived
 * property it affects.
 */
using System;
using System.Globalization;
using System.Drawing.Imaging;
using System.Linq;

using MyPod.Model.DeviceSettings.SettingInfos;

using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings
{
    public class ByteDynamicSetting : KnownDynamicSetting
    {
        #region Members

        private ByteSettingMode _mode;

        private ByteDisplayMode _displayMode = ByteDisplayMode.Decimal;

        private string _userText;

        #endregion

        #region Properties

        public new ByteDynamicSettingInfo Info
            => (ByteDynamicSettingInfo)base.Info;

        /// <summary>
        /// A mode change alters how values are converted and how text is formatted, so every
        /// derived property is notified and the text is rebuilt; setting the same mode does
        /// nothing.
        /// </summary>
        public ByteSettingMode Mode
        {
            get => _mode;

            set
            {
                if (_mode != value)
                {
                    _mode = value;
                    OnPropertyChanged(nameof(Mode));
                    OnPropertyChanged(nameof(UserValue));
                    OnPropertyChanged(nameof(EffectiveUserValue));
                    UpdateUserText();
                }
            }
        }

        public ByteDisplayMode DisplayMode
        {
            get => _displayMode;

            set
            {
                if (_displayMode != value)
                {
                    _displayMode = value;
                    OnPropertyChanged(nameof(DisplayMode));
                    UpdateUserText();
                }
            }
        }

        /// <summary>
        /// Integer mode reads a stored 65 as int 65, Character mode as 'A'; any other mode passes
        /// Value through when read, and writes in such a mode are ignored.
        /// </summary>
        public object UserValue
        {
            get
            {
                switch (Mode)
                {
                    case ByteSettingMode.Integer:
                        return Convert.ToInt32(Value);
                    case ByteSettingMode.Character:
                        return Convert.ToChar(Value);
                    case ByteSettingMode.ByteArray:
                        return Value as byte[];
                    default:
                        return Value;
                }
            }
            set
            {
                switch (Mode)
                {
                    case ByteSettingMode.Integer:
                        Value = Convert.ToInt32(value);
                        break;
                    case ByteSettingMode.Character:
                        Value = Convert.ToChar(value);
                        break;
                    case ByteSettingMode.ByteArray:
                        Value = value as byte[];
                        break;
                }
            }
        }

        public string UserText
        {
            get => _userText;

            // Only a different string is stored and parsed; integer text that fails to parse stays
            // as typed while Value keeps its old content.
            set
            {
                if (_userText != value)
                {
                    _userText = value;
                    OnPropertyChanged(nameof(UserText));
                    ParseUserText(value);
                }
            }
        }

        public object EffectiveUserValue
        {
            get
            {
                switch (Mode)
                {
                    case ByteSettingMode.Integer:
                        return Convert.ToInt32(EffectiveValue);
                    case ByteSettingMode.Character:
                        return Convert.ToChar(EffectiveValue);
                    case ByteSettingMode.ByteArray:
                        return EffectiveValue as byte[];
                    default:
                        return EffectiveValue;
                }
            }
        }

        #endregion

        #region Constructors

        public ByteDynamicSetting(ByteDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting)
            : base(settingInfo, dynamicSetting)
        {
            // Assigning Mode rebuilds the text only when it differs from the field's initial
            // value, so this explicit call is what fills UserText when the info's mode matches
            // that default.
            Mode = settingInfo.Mode;
            UpdateUserText();
        }

        public ByteDynamicSetting(ByteDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
            Mode = settingInfo.Mode;
            UpdateUserText();
        }

        public ByteDynamicSetting(ByteDynamicSettingInfo settingInfo, IValueRouter valueRouter)
            : base(settingInfo, valueRouter)
        {
            Mode = settingInfo.Mode;
            UpdateUserText();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Keeps UserValue and UserText in step whenever the base reports a new Value.
        /// </summary>
        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            OnPropertyChanged(nameof(UserValue));
            UpdateUserText();
        }

        protected override void OnEffectiveValueChanged()
        {
            base.OnEffectiveValueChanged();
            OnPropertyChanged(nameof(EffectiveUserValue));
        }

        public override string ToString()
            => $"{Info}: {UserText}";

        private void ParseUserText(string text)
        {
            switch (Mode)
            {
                case ByteSettingMode.Integer:
                    // Hex mode accepts an optional 0x prefix in any case: "0x1F" becomes "1F" and
                    // parses to 31; in decimal mode the prefix stays and the parse fails.
                    if (ByteDisplayMode.Hexadecimal == DisplayMode && text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) { text = text.Substring(2); }
                    if (int.TryParse(
                        text,
                        DisplayMode == ByteDisplayMode.Hexadecimal ? NumberStyles.HexNumber : NumberStyles.Integer,
                        null,
                        out int value))
                    {
                        Value = value;
                    }
                    break;

                case ByteSettingMode.Character:
                    // Only the first character is kept, so "AB" stores 'A'; empty text leaves
                    // Value unchanged.
                    if (!string.IsNullOrEmpty(text)) { Value = text[0]; }
                    break;

                case ByteSettingMode.ByteArray:
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        // Tokens split on spaces or commas, so hex "0A, FF" gives {10, 255}; a
                        // token above 255 throws OverflowException from the checked cast, and a
                        // non-numeric token throws FormatException, leaving Value unchanged.
                        byte[] result = text
                            .Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(s =>
                            {
                                int value = DisplayMode == ByteDisplayMode.Hexadecimal ? Convert.ToInt32(s, 16) : Convert.ToInt32(s, 10);
                                return checked((byte)value);
                            })
                            .ToArray();
                        Value = result;
                    }
                    else
                    {
                        // Blank text stores an empty array rather than null, which renders back as
                        // empty text.
                        Value = Array.Empty<byte>();
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the backing field instead of UserText so the text is not parsed straight back
        /// into Value, then raises the notification itself. Integer 255 shows as "255" or "FF" with
        /// no prefix; bytes {10, 255} show as "10 255" or "0A FF".
        /// </summary>
        private void UpdateUserText()
        {
            switch (Mode)
            {
                case ByteSettingMode.Integer:
                    _userText = Value is null ? string.Empty
                        : DisplayMode == ByteDisplayMode.Decimal ? Convert.ToInt32(Value).ToString()
                        : Convert.ToInt32(Value).ToString("X");
                    break;

                case ByteSettingMode.Character:
                    _userText = Value is null ? string.Empty : Convert.ToChar(Value).ToString();
                    break;

                case ByteSettingMode.ByteArray:
                    _userText = Value is byte[] bytes
                        ? DisplayMode == ByteDisplayMode.Decimal ? string.Join(" ", bytes) : string.Join(" ", bytes.Select(b => b.ToString("X2")))
                        : string.Empty;
                    break;
            }

            OnPropertyChanged(nameof(UserText));
        }

        #endregion
    }
}
