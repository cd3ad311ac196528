namespace GarveNix.Wpf.Common;

/// <summary>
/// Constructed by the preloader so that this library is loaded before the screens open.
/// </summary>
public class Preload
{
}
