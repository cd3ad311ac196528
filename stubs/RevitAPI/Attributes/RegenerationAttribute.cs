// Stand-in for Revit's RegenerationAttribute (Autodesk.Revit.Attributes).
using System;

namespace Autodesk.Revit.Attributes;

public enum RegenerationOption
{
    Manual
}

[AttributeUsage(AttributeTargets.Class)]
public class RegenerationAttribute(RegenerationOption option) : Attribute
{
    public RegenerationOption Option { get; } = option;
}
