/*
 * Plain holder for data-load settings: two project-source flags and a path, all public fields.
 */
namespace GarveNix.Revit.RAS.Forms
{
    public class DataLoadConfigurationFields
    {
        public bool RoomFromProject;
        public bool SpaceFromProject;
        /// <summary>
        /// Starts empty rather than null; the path constructor stores its argument unchanged, even
        /// a null.
        /// </summary>
        public string Path = string.Empty;

        public DataLoadConfigurationFields()
        {
        }

        public DataLoadConfigurationFields(string path)
        {
            Path = path;
        }
    }
}
