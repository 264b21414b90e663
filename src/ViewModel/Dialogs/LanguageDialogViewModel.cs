/*
 * Lets the user pick the UI language. Choosing one saves its culture name in the application
 * settings and switches the translation source to it. Each Language pairs a culture with a
 * localization key and raises a change of LocalizedName whenever the translation culture changes,
 * so displayed names follow the active language.
 */
using EZMetrology.MVVM;
using MyPod.Extensions;
using MyPod.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace MyPod.ViewModel.Dialogs
{
	public class LanguageDialogViewModel : BindableBase
	{
		public class Language : BindableBase
		{
			public static Language English { get; } = new Language("en", "A_LanguageEnglish_20");

			public static Language German { get; } = new Language("de", "A_LanguageGerman_20");


			public CultureInfo Culture { get; }

			public string LocalizationKey { get; }

			public string LocalizedName => TranslationSource.Instance[LocalizationKey];

			// Make Constructor private to prevent creation of anything other than the predefined
			// instances (enum-like behaviour)
			private Language(String cultureName, String localizationKey) : this(new CultureInfo(cultureName), localizationKey) { }
			private Language(CultureInfo culture, String localizationKey)
			{
				Culture = culture ?? throw new ArgumentNullException(nameof(culture));
				LocalizationKey = localizationKey ?? throw new ArgumentNullException(nameof(localizationKey));

				// The weak event manager keeps the long-lived TranslationSource from holding this
				// instance strongly, and only CurrentCulture changes trigger the refresh.
				PropertyChangedEventManager.AddHandler(TranslationSource.Instance, (_, __) => OnPropertyChanged(nameof(LocalizedName)), nameof(TranslationSource.Instance.CurrentCulture));
			}
		}

		public ReadOnlyCollection<Language> AvailableLanguages { get; }

		private Language _selectedLanguage;
		public Language SelectedLanguage
		{
			get => _selectedLanguage;
			set => SetValue(
					ref _selectedLanguage,
					value,
					this,
					(vmdl, prev, curr) =>
					{
						// The culture name is stored and saved before the culture is switched, so
						// the choice carries over to the next start.
						MyPod.Properties.Settings.Default.Language = curr.Culture.Name;
						MyPod.Properties.Settings.Default.Save();
						MyPod.Extensions.TranslationSource.Instance.CurrentCulture = curr.Culture;
					});
		}

		public LanguageDialogViewModel()
		{
			// Only English is offered, although German is also defined.
			AvailableLanguages = new ReadOnlyCollection<Language>(new List<Language>() { Language.English });
			// Picks the language whose culture equals the active one and falls back to English;
			// assigning through the setter also saves and applies that choice.
			SelectedLanguage = AvailableLanguages.FirstOrDefault(lang => lang.Culture == TranslationSource.Instance.CurrentCulture) ?? Language.English;
		}
	}
}
