/*
 * Collects theme resources: one common set, plus a per-theme set keyed by ThemeType that the
 * constructor fills with the light and dark themes.
 */
using System.Collections.Generic;

namespace GarveNix.Wpf.Styles
{
    internal class AvailableThemeResources
    {
        public IThemeResources CommonResources { get; set; }

        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();


        public AvailableThemeResources()
        {
            CommonResources = new CommonTheme();
            // Dictionary.Add throws on a duplicate key, so each ThemeType can be added only once.
            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }
    }
}
