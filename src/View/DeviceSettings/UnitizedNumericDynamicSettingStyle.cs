using DevExpress.Xpf.Editors;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Spin editor style settings of the unitized numeric setting editor.
    /// </summary>
    public class UnitizedNumericDynamicSettingStyle : SpinEditStyleSettings
    {
    }
}
