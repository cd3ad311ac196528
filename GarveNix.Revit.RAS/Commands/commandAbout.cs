namespace GarveNix.Revit.RAS.Commands
{
    // The dockable menu names this command; its behaviour is not part of these sources.
    public class commandAbout
    {
    }
}
