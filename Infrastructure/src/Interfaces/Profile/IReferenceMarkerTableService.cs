/*
 * Declares the service contract for ReferenceMarkerTable profiles. On top of the generic profile
 * operations, it adds a default name, a create-permission check and reference marker list lookups.
 * The lookups are keyed by method, cartridge type and id, run mode, alignment marker and sample
 * date, or by an EntityDescriptor.
 */
using System;
using System.Collections.Generic;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.Profile
{
    /// <summary>
    /// ReferenceMarkerTable IService.
    /// </summary>
    public interface IReferenceMarkerTableService : IProfileService<ReferenceMarkerTable>, IService
    {
        string GetDefaultName();
        ProfileList LoadReferenceMarkerTableList(string methodName, ReferenceMarkerTable referenceMarkerTable);
        /// <summary>
        /// The overloads differ in their date argument and their return type. One form takes a
        /// single sample run date and another takes an oldest/latest range. Passing a
        /// ReferenceMarkerTable returns a ProfileList, while omitting it returns a list of
        /// ProfileLoadInformation.
        /// </summary>
        ProfileList GetReferenceMarkerList(string methodName, string cartridgeTypeName, string cartridgeId, RunMode referenceMarkerTableType, string alignmentMarkerName, DateTime sampleRunDate, ReferenceMarkerTable referenceMarkerTable);
        List<ProfileLoadInformation> GetReferenceMarkerList(string methodName, string cartridgeTypeName, string cartridgeId, RunMode referenceMarkerTableType, string alignmentMarkerName, DateTime sampleRunDate);
        List<ProfileLoadInformation> GetReferenceMarkerList(string methodName, string cartridgeTypeName, string cartridgeId, RunMode referenceMarkerTableType, string alignmentMarkerName, DateTime oldestSampleDate, DateTime latestSampleDate);
        ProfileList GetReferenceMarkerList(string methodName, string cartridgeTypeName, string cartridgeId, RunMode referenceMarkerTableType, string alignmentMarkerName, DateTime oldestSampleDate, DateTime latestSampleDate, ReferenceMarkerTable referenceMarkerTable);
        /// <summary>
        /// Takes the lookup keys from an EntityDescriptor instead of separate arguments.
        /// </summary>
        ProfileList GetReferenceMarkerList(EntityDescriptor entityDescriptor, ReferenceMarkerTable referenceMarkerTable);
        /// <summary>
        /// Returns a MarkerCompatibility value for the given descriptor and table.
        /// </summary>
        ObjectModel.Models.InterfaceObjects.MarkerCompatibility GetColor(EntityDescriptor entityDescriptor, ReferenceMarkerTable referenceMarkerTable);
        bool HasCreatePermission();
    }
}
