using ResourceBase;

// Lets ResourceUtil pick the dictionary of the current culture.
[assembly: LocalizationResource("en-US", Name = "en-US", ResourceClassPath = "LanguageResource.EnglishResource")]
[assembly: LocalizationResource("fr-FR", Name = "fr-FR", ResourceClassPath = "LanguageResource.FrenchResource")]
