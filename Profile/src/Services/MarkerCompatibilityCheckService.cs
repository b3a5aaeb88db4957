using System;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces.Analysis;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.ObjectModel.Models.InterfaceObjects;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility.Exceptions;

namespace Welrevia.Profile.Services
{
    /// <summary>
    /// Checks whether a reference marker table can be applied to samples: black if it was made for another cartridge
    /// type, alignment marker or method, red if it was measured on another cartridge, yellow if it is older or younger
    /// than the valid marker time of its run mode allows, green otherwise.
    /// </summary>
    public class MarkerCompatibilityCheckService : ServiceBase, IMarkerCompatibilityCheckService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MarkerCompatibilityCheckService"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public MarkerCompatibilityCheckService(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Checks the compatibility of a sample with a reference marker table, both given by their values.
        /// </summary>
        /// <returns>The compatibility, judged with the valid marker time of the current run mode.</returns>
        public MarkerCompatibility CheckMarkerCompatibility(string cartridgeTypeNameSample, string cartridgeTypeNameMarkerTable, string alignmentMarkerNameSample,
            string alignmentMarkerNameMarkerTable, string methodNameSample, string methodNameMarkerTable,
            string cartridgeIdSample, string cartridgeIdMarkerTable, DateTime runDateSample, DateTime runDateMarkerTable)
        {
            RunMode runMode = this.ResolveService<ISessionController>().GetCurrentRunMode();
            return this.CheckMarkerCompatibility(cartridgeTypeNameSample, cartridgeTypeNameMarkerTable, alignmentMarkerNameSample, alignmentMarkerNameMarkerTable,
                methodNameSample, methodNameMarkerTable, cartridgeIdSample, cartridgeIdMarkerTable, runDateSample, runDateSample, runDateMarkerTable, runMode);
        }

        /// <summary>
        /// Checks the compatibility of a sample with a reference marker table.
        /// </summary>
        /// <returns>The compatibility.</returns>
        public MarkerCompatibility CheckMarkerCompatibility(string cartridgeTypeNameSample, string alignmentMarkerNameSample, string methodNameSample,
            string cartridgeIdSample, DateTime runDateSample, ReferenceMarkerTable referenceMarkerTable)
        {
            return this.CheckMarkerCompatibility(cartridgeTypeNameSample, alignmentMarkerNameSample, methodNameSample, cartridgeIdSample, runDateSample, runDateSample, referenceMarkerTable);
        }

        /// <summary>
        /// Checks the compatibility of samples run between the two given dates with a reference marker table.
        /// </summary>
        /// <returns>The compatibility.</returns>
        /// <exception cref="WelreviaMarkerCompatibilityCheckServiceException">No reference marker table is given.</exception>
        public MarkerCompatibility CheckMarkerCompatibility(string cartridgeTypeNameSample, string alignmentMarkerNameSample, string methodNameSample,
            string cartridgeIdSample, DateTime runDateSampleStart, DateTime runDateSampleEnd, ReferenceMarkerTable referenceMarkerTable)
        {
            if (referenceMarkerTable == null)
            {
                throw new WelreviaMarkerCompatibilityCheckServiceException();
            }

            string alignmentMarkerNameMarkerTable = referenceMarkerTable.AlignmentMarker == null ? null : referenceMarkerTable.AlignmentMarker.Name;
            return this.CheckMarkerCompatibility(cartridgeTypeNameSample, referenceMarkerTable.CartridgeTypeName, alignmentMarkerNameSample, alignmentMarkerNameMarkerTable,
                methodNameSample, referenceMarkerTable.MethodName, cartridgeIdSample, referenceMarkerTable.CartridgeId, runDateSampleStart, runDateSampleEnd,
                referenceMarkerTable.RunDate, referenceMarkerTable.ReferenceMarkerTableType);
        }

        private MarkerCompatibility CheckMarkerCompatibility(string cartridgeTypeNameSample, string cartridgeTypeNameMarkerTable, string alignmentMarkerNameSample,
            string alignmentMarkerNameMarkerTable, string methodNameSample, string methodNameMarkerTable, string cartridgeIdSample, string cartridgeIdMarkerTable,
            DateTime oldestRunDateSample, DateTime youngestRunDateSample, DateTime runDateMarkerTable, RunMode runMode)
        {
            if (cartridgeTypeNameSample != cartridgeTypeNameMarkerTable
                || methodNameSample != methodNameMarkerTable
                || (!string.IsNullOrEmpty(alignmentMarkerNameSample) && alignmentMarkerNameSample != alignmentMarkerNameMarkerTable))
            {
                return MarkerCompatibility.Black;
            }

            if (cartridgeIdSample != cartridgeIdMarkerTable)
            {
                return MarkerCompatibility.RedCheckFailed;
            }

            int validDays = runMode == RunMode.Dna
                ? this.ResolveService<ISystemSettingsService>().GetSystemConstants().DnaValidMarkerTime
                : this.ResolveService<ISystemSettingsService>().GetSystemConstants().RnaValidMarkerTime;

            if (oldestRunDateSample.Date.AddDays(validDays) >= runDateMarkerTable.Date
                && runDateMarkerTable.Date.AddDays(validDays) >= youngestRunDateSample.Date)
            {
                return MarkerCompatibility.Green;
            }

            return MarkerCompatibility.Yellow;
        }
    }
}
