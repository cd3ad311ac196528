// Stand-in for Revit's IntersectionResultArray (Autodesk.Revit.DB): the points an intersection gives.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class IntersectionResultArray
{
    private readonly List<IntersectionResult> _results;

    internal IntersectionResultArray(IEnumerable<IntersectionResult> results)
    {
        _results = results.ToList();
    }

    public int Size => _results.Count;

    public IntersectionResult get_Item(int index) => _results[index];
}
