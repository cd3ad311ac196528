namespace GarveNix.Wpf.Styles
{
    internal enum ThemeType
    {
        Light,
        Dark
    }
}
