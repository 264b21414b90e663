/*
 * Checks that the shared translation source looks up a key and follows a culture switch, and that
 * a CAN channel setting built from its definition exposes localized text. The first test changes
 * process-wide culture state, so it restores the previous culture whatever the outcome.
 */
using System.Globalization;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.DynamicSettings.Persistence;
using MyPod.Extensions;
using MyPod.Model.DeviceSettings;
using MyPod.Model.DeviceSettings.DefinedSettings;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Properties;
using Xunit;

namespace MyPod.Tests
{
	public class TranslationSourceTests
	{
		[Fact]
		public void Lookup_ResolvesKey_AndCultureSwitchSetsLookupCulture()
		{
			// The instance is shared, so `before` is kept and written back in the finally block;
			// otherwise German would leak into other tests.
			var source = TranslationSource.Instance;
			var before = source.CurrentCulture;
			try
			{
				Assert.Equal("A_LanguageEnglish_20", source["A_LanguageEnglish_20"]);

				// What the language dialog does when a language is picked.
				var german = new CultureInfo("de");
				// An empty property name tells WPF bindings that every indexer value has changed,
				// so all translated text refreshes at once.
				Assert.PropertyChanged(source, string.Empty, () => source.CurrentCulture = german);
				Assert.Same(german, strings.Culture);
			}
			finally
			{
				source.CurrentCulture = before;
			}
		}

		/// <summary>A CAN channel setting made from the device's setting shows its name and tooltip (text = key name).</summary>
		[Fact]
		public void CanChannelSetting_ShowsItsLocalizedNameAndTooltip()
		{
			IDynamicSettingInfo definition = CanSettings.Channel2Enabled_Any_0000;
			// The definition is wrapped around a device-side setting that carries its unique key
			// and the value true, and the result is cast to the known-setting type.
			var setting = (KnownDynamicSetting)definition.CreateDynamicSetting(
				new EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting(new DynamicSettingInfo(definition.UniqueKey, new DataTypeValue(true))));

			Assert.Equal("A_CanChannel2Enabled_255", setting.LocalName);
			Assert.Equal("A_CanChannelEnabledToolTip_255", setting.LocalToolTip);
		}
	}
}
