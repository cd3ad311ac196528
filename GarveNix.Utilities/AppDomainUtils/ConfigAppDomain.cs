using System.Configuration;

namespace GarveNix.Utilities.AppDomainUtils;

public static class ConfigAppDomain
{
    /// <summary>
    /// The "Language" setting of the application domain's configuration file, else the default.
    /// </summary>
    public static string GetDesiredLanguage(string defaultLanguage)
    {
        var language = ConfigurationManager.AppSettings["Language"];
        return string.IsNullOrEmpty(language) ? defaultLanguage : language;
    }
}
