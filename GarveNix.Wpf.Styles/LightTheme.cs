namespace GarveNix.Wpf.Styles
{
    /// <summary>
    /// The light theme's resources.
    /// </summary>
    internal class LightTheme : IThemeResources
    {
    }
}
