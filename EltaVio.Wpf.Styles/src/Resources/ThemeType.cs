/*
 * Names the two theme choices, Light with value 0 and Dark with value 1.
 */
namespace EltaVio.Wpf.Styles.Resources;

public enum ThemeType
{
	Light,
	Dark
}
