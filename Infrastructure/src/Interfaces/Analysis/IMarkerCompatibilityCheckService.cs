/*
 * Declares three overloads that compare a sample's cartridge type, alignment marker, method,
 * cartridge id and run date with a marker table's values and return a MarkerCompatibility.
 */
using System;
using Welrevia.ObjectModel.Models.InterfaceObjects;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

namespace Welrevia.Infrastructure.Interfaces.Analysis
{
    public interface IMarkerCompatibilityCheckService : IService
    {
        /// <summary>
        /// Takes each marker table value as a separate argument, paired field by field with the
        /// sample's value.
        /// </summary>
        MarkerCompatibility CheckMarkerCompatibility(string cartridgeTypeNameSample, string cartridgeTypeNameMarkerTable, string alignmentMarkerNameSample,
            string alignmentMarkerNameMarkerTable, string methodNameSample, string methodNameMarkerTable,
            string cartridgeIdSample, string cartridgeIdMarkerTable, DateTime runDateSample, DateTime runDateMarkerTable);

        MarkerCompatibility CheckMarkerCompatibility(string cartridgeTypeNameSample, string alignmentMarkerNameSample, string methodNameSample,
            string cartridgeIdSample, DateTime runDateSample, ReferenceMarkerTable referenceMarkerTable);

        /// <summary>
        /// Takes a start and an end run date for the sample instead of a single run date.
        /// </summary>
        MarkerCompatibility CheckMarkerCompatibility(string cartridgeTypeNameSample, string alignmentMarkerNameSample, string methodNameSample,
            string cartridgeIdSample, DateTime runDateSampleStart, DateTime runDateSampleEnd, ReferenceMarkerTable referenceMarkerTable);
    }
}
