/*
 * Provides a cut precollector that does no face analysis and returns a preset cut list, empty by
 * default.
 */
using System.Collections.Generic;
using GarveNix.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using GarveNix.GeometryAnalyzer.Models;

namespace GarveNix.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = [];
    /// <summary>
    /// Both arguments are ignored, and each call returns the same list instance, so a caller's
    /// edits show in later calls.
    /// </summary>
    public List<CutInfo> CollectPossibleCuts(
        IParsedElement parsedElement, 
        List<FaceInfo> allFacesCur) =>
        Cuts;
}
