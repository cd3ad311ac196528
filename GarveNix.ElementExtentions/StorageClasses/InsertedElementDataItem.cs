using Autodesk.Revit.DB;

namespace GarveNix.ElementExtentions.StorageClasses
{
    /// <summary>
    /// An inserted element and the element it was inserted for.
    /// </summary>
    public class InsertedElementDataItem
    {
        public Element RelatedElement;
        public Element InsertedElement;
    }
}
