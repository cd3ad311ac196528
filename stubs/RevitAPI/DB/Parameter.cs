// Stand-in for Revit's Parameter (Autodesk.Revit.DB): a number in feet.
namespace Autodesk.Revit.DB;

public class Parameter
{
    private double _value;

    public double AsDouble() => _value;

    public bool Set(double value)
    {
        _value = value;
        return true;
    }
}
