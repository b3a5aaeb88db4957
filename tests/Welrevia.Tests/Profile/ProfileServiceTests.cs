namespace Welrevia.Tests.Profile
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Unity;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Profile;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
    using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
    using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData.QCReportExportData;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Profile.Services;
    using Welrevia.Utility.Exceptions;
    using Xunit;

    public class ProfileServiceTests : IDisposable
    {
        private readonly ProfileContext context = new ProfileContext();

        public void Dispose()
        {
            this.context.Dispose();
        }

        private static Method Method(string name, string cartridgeTypeName)
        {
            return new Method { Name = name, RequiredCartridgeType = new CartridgeType { Name = cartridgeTypeName } };
        }

        [Fact]
        public void NewProfiles_TakeTheDefaultsOfTheirTypeAndOfTheRunMode()
        {
            this.context.LogOn("ann", "Administrator", RunMode.Rna);
            IProcessProfileService processProfiles = this.context.Resolve<IProcessProfileService>();

            ProcessProfile profile = processProfiles.NewProcessProfile(new CartridgeType { Name = "RNA cartridge" }, ProcessProfileType.CartridgeRnaQC);

            Assert.Equal(processProfiles.GetDefaultName(), profile.Name);
            QCAnalysisCartridgeRna qc = Assert.IsType<QCAnalysisCartridgeRna>(profile.AnalysisInstructions[0].MarkerProfile);
            Assert.Equal(100, qc.RawCountCriterion.LowerLimit);
            Assert.Equal(60000L, qc.CartridgeDependentCurrentCriterion.UpperLimit);
            Assert.Equal(1, qc.MeasurementTime);
            Assert.Equal(2f, profile.AnalysisInstructions[0].AnalysisProfile.ParameterSetBaselineFilter[0].Window);
            Assert.Equal(ReportExportProfileType.QCCartridgeRna, profile.ReportExportProfile.ReportExportProfileType);
            Assert.True(Assert.IsType<QCCartridgeRnaReportExportConfiguration>(profile.ReportExportProfile.ReportExportProfileContent).Show28S18SRatio);
            Assert.Single(profile.RunProfiles);

            // An RNA user who may not perform QC profiles gets the RNA analysis defaults.
            SystemConstants constants = this.context.Resolve<ISystemSettingsService>().GetSystemConstants();
            constants.DefaultRnaAnalysisProfileSuspendIntegrationStart = 1.5f;
            constants.DefaultRnaAnalysisProfileSuspendIntegrationEnd = 4f;
            this.context.Resolve<IPersistenceService>().Save(EntityType.SystemConstants, constants, constants.Name, true);
            this.context.LogOn("rita", "Administrator", RunMode.Rna, role => role.Permissions.RemoveAll(p => p.PermissionObject == PermissionObject.PerformQCProfile));

            AnalysisProfile analysisProfile = this.context.Resolve<IAnalysisProfileService>().NewAnalysisProfile();

            Assert.Equal(WindowLength.Length15, analysisProfile.ParameterDataSmoothingFilter.WindowLengthValue);
            Assert.Equal(1.5f, analysisProfile.ParameterSetSuspensionIntegration[0].Start);
            Assert.Equal(4f, analysisProfile.ParameterSetSuspensionIntegration[0].End);
        }

        [Fact]
        public void Save_NeedsTheRights_ANameOfLettersDigitsSpacesAndDashes_AndNotTheDefaultName()
        {
            this.context.LogOn("ann", "Administrator", RunMode.Dna);
            IMethodService methods = this.context.Resolve<IMethodService>();
            Method method = methods.NewMethod(new CartridgeType { Name = "DNA cartridge" });

            Assert.Throws<WelreviaProfileServiceException>(() => methods.Save(method, method.Name));
            method.Name = "PCR/1";
            Assert.Throws<WelreviaProfileServiceException>(() => methods.Save(method, methods.GetDefaultName()));
            method.Name = "PCR 1";
            methods.Save(method, methods.GetDefaultName());
            Method copy = Method("PCR 1", "DNA cartridge");
            Assert.Throws<WelreviaProfileServiceException>(() => methods.Save(copy, "PCR 0"));

            this.context.LogOn("uwe", "User", RunMode.Dna);
            Assert.Throws<WelreviaProfileServiceException>(() => methods.Save(method, method.Name));
            Assert.Throws<WelreviaProfileServiceException>(() => methods.Delete("PCR 1"));
            Assert.True(methods.IsProfileExists("PCR 1"));
        }

        [Fact]
        public void Save_CountsTheVersionUp_KeepsTheCreationDate_NamesTheUser_AndTheLoadChecksTheSignature()
        {
            this.context.LogOn("ann", "Administrator", RunMode.Dna);
            IMethodService methods = this.context.Resolve<IMethodService>();
            Method method = Method("PCR 1", "DNA cartridge");
            method.Comment = "original";

            methods.Save(method, null);
            DateTime created = method.CreationDate;
            methods.Save(method, "PCR 1");

            Method loaded = methods.GetByName("PCR 1", true);
            Assert.Equal("2", loaded.Version);
            Assert.Equal(created, loaded.CreationDate);
            Assert.NotEqual(DateTime.MinValue, created);
            Assert.InRange(loaded.LastChange, created, DateTime.Now);
            Assert.Equal("ann", loaded.UserId);

            string file = Directory.GetFiles(this.context.Resolve<IPersistenceService>().GetEntityDir(EntityType.Method), "PCR 1.*").Single();
            File.WriteAllText(file, File.ReadAllText(file).Replace("original", "tampered"));
            Assert.Throws<WelreviaPersistenceException>(() => methods.GetByName("PCR 1", true));
            Assert.Equal("tampered", methods.GetByName("PCR 1", false).Comment);
        }

        [Fact]
        public void Save_RunsPostSaveOnlyWhenPreSaveGoesOn()
        {
            this.context.LogOn("ann", "Administrator", RunMode.Dna);
            RefusingMethodService methods = new RefusingMethodService(this.context.Resolve<IUnityContainer>());

            methods.Save(Method("PCR 1", "DNA cartridge"), null);

            Assert.False(methods.IsProfileExists("PCR 1"));
            Assert.Equal(0, methods.PostSaveCalls);
        }

        [Fact]
        public void Lists_AreFiltered_PutTheRecentlyUsedFirst_StartWithTheDefaultEntry_AndMarkUnsavedChanges()
        {
            this.context.LogOn("ann", "Administrator", RunMode.Dna);
            IMethodService methods = this.context.Resolve<IMethodService>();
            Method first = Method("PCR 1", "Cartridge A");
            methods.Save(first, null);
            methods.Save(Method("PCR 2", "Cartridge B"), null);

            ProfileList list = methods.LoadMethodList("Cartridge A", first);
            Assert.Equal(new List<string> { methods.GetDefaultName(), "PCR 1" }, list.Profiles.Select(p => p.Name).ToList());
            Assert.Equal("PCR 1", list.SelectedProfile.Name);

            first.SampleInjectionTime = 7;
            Assert.Equal("*PCR 1", methods.LoadMethodList("Cartridge A", first).Profiles[0].Name);
            Assert.Equal("*" + methods.GetDefaultName(), methods.LoadMethodList(null, methods.NewMethod(null)).SelectedProfile.Name);

            IAnalysisProfileService analysisProfiles = this.context.Resolve<IAnalysisProfileService>();
            foreach (string name in new[] { "A1", "A2", "A3" })
            {
                analysisProfiles.Save(new AnalysisProfile { Name = name }, null);
            }

            analysisProfiles.GetByName("A1", true);
            Assert.Equal(new List<string> { analysisProfiles.GetDefaultName(), "A1", "A3", "A2" }, analysisProfiles.GetAllNames().Select(p => p.Name).ToList());

            Assert.True(methods.IsProfileExists("PCR 2"));
            methods.Delete("PCR 2");
            Assert.False(methods.IsProfileExists("PCR 2"));
        }

        [Fact]
        public void MarkerAndCartridgeTypeLists_HoldOnlyTheProfilesOfTheCurrentRunMode()
        {
            this.context.LogOn("ann", "Administrator", RunMode.Dna);
            ISizeMarkerService sizeMarkers = this.context.Resolve<ISizeMarkerService>();
            foreach (RunMode mode in new[] { RunMode.Dna, RunMode.Rna })
            {
                SizeMarker sizeMarker = sizeMarkers.NewSizeMarker(mode);
                sizeMarker.Name = "Ladder " + mode;
                sizeMarkers.Save(sizeMarker, null);
            }

            IAlignmentMarkerService alignmentMarkers = this.context.Resolve<IAlignmentMarkerService>();
            alignmentMarkers.Save(new AlignmentMarker { Name = "AM two", AlignmentMarkerType = Peaks.TwoPeaks }, null);
            alignmentMarkers.Save(new AlignmentMarker { Name = "AM one", AlignmentMarkerType = Peaks.OnePeaks }, null);

            IPersistenceService persistence = this.context.Resolve<IPersistenceService>();
            persistence.Save(EntityType.CatridgeType, new CartridgeType { Name = "DNA IVD", Ivd = true, RunMode = RunMode.Dna }, "DNA IVD", false);
            persistence.Save(EntityType.CatridgeType, new CartridgeType { Name = "RNA IVD", Ivd = true, RunMode = RunMode.Rna }, "RNA IVD", false);

            Assert.Equal(new List<string> { sizeMarkers.GetDefaultName(), "Ladder Dna" }, sizeMarkers.GetAllNames().Select(p => p.Name).ToList());
            Assert.Equal(new List<string> { "AM two" }, alignmentMarkers.GetAllNames().Select(p => p.Name).ToList());
            Assert.Equal(
                new List<string> { "AhH_AAA_MM", "Aph_AAAA_MLGT", "Apl_AAA_FP", "Apm_AAA_QC", "DNA IVD" },
                this.context.Resolve<ICartridgeTypeService>().GetAllNames().Select(p => p.Name).OrderBy(name => name, StringComparer.Ordinal).ToList());
        }

        private sealed class RefusingMethodService : MethodService
        {
            public RefusingMethodService(IUnityContainer container)
                : base(container)
            {
            }

            public int PostSaveCalls { get; private set; }

            protected override bool PreSave()
            {
                return false;
            }

            protected override bool PostSave()
            {
                this.PostSaveCalls++;
                return true;
            }
        }
    }
}
