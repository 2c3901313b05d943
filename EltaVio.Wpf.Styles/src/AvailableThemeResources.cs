/*
 * Holds the theme resources, with one shared set and separate light and dark sets looked up by
 * theme type, all created in the constructor.
 */
using System.Collections.Generic;
using EltaVio.Wpf.Styles.Resources;

namespace EltaVio.Wpf.Styles;

internal class AvailableThemeResources
{
	public IThemeResources? CommonResources { get; set; }
	public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();
	
	public AvailableThemeResources()
	{
		CommonResources = new CommonTheme();
		// Dictionary.Add throws on a repeated key, so each theme type can be registered only once.
		ThemesResources.Add(ThemeType.Light, new LightTheme());
		ThemesResources.Add(ThemeType.Dark, new DarkTheme());
	}
}
