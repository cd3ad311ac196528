// Stand-in for the Ac.Mui localization library: texts come from each assembly's own string resources
// for the current Language, else from the given default.
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Ac.Mui;

public static class Localization
{
    private static readonly ConcurrentDictionary<Assembly, ResourceManager[]> Managers = new();

    private static readonly Regex MultilanguageCode = new(@"^\{ML:(?<code>[^|}]+)(\|(?<text>[^}]*))?\}$");

    /// <summary>The language code, such as "en", whose texts are read.</summary>
    public static string Language { get; set; } = "en";

    /// <summary>The text of the key in the calling assembly, else the key itself.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string key) => Find(Assembly.GetCallingAssembly(), key) ?? key;

    /// <summary>The text of the key in the calling assembly, else the default.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string key, string defaultValue) => Find(Assembly.GetCallingAssembly(), key) ?? defaultValue;

    /// <summary>
    /// The text of a code written {ML:Code|Default text} in the assembly, else the code's own default
    /// text, else defaultValue.
    /// </summary>
    public static string GetString(Assembly assembly, string mlCode, string defaultValue)
    {
        var match = MultilanguageCode.Match(mlCode ?? "");
        if (!match.Success)
            return defaultValue;
        var text = match.Groups["text"];
        return Find(assembly, match.Groups["code"].Value) ?? (text.Success ? text.Value : defaultValue);
    }

    /// <summary>The text of the name in the assembly with the arguments put in its {0}, {1}… places.</summary>
    public static string GetString(Assembly assembly, string name, object[] arguments) =>
        string.Format(Find(assembly, name) ?? name, arguments);

    /// <summary>Translates each control, the container and those within it, whose Text is a multilanguage code.</summary>
    public static void SetControlsText(Control container) => SetControlsText(container, container.GetType().Assembly);

    private static void SetControlsText(Control control, Assembly assembly)
    {
        if (MultilanguageCode.IsMatch(control.Text ?? ""))
            control.Text = GetString(assembly, control.Text, control.Text);
        foreach (Control child in control.Controls)
            SetControlsText(child, assembly);
    }

    private static string Find(Assembly assembly, string key)
    {
        var culture = new CultureInfo(Language);
        return Managers.GetOrAdd(assembly, _ => assembly.GetManifestResourceNames()
                .Where(name => name.EndsWith(".resources"))
                .Select(name => new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly))
                .ToArray())
            .Select(manager => manager.GetString(key, culture))
            .FirstOrDefault(text => text != null);
    }
}
