using System.ComponentModel;

namespace GarveNix.LoggingUtility.Enums;

/// <summary>
/// Log file categories.
/// </summary>
public enum LoggingType
{
    #region Log Types
    /// <summary>
    /// Empty is the default value (zero), so an unset LoggingType means no logging; Description
    /// text is the readable label.
    /// </summary>
    [Description( "EMPTY" )] Empty              //No Log At all!
    , [Description( "DEBUG" )] Debug             //Debug Log
    , [Description( "ERROR" )] Error             //General Error Log
    , [Description( "SOFT ERROR" )] SoftError    //Soft Error Log
    , [Description( "HARD ERROR" )] HardError    //Hard Error Log
    #endregion
}
