namespace GarveNix.GeometryAnalyzer.Models;

public class CutInfo
{
}
