namespace GarveNix.Wpf.Styles
{
    /// <summary>
    /// Constructed by the preloader so that this library is loaded before the screens open.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
