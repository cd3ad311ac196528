namespace GarveNix.GeometryAnalyzer.Models;

public class FaceInfo
{
}
