/*
 * Holds the state for inserting a floor. The constructor takes Revit handles from the active
 * document and caches the fields of the floor information it is given. The public members carry
 * results back to the caller.
 */
using System.Collections.Generic;
using GarveNix.Revit.SmartFloors.Common;
using Autodesk.Revit.UI;

namespace GarveNix.Revit.SmartFloors.Functions
{
    public partial class InsertionFunction
    {
        /// <summary>
        /// Public fields to pass back to the server class.
        /// </summary>
        public bool noSupports;
        public Autodesk.Revit.DB.Floor insertedFloor;
        public string VoidName
        {
            get { return _voidName; }
            set { _voidName = value; }
        }

        /// <summary>
        /// Starts empty so VoidName returns a non-null string before anything assigns it.
        /// </summary>
        private string _voidName = string.Empty;

        //private funcitional service members
        private List<PointCollection> _floorContourPointsCollection;        
        private Autodesk.Revit.DB.Document _document;
        private UIDocument _uidoc;        
        private bool _notParallel;
        private Autodesk.Revit.Creation.Application _appCreation;
        private Autodesk.Revit.DB.XYZ _normalVector;
        private Autodesk.Revit.DB.XYZ _layoutDirection;
        private string _contourType;
        private UIApplication _uiApp;
        private FloorInsertionInformation _floorInformation;
        private Autodesk.Revit.ApplicationServices.Application _applicationServices;
        private string _groupId;
        private InsertionSupportInformation _insertionInformation;

        //Constructors
        public InsertionFunction(UIApplication uiApp, FloorInsertionInformation floorInformation, List<PointCollection> floorContourPointsCollection,
            string groupID, InsertionSupportInformation insertionInformation)
        {            
            _uiApp = uiApp;
            _document = _uiApp.ActiveUIDocument.Document;
            // Wraps the same document as the active UI document; the application services below
            // are reached through this wrapper.
            _uidoc = new UIDocument(_document);
            // Creation factory taken from the document's own application.
            _appCreation = _document.Application.Create;
            _applicationServices = _uidoc.Application.Application;
            _floorInformation = floorInformation;
            _floorContourPointsCollection = floorContourPointsCollection;
            // These four values are read once here, so reassigning the fields on floorInformation
            // after construction does not change them.
            _notParallel = floorInformation.notParallel;
            _normalVector = floorInformation.normalVector;
            _layoutDirection = floorInformation.layoutDirection;
            _contourType = floorInformation.contourType;
            _groupId = groupID;
            // Kept next to floorInformation for later use by other members of this class.
            _insertionInformation = insertionInformation;
        }
    }
}
