using ResourceBase;

// Lets ResourceUtil find this theme by the name in the CurrentTheme setting.
[assembly: StyleResource("GoldenBlack", ResourceClassPath = "GoldenBlack.GoldResource")]
