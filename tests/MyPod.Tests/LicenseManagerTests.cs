/*
 * Checks which configuration features LicenseManager turns on when built from a MyPod
 * ProductChecker given 0.
 */
using EZMetrology.DRM;
using MyPod.Enums;
using MyPod.Model.Actors;
using Xunit;

namespace MyPod.Tests
{
	public class LicenseManagerTests
	{
		[Fact]
		public void LicenseManager_WithTheCheckerThatFindsNoKey_LeavesFactorySettingsOff_AndTheOthersOn()
		{
			var features = LicenseManager.Create(new ProductChecker(Product.MyPod, 0)).Features;

			Assert.False(features[ConfigFeatures.FactorySettings].IsEnabled);
			// Of the five features checked, only FactorySettings is expected off.
			Assert.All(new[] { ConfigFeatures.ConfigureDevice, ConfigFeatures.DeviceSettings, ConfigFeatures.InstallFirmware, ConfigFeatures.SettingProfiles },
				feature => Assert.True(features[feature].IsEnabled));
		}
	}
}
