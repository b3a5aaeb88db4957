namespace Welrevia.CommonServices.RecentlyUsed
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Unity;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.InterfaceObjects;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
    using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;

    /// <summary>
    /// What the current user used last: profiles, experiments and plates (newest first, at most
    /// <see cref="MaxEntries"/> of each), lots, buffers and the last run mode and settings type, kept in the
    /// user's own signed file.
    /// </summary>
    public class UserLruService : IUserLruService
    {
        /// <summary>
        /// The number of names kept per list.
        /// </summary>
        internal const int MaxEntries = 20;

        private readonly IUnityContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserLruService"/> class.
        /// </summary>
        /// <param name="container">The container that holds the persistence and session services.</param>
        public UserLruService(IUnityContainer container)
        {
            this.container = container;
        }

        private IPersistenceService Persistence
        {
            get { return this.container.Resolve<IPersistenceService>(); }
        }

        private string UserName
        {
            get { return this.container.Resolve<ISessionController>().GetCurrentUserName(); }
        }

        /// <inheritdoc />
        public List<string> GetRecentlyUsedProcessProfiles() { return this.Load().NamesRecentlyUsedProcessProfiles.ToList(); }

        /// <inheritdoc />
        public void SetLastUsedProcessProfile(string processProfile) { this.Update(r => PutFirst(r.NamesRecentlyUsedProcessProfiles, processProfile)); }

        /// <inheritdoc />
        public List<string> GetRecentlyUsedReportExportProfiles() { return this.Load().NamesRecentlyUsedReportExportProfiles.ToList(); }

        /// <inheritdoc />
        public void SetLastUsedReportExportProfile(string reportExportProfile) { this.Update(r => PutFirst(r.NamesRecentlyUsedReportExportProfiles, reportExportProfile)); }

        /// <inheritdoc />
        public List<string> GetRecentlyUsedAnalysisProfiles() { return this.Load().NamesRecentlyUsedAnalysisProfiles.ToList(); }

        /// <inheritdoc />
        public void SetLastUsedAnalysisProfile(string analysisProfile) { this.Update(r => PutFirst(r.NamesRecentlyUsedAnalysisProfiles, analysisProfile)); }

        /// <inheritdoc />
        public List<string> GetRecentlyUsedBinaryPeakTable() { return this.Load().NamesRecentlyUsedBinaryPeakTableProfiles.ToList(); }

        /// <inheritdoc />
        public void SetLastUsedBinaryPeakTable(string binaryPeakTable) { this.Update(r => PutFirst(r.NamesRecentlyUsedBinaryPeakTableProfiles, binaryPeakTable)); }

        /// <inheritdoc />
        public List<string> GetRecentlyUsedExperiments() { return this.Load().NamesRecentlyUsedExperiments.ToList(); }

        /// <inheritdoc />
        public void SetLastUsedExperiment(string experiment) { this.Update(r => PutFirst(r.NamesRecentlyUsedExperiments, experiment)); }

        /// <inheritdoc />
        public List<string> GetRecentlyUsedPlates() { return this.Load().NamesRecentlyUsedPlates.ToList(); }

        /// <inheritdoc />
        public void SetLastUsedPlate(string plate) { this.Update(r => PutFirst(r.NamesRecentlyUsedPlates, plate)); }

        /// <inheritdoc />
        public bool GetLastUsedExportCsv() { return this.Load().ExportCsv; }

        /// <inheritdoc />
        public bool GetLastUsedExportXml() { return this.Load().ExportXml; }

        /// <inheritdoc />
        public void SetLastExportCsv(bool lastUsedExportCsv) { this.Update(r => r.ExportCsv = lastUsedExportCsv); }

        /// <inheritdoc />
        public void SetLastExportXml(bool lastUsedExportXml) { this.Update(r => r.ExportXml = lastUsedExportXml); }

        /// <summary>
        /// Gets the experiment explorer's last session of the current run mode.
        /// </summary>
        /// <returns>The session information, or null.</returns>
        public ExperimentExplorerSessionInformation LoadExperimentExplorerSessionInformation()
        {
            RecentlyUsedProfilesAndMode recentlyUsed = this.Load();
            return this.CurrentRunMode == RunMode.Rna ? recentlyUsed.LastRnaExperimentExplorerSessionInformation : recentlyUsed.LastDnaExperimentExplorerSessionInformation;
        }

        /// <summary>
        /// Keeps the experiment explorer's session of the current run mode.
        /// </summary>
        /// <param name="experimentExplorerSessionInformation">The session information.</param>
        public void SaveExperimentExplorerSessionInformation(ExperimentExplorerSessionInformation experimentExplorerSessionInformation)
        {
            RunMode mode = this.CurrentRunMode;
            this.Update(r =>
            {
                if (mode == RunMode.Rna)
                {
                    r.LastRnaExperimentExplorerSessionInformation = experimentExplorerSessionInformation;
                }
                else
                {
                    r.LastDnaExperimentExplorerSessionInformation = experimentExplorerSessionInformation;
                }
            });
        }

        /// <summary>
        /// Loads the newest recently used process profile of the cartridge type and profile type.
        /// </summary>
        /// <param name="cartridgeType">The cartridge type.</param>
        /// <param name="processProfileType">The profile type.</param>
        /// <returns>The profile, or null.</returns>
        public ProcessProfile LoadLastProcessProfile(CartridgeType cartridgeType, ProcessProfileType processProfileType)
        {
            return this.LoadFirst<ProcessProfile>(EntityType.ProcessProfile, this.GetRecentlyUsedProcessProfiles(), p => p.ProcessProfileType == processProfileType
                && (cartridgeType == null || (p.RequiredCartridgeType != null && p.RequiredCartridgeType.Name == cartridgeType.Name)));
        }

        /// <inheritdoc />
        public AnalysisProfile LoadLastAnalysisProfile()
        {
            return this.LoadFirst<AnalysisProfile>(EntityType.AnalysisProfile, this.GetRecentlyUsedAnalysisProfiles(), p => true);
        }

        /// <inheritdoc />
        public ReportExportProfile LoadLastReportExportProfile(ReportExportProfileType reportExportProfileType)
        {
            return this.LoadFirst<ReportExportProfile>(EntityType.ReportExportProfile, this.GetRecentlyUsedReportExportProfiles(), p => p.ReportExportProfileType == reportExportProfileType);
        }

        /// <inheritdoc />
        public BinaryPeakDefinitionTable LoadLastBinaryPeakDefinitionTable()
        {
            return this.LoadFirst<BinaryPeakDefinitionTable>(EntityType.BinaryPeakDefinitionTable, this.GetRecentlyUsedBinaryPeakTable(), p => true);
        }

        /// <inheritdoc />
        public string GetLastAlignmentMarkerLot(string alignmentMarkerType) { return LotOf(this.Load().LastAlignmentMarkerLot, alignmentMarkerType); }

        /// <inheritdoc />
        public string GetLastSizeMarkerLot(string sizeMarkerType) { return LotOf(this.Load().LastSizeMarkerLot, sizeMarkerType); }

        /// <inheritdoc />
        public string GetLastAlignmentMarker() { return this.Load().LastAlignmentMarker; }

        /// <inheritdoc />
        public string GetLastWashBuffer() { return this.Load().LastWashBuffer; }

        /// <inheritdoc />
        public string GetLastDilutionBuffer() { return this.Load().LastDilutionBuffer; }

        /// <inheritdoc />
        public string GetLastSeperationBuffer() { return this.Load().LastSeperationBuffer; }

        /// <inheritdoc />
        public string GetLastMaterialNumber() { return this.Load().LastMaterialNumber; }

        /// <inheritdoc />
        public string GetLastMeasurementNumber() { return this.Load().LastMeasurementNumber; }

        /// <inheritdoc />
        public string GetLastTemperature() { return this.Load().LastTemperature; }

        /// <inheritdoc />
        public string GetLabHumidity() { return this.Load().LabHumidity; }

        /// <inheritdoc />
        public RunMode GetLastUsedMode() { return this.Load().LastUsedMode; }

        /// <inheritdoc />
        public void SetLastAlignmentMarker(string lastAlignmentMarker) { this.Update(r => r.LastAlignmentMarker = lastAlignmentMarker); }

        /// <inheritdoc />
        public void SetLastWashBuffer(string lastWashBuffer) { this.Update(r => r.LastWashBuffer = lastWashBuffer); }

        /// <inheritdoc />
        public void SetLastDilutionBuffer(string lastDilutionBuffer) { this.Update(r => r.LastDilutionBuffer = lastDilutionBuffer); }

        /// <inheritdoc />
        public void SetLastSeperationBuffer(string lastSeperationBuffer) { this.Update(r => r.LastSeperationBuffer = lastSeperationBuffer); }

        /// <inheritdoc />
        public void SetLastMaterialNumber(string lastMaterialNumber) { this.Update(r => r.LastMaterialNumber = lastMaterialNumber); }

        /// <inheritdoc />
        public void SetLastMeasurementNumber(string lastMeasurementNumber) { this.Update(r => r.LastMeasurementNumber = lastMeasurementNumber); }

        /// <inheritdoc />
        public void SetLastTemperature(string lastTemperature) { this.Update(r => r.LastTemperature = lastTemperature); }

        /// <inheritdoc />
        public void SetLabHumidity(string labHumidity) { this.Update(r => r.LabHumidity = labHumidity); }

        /// <inheritdoc />
        public void SetLastSizeMarkerLot(string sizeMarkerLot, string sizeMarkerType)
        {
            this.Update(r => r.LastSizeMarkerLot = new ProfileLotInformation { ProfileName = sizeMarkerType, LotNumber = sizeMarkerLot });
        }

        /// <inheritdoc />
        public void SetLastAlignmentMarkerLot(string alignmentMarkerLot, string alignmentMarkerType)
        {
            this.Update(r => r.LastAlignmentMarkerLot = new ProfileLotInformation { ProfileName = alignmentMarkerType, LotNumber = alignmentMarkerLot });
        }

        /// <inheritdoc />
        public SettingsType GetLastUsedSettingsType() { return this.Load().LastUsedSettingsType; }

        /// <inheritdoc />
        public void SetLastUsedSettingsType(SettingsType settingsType) { this.Update(r => r.LastUsedSettingsType = settingsType); }

        /// <inheritdoc />
        public void SetLastUsedMode(RunMode runMode) { this.Update(r => r.LastUsedMode = runMode); }

        private RunMode CurrentRunMode
        {
            get { return this.container.Resolve<ISessionController>().GetCurrentRunMode(); }
        }

        private static void PutFirst(List<string> names, string name)
        {
            names.Remove(name);
            names.Insert(0, name);
            if (names.Count > MaxEntries)
            {
                names.RemoveRange(MaxEntries, names.Count - MaxEntries);
            }
        }

        private static string LotOf(ProfileLotInformation lot, string profileName)
        {
            return lot != null && lot.ProfileName == profileName ? lot.LotNumber : null;
        }

        private RecentlyUsedProfilesAndMode Load()
        {
            string user = this.UserName;
            if (user == null || !this.Persistence.IsFileExists(EntityType.RecentlyUsedProfiles, user))
            {
                return new RecentlyUsedProfilesAndMode { Name = user };
            }

            return (RecentlyUsedProfilesAndMode)this.Persistence.Load(EntityType.RecentlyUsedProfiles, user, true);
        }

        private void Update(Action<RecentlyUsedProfilesAndMode> change)
        {
            string user = this.UserName;
            if (user == null)
            {
                return;
            }

            RecentlyUsedProfilesAndMode recentlyUsed = this.Load();
            change(recentlyUsed);
            recentlyUsed.Name = user;
            this.Persistence.Save(EntityType.RecentlyUsedProfiles, recentlyUsed, user, true);
        }

        private T LoadFirst<T>(EntityType entityType, IEnumerable<string> names, Func<T, bool> accept)
            where T : class
        {
            foreach (string name in names.Where(n => this.Persistence.IsFileExists(entityType, n)))
            {
                T profile = this.Persistence.Load(entityType, name, true) as T;
                if (profile != null && accept(profile))
                {
                    return profile;
                }
            }

            return null;
        }
    }
}
