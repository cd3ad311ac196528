using System.Reflection;
using System.Runtime.CompilerServices;

namespace GarveNix.Revit;

/// <summary>
/// The add-in that makes the call.
/// </summary>
public class CurrentPackage
{
    private CurrentPackage(Assembly assembly)
    {
        DisplayName = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? assembly.GetName().Name;
    }

    /// <summary>
    /// The add-in's product name, as its message boxes show it.
    /// </summary>
    public string DisplayName { get; }

    public static CurrentPackage Package
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => new(Assembly.GetCallingAssembly());
    }
}
