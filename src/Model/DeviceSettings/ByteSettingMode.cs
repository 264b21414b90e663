namespace MyPod.Model.DeviceSettings
{ 
    // The mode of doing byte conversion
    public enum ByteSettingMode
    {
        Integer, 
        Character,
        ByteArray
    }
}
