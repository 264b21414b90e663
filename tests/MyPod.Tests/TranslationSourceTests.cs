using System.Globalization;
using MyPod.Extensions;
using MyPod.Properties;
using Xunit;

namespace MyPod.Tests
{
	public class TranslationSourceTests
	{
		[Fact]
		public void Lookup_ResolvesKey_AndCultureSwitchSetsLookupCulture()
		{
			var source = TranslationSource.Instance;
			var before = source.CurrentCulture;
			try
			{
				Assert.Equal("A_LanguageEnglish_20", source["A_LanguageEnglish_20"]);

				// What the language dialog does when a language is picked.
				var german = new CultureInfo("de");
				Assert.PropertyChanged(source, string.Empty, () => source.CurrentCulture = german);
				Assert.Same(german, strings.Culture);
				Assert.Equal("A_LanguageGerman_20", strings.A_LanguageGerman_20);
			}
			finally
			{
				source.CurrentCulture = before;
			}
		}
	}
}
