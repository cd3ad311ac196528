namespace GarveNix.Wpf.Styles
{
    /// <summary>
    /// The resources every theme shares.
    /// </summary>
    internal class CommonTheme : IThemeResources
    {
    }
}
