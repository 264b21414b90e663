using DevExpress.Xpf.Editors;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Spin editor style settings of the numeric setting editor.
    /// </summary>
    public class NumericDynamicSettingStyle : SpinEditStyleSettings
    {
    }
}
