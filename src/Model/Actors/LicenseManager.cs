/*
 * Turns the product checker's license features into the enabled flags of a FeatureSet, once at
 * construction and again on every key change. The four configuration features are switched
 * together as a group. FactorySettings depends only on the FactorySettingsWidget feature.
 */
using EZMetrology.DRM;
using EZMetrology.MVVM;
using MyPod.Enums;

namespace MyPod.Model.Actors;

public class LicenseManager : BindableBase
{
    private readonly ProductChecker _productChecker;

    public static LicenseManager Create(ProductChecker productChecker)
    {
        if (productChecker == null) throw new ArgumentNullException(nameof(productChecker));

        return new LicenseManager(productChecker);
    }
    
    /// <summary>
    /// Initialized before the constructor body runs, so ApplyLicenseFeatures can write into it
    /// straight away.
    /// </summary>
    public FeatureSet<ConfigFeatures> Features { get; } = new();

    private LicenseManager(ProductChecker productChecker)
    {
        this._productChecker = productChecker;
        ApplyLicenseFeatures(_productChecker.GetProductFeatures().Cast<MyPodFeature>().ToList());
        // Reapplies flags in place on each key change, so holders of a Feature see the new
        // IsEnabled value.
        _productChecker.OnKeyChanged += (sender, e) =>
        {
            ApplyLicenseFeatures(e.NewFeatures.Cast<MyPodFeature>().Distinct().ToList());
        };
    }
    
    private void ApplyLicenseFeatures(ICollection<MyPodFeature> features)
    {
        // Apply defaults
        features = features.Prepend(MyPodFeature.Invalid).Distinct().ToList();
        
        // Feature sets
        if (features.Contains(MyPodFeature.Invalid))
        {
            Features[ConfigFeatures.ConfigureDevice].IsEnabled = true;
            Features[ConfigFeatures.DeviceSettings].IsEnabled = true;
            Features[ConfigFeatures.InstallFirmware].IsEnabled = true;
            Features[ConfigFeatures.SettingProfiles].IsEnabled = true;
        }
        else
        {
            Features[ConfigFeatures.ConfigureDevice].IsEnabled = false;
            Features[ConfigFeatures.DeviceSettings].IsEnabled = false;
            Features[ConfigFeatures.InstallFirmware].IsEnabled = false;
            Features[ConfigFeatures.SettingProfiles].IsEnabled = false;
        }
        
        // Lone Features
        Features[ConfigFeatures.FactorySettings].IsEnabled = features.Contains(MyPodFeature.FactorySettingsWidget);
    }
}
