using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace GarveNix.Revit;

/// <summary>
/// Checks that the calling add-in runs in the Revit it was built for.
/// </summary>
public static class CheckCurrentPackageAndSoftware
{
    /// <summary>
    /// True when the Revit API the calling add-in was built against has the major version of the one
    /// loaded.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool Check()
    {
        var loaded = typeof(Autodesk.Revit.DB.Element).Assembly.GetName();
        var builtAgainst = Assembly.GetCallingAssembly().GetReferencedAssemblies().FirstOrDefault(name => name.Name == loaded.Name);
        return builtAgainst != null && builtAgainst.Version.Major == loaded.Version.Major;
    }
}
