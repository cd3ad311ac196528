// Stand-in for the Ac.Mui localization library's culture helper.
using System.Globalization;
using System.Threading;

namespace Ac.Mui.Utils;

public static class Culture
{
    /// <summary>Gives the thread back the culture and UI culture the system was installed with.</summary>
    public static void ResetCurrentCultureToOriginal()
    {
        Thread.CurrentThread.CurrentCulture = CultureInfo.InstalledUICulture;
        Thread.CurrentThread.CurrentUICulture = CultureInfo.InstalledUICulture;
    }
}
