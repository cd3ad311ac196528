// Stand-in for Revit's TransactionAttribute (Autodesk.Revit.Attributes).
using System;

namespace Autodesk.Revit.Attributes;

public enum TransactionMode
{
    Manual,
    ReadOnly
}

[AttributeUsage(AttributeTargets.Class)]
public class TransactionAttribute(TransactionMode mode) : Attribute
{
    public TransactionMode Mode { get; } = mode;
}
