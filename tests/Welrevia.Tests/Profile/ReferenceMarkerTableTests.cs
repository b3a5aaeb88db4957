namespace Welrevia.Tests.Profile
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Welrevia.Infrastructure.Interfaces.Profile;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.InterfaceObjects;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Xunit;

    public class ReferenceMarkerTableTests : IDisposable
    {
        private static readonly DateTime SampleRunDate = new DateTime(2024, 5, 20, 10, 0, 0);

        private readonly ProfileContext context = new ProfileContext();

        public void Dispose()
        {
            this.context.Dispose();
        }

        private ReferenceMarkerTable Save(string name, string methodName, string cartridgeId, int daysBeforeTheSamples)
        {
            ReferenceMarkerTable table = new ReferenceMarkerTable
            {
                Name = name,
                MethodName = methodName,
                CartridgeTypeName = "DNA cartridge",
                CartridgeId = cartridgeId,
                RunDate = SampleRunDate.AddDays(-daysBeforeTheSamples),
                ReferenceMarkerTableType = RunMode.Dna,
                AlignmentMarker = new AlignmentMarker { Name = "AM 15/3000" },
            };
            this.context.Resolve<IReferenceMarkerTableService>().Save(table, null);
            return table;
        }

        private static EntityDescriptor SamplesDescriptor()
        {
            EntityDescriptor descriptor = new EntityDescriptor();
            foreach (KeyValuePair<string, string> entry in new Dictionary<string, string>
                {
                    { ReferenceMarkerTable.CartridgeTypeNameKey, "DNA cartridge" },
                    { ReferenceMarkerTable.CartridgeIDKey, "C1" },
                    { ReferenceMarkerTable.AlignmentMarkerKey, "AM 15/3000" },
                    { ReferenceMarkerTable.MethodNameKey, "PCR" },
                    { ReferenceMarkerTable.OldestRunDateKey, SampleRunDate.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss zzz", CultureInfo.InvariantCulture) },
                    { ReferenceMarkerTable.YoungestRunDateKey, SampleRunDate.ToString("yyyy-MM-dd HH:mm:ss zzz", CultureInfo.InvariantCulture) },
                })
            {
                descriptor.LogicalKeys.Add(new DescriptorEntry { DescriptorKey = entry.Key, DescriptorValue = entry.Value });
            }

            return descriptor;
        }

        [Fact]
        public void TheMarkerList_OfTheSamples_IsGreenThenYellowThenRed_AndEachTableHasTheColourOfItsCompatibility()
        {
            this.context.LogOn("ann", "Administrator", RunMode.Dna);
            IReferenceMarkerTableService service = this.context.Resolve<IReferenceMarkerTableService>();
            ReferenceMarkerTable yellow = this.Save("Old", "PCR", "C1", 60);
            ReferenceMarkerTable green = this.Save("Recent", "PCR", "C1", 5);
            this.Save("Latest", "PCR", "C1", 2);
            ReferenceMarkerTable red = this.Save("Other cartridge", "PCR", "C2", 1);
            ReferenceMarkerTable black = this.Save("Other method", "RT-PCR", "C1", 1);

            List<string> expected = new List<string> { "Latest", "Recent", "Old", "Other cartridge" };
            Assert.Equal(expected, service.GetReferenceMarkerList("PCR", "DNA cartridge", "C1", RunMode.Dna, "AM 15/3000", SampleRunDate).Select(p => p.Name).ToList());
            Assert.Equal(expected, service.GetReferenceMarkerList(SamplesDescriptor(), null).Profiles.Select(p => p.Name).ToList());

            Assert.Equal(MarkerCompatibility.Green, service.GetColor(SamplesDescriptor(), green));
            Assert.Equal(MarkerCompatibility.Yellow, service.GetColor(SamplesDescriptor(), yellow));
            Assert.Equal(MarkerCompatibility.RedCheckFailed, service.GetColor(SamplesDescriptor(), red));
            Assert.Equal(MarkerCompatibility.Black, service.GetColor(SamplesDescriptor(), black));
            Assert.Equal(MarkerCompatibility.RedCheckFailed, service.GetColor(SamplesDescriptor(), null));

            this.context.LogOn("bob", "Administrator", RunMode.Dna, role => role.Permissions.RemoveAll(p => p.PermissionObject == PermissionObject.UseYellowReferenceMarkerTable || p.PermissionObject == PermissionObject.UseRedReferenceMarkerTable));
            Assert.Equal(new List<string> { "Latest", "Recent" }, service.GetReferenceMarkerList("PCR", "DNA cartridge", "C1", RunMode.Dna, "AM 15/3000", SampleRunDate).Select(p => p.Name).ToList());
        }
    }
}
