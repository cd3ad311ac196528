/*
 * Bundles Revit category, family and type element ids with a preview bitmap in one mutable object,
 * filled by either constructor and changeable afterwards through read-write properties.
 */
using System.Drawing;
using Autodesk.Revit.DB;

namespace GarveNix.Revit.Extentions.Common.Controls
{
    public class TreeNodeTagInfo
    {
        private ElementId _categoryId;
        private Bitmap _previewImage;
        
        /// <summary>
        /// Neither constructor sets this flag, so it stays false until a caller assigns it.
        /// </summary>
        public bool NoImage { get; set; }

        private ElementId _typeId;
        private ElementId _familyId;

        /// <summary>
        /// This overload never assigns the family id, so FamilyId reads null until set through its
        /// property.
        /// </summary>
        public TreeNodeTagInfo(ElementId catId, ElementId typeId, Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            _previewImage = image;            
        }

        /// <summary>
        /// Arguments run category, family, type, so the type id moves from second to third place
        /// compared with the shorter overload.
        /// </summary>
        public TreeNodeTagInfo(ElementId catId, ElementId famId, ElementId typeId, Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            _familyId = famId;
            _previewImage = image;
        }

        public ElementId TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        public ElementId FamilyId
        {
            get { return _familyId; }
            set { _familyId = value; }
        }

        public Bitmap PreviewImage
        {
            get { return _previewImage; }
            set { _previewImage = value; }
        }

        public ElementId CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }
    }
}
