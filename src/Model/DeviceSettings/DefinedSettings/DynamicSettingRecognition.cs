/*
 * Fixes the numeric keys by which the program recognizes dynamic settings. Each is a compile-time
 * constant cast from a plain integer into DynamicSettingInfo.Key, so a key does not have to be a
 * named member of that enum. Because they are constants, callers can use them as switch case
 * labels.
 */
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    /// <summary>
    /// The setting keys GenericSettings gives its definitions. Each key is the one the same setting has in
    /// MyPodGenericSettings; the profile lock is the key the profile manager looks the lock up by. No file gives
    /// IOExpanderVersion and WifiHubMode a key: they have keys of their own, clear of the numbered ones.
    /// </summary>
    internal static class DynamicSettingRecognition
    {
        /// <summary>
        /// Key 0 is also default(DynamicSettingInfo.Key). An unset or zero-initialized key
        /// therefore reads as this setting.
        /// </summary>
        public const DynamicSettingInfo.Key AccelerationUnit_Any_0000_Key = (DynamicSettingInfo.Key)0;
        public const DynamicSettingInfo.Key SSid_Any_0000_Key = (DynamicSettingInfo.Key)52;
        public const DynamicSettingInfo.Key Password_Any_0000_Key = (DynamicSettingInfo.Key)53;
        public const DynamicSettingInfo.Key SynchronizeCurrentTime_Any_0000_Key = (DynamicSettingInfo.Key)58;
        public const DynamicSettingInfo.Key DeepSleepMode_Any_0000_Key = (DynamicSettingInfo.Key)59;
        public const DynamicSettingInfo.Key LogToSD_Any_0000_Key = (DynamicSettingInfo.Key)60;
        public const DynamicSettingInfo.Key ActivaDoor_Any_0000_Key = (DynamicSettingInfo.Key)62;
        /// <summary>
        /// ManualRecordMode has two constants with distinct keys, 63 here and 114 below. Code that
        /// matches one key does not match the other.
        /// </summary>
        public const DynamicSettingInfo.Key ManualRecordMode_Any_0000_Key = (DynamicSettingInfo.Key)63;
        public const DynamicSettingInfo.Key DeviceSleepTimer_Any_0000_Key = (DynamicSettingInfo.Key)67;
        public const DynamicSettingInfo.Key MessageMode_Any_0000_Key = (DynamicSettingInfo.Key)69;
        public const DynamicSettingInfo.Key WifiAPMode_Any_0000_Key = (DynamicSettingInfo.Key)70;
        public const DynamicSettingInfo.Key ProfileDisplayName_Any_0005_Key = (DynamicSettingInfo.Key)75;
        public const DynamicSettingInfo.Key CSVSaveAlgoBuffer_Any_0019_Key = (DynamicSettingInfo.Key)77;
        public const DynamicSettingInfo.Key SaveMeasurementsCSV_Any_0022_Key = (DynamicSettingInfo.Key)78;
        public const DynamicSettingInfo.Key MaximumNoOfSamples_Any_0014_Key = (DynamicSettingInfo.Key)97;
        public const DynamicSettingInfo.Key MinimumNoOfSamples_Any_0014_Key = (DynamicSettingInfo.Key)98;
        public const DynamicSettingInfo.Key ManualRecordBuffer_Any_0018_Key = (DynamicSettingInfo.Key)111;
        public const DynamicSettingInfo.Key ManualRecordMode_Any_0021_Key = (DynamicSettingInfo.Key)114;
        /// <summary>
        /// The keys from here through 1111 lie above every literal key in the lines before them,
        /// which stop at 114.
        /// </summary>
        public const DynamicSettingInfo.Key WifiEnabled_Any_0000_Key = (DynamicSettingInfo.Key)1008;
        public const DynamicSettingInfo.Key CalibrationDate_Any_0036_Key = (DynamicSettingInfo.Key)1012;
        public const DynamicSettingInfo.Key ManualRecordBufferSize_Any_0008_Key = (DynamicSettingInfo.Key)1026;
        public const DynamicSettingInfo.Key CSVModuleEnabled_Any_0008_Key = (DynamicSettingInfo.Key)1033;
        public const DynamicSettingInfo.Key SerialNumber_Any_0008_Key = (DynamicSettingInfo.Key)1111;
        /// <summary>
        /// Unlike the others, this value is a named enum member. It follows whatever number that
        /// member has rather than a literal written here.
        /// </summary>
        public const DynamicSettingInfo.Key ProfileLock_Any_0039_Key = DynamicSettingInfo.Key.ProfileLockPermission;
        /// <summary>
        /// 0x3F00 is 16128 and 0x3F01 below is 16129, far above the largest decimal key here, 1111.
        /// </summary>
        public const DynamicSettingInfo.Key IOExpanderVersion_Any_0023_Key = (DynamicSettingInfo.Key)0x3F00;
        public const DynamicSettingInfo.Key WifiHubMode_Any_0040_Key = (DynamicSettingInfo.Key)0x3F01;
    }
}
