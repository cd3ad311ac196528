namespace GarveNix.Wpf.Styles
{
    /// <summary>
    /// The dark theme's resources.
    /// </summary>
    internal class DarkTheme : IThemeResources
    {
    }
}
