namespace MyPod.Enums
{
    /// <summary>
    /// Features a licence key can grant; the licence checker's feature list is read as these.
    /// </summary>
    public enum MyPodFeature
    {
        None,
        Invalid,
        FactorySettingsWidget,
        EngineeringTools
    }
}
