namespace Welrevia.Tests.ConfigurationUI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Unity;
    using Welrevia.ConfigurationUI.ProfileManagerEnvironment;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
    using Xunit;

    public class ProfileTableTests : IDisposable
    {
        private readonly ConfigurationContext context = new ConfigurationContext();

        public void Dispose()
        {
            this.context.Dispose();
        }

        [Fact]
        public void TheTableListsTheProfilesOfTheSelectedTypes()
        {
            this.context.LogOnAdministrator();
            IPersistenceService persistence = this.context.Container.Resolve<IPersistenceService>();
            persistence.Save(EntityType.AnalysisProfile, new AnalysisProfile { Name = "Standard" }, "Standard", false);
            persistence.Save(EntityType.AnalysisProfile, new AnalysisProfile { Name = "Sensitive" }, "Sensitive", false);
            persistence.Save(EntityType.ReportExportProfile, new ReportExportProfile { Name = "Short report" }, "Short report", false);

            ProfileManagerViewModel manager = (ProfileManagerViewModel)this.context.Container.Resolve<IProfileManagerViewModel>();
            manager.Initialize();
            ProfileTableViewModel table = (ProfileTableViewModel)manager.ProfileTableViewModel;
            Assert.Equal(
                new[] { "Analysis Profile", "Binary Peak Profile", "Method Editor Profile", "Process Profile", "Reference Marker Table", "Report Export Profile", "Size Marker Table" },
                table.ProfileTypes.Select(type => type.ProfileType));
            Assert.Empty(table.Profiles);

            table.GetSelectedItemsFromDataGrid(new List<ProfileManager> { table.ProfileTypes[0] });
            Assert.Equal(new[] { "Sensitive", "Standard" }, table.Profiles.Select(profile => profile.Name).OrderBy(name => name));

            table.GetSelectedItemsFromDataGrid(table.ProfileTypes);
            Assert.Equal(
                new[] { "AhH_AAA_MM Method", "Aph_AAA_EN Method", "Aph_AAAA_MLGT Method", "Apl_AAA_FP Method", "Apm_AAA_QC Method", "Cryo_AAA_CP Method", "Sensitive", "Short report", "Standard" },
                table.Profiles.Select(profile => profile.Name).OrderBy(name => name));
        }
    }
}
