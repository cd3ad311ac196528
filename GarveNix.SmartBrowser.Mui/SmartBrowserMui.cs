using System.Windows.Forms;
using Ac.Mui;
using System.Runtime.CompilerServices;

namespace GarveNix.SmartBrowser.Mui;

public static class SmartBrowserMui 
{
  /// <summary>
  /// Gets a localized string from a multilanguage code.
  /// </summary>
  /// <param name="mlCode">Multilanguage code {ML:Code|Default text}</param>
  /// <param name="defaultValue">The value to return if the multilanguage code is not found.</param>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static string GetString(string mlCode, string defaultValue = "")
  {
    // Always looks up this library's assembly, whatever assembly makes the call.
    return Localization.GetString(typeof(SmartBrowserMui).Assembly, mlCode, defaultValue);
  }

  /// <summary>
  /// Gets a localized string from a multilanguage code.
  /// </summary>
  /// <param name="name">XML attribute name with the multilanguage code.</param>
  /// <param name="arguments">Named parameters array</param>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static string GetString(string name, object[] arguments) 
  {
    // Looks up texts in the calling assembly. NoInlining keeps this method's own frame, so the
    // result is the direct caller and not the caller's caller.
    return Localization.GetString(System.Reflection.Assembly.GetCallingAssembly(), name, arguments);
  }

  /// <summary>
  /// Translates the texts of the controls using multilanguage codes.
  /// </summary>
  public static void SetControlsText(Control container)
  {
    Localization.SetControlsText(container);
  }
}
