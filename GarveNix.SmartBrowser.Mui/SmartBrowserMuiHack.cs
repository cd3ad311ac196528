/*
 * Declares a public class with no fields, methods or base type.
 */
namespace GarveNix.SmartBrowser.Mui;

public class SmartBrowserMuiHack 
{
}
