namespace GarveNix.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

public interface IParsedElement
{
}
