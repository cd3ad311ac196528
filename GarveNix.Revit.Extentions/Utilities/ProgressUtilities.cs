namespace GarveNix.Revit.Extentions.Utilities
{
    public static class ProgressUtilities
    {
        /// <summary>
        /// Hides the progress window before a message is shown. None of these parts opens one, so there
        /// is nothing to hide yet.
        /// </summary>
        public static void Hide()
        {
        }
    }
}
