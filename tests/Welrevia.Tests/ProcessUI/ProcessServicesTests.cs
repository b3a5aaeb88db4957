namespace Welrevia.Tests.ProcessUI
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using Welrevia.Infrastructure.Events.Process;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Interfaces.Process;
    using Welrevia.Infrastructure.Interfaces.Sample;
    using Welrevia.ObjectModel.Models.OrderData;
    using Welrevia.ObjectModel.Models.OrderData.ExternalObjects;
    using Welrevia.ObjectModel.Models.ResultData;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;
    using Welrevia.ProcessUI.SampleInformation;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Logging;
    using Welrevia.Utility.Persistence;
    using Xunit;

    public class ProcessServicesTests : IWelreviaLogSink
    {
        private readonly List<string> logged = new List<string>();

        public void LogMessage(WelreviaLogEntry entry)
        {
            this.logged.Add(entry.Message);
        }

        [Fact]
        public void AnOrderOnAnInstrumentThatIsNotConnected_HasOnlyThatError_AndIsNotStarted_AlsoWhenTheStartIsGivenNoErrors()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                Order order = new Order { ProcessProfile = rig.SaveProfile(RowId.A), PhysicalPlate = rig.Resolve<ISampleService>().CreatePhysicalPlate() };
                IProcessController controller = rig.Resolve<IProcessController>();
                OrderValidationList check = new OrderValidationList();
                controller.CheckOrder(order, check);
                Assert.Equal(new List<OrderValidationType> { OrderValidationType.RunCheckNotConnected }, check.Select(item => item.ValidationType).ToList());

                List<EmptyEventArgument> started = rig.Instrument.Record<ProcessStartedEvent, EmptyEventArgument>();
                Assert.Throws<WelreviaUserException>(() => controller.ExecuteOrder(order, check, false));
                Assert.Throws<WelreviaUserException>(() => controller.ExecuteOrder(order, new OrderValidationList(), false));
                Assert.Empty(started);
            }
        }

        [Fact]
        public void AnInstrumentErrorDuringARun_EndsTheProcessWithTheError_AndKeepsTheRunsSoFar()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                rig.Instrument.Connect();
                Order order = new Order { ProcessProfile = rig.SaveProfile(RowId.A, RowId.B), PhysicalPlate = rig.Resolve<ISampleService>().CreatePhysicalPlate() };
                List<RunStartedEventArgument> runs = rig.Instrument.Record<RunStartedEvent, RunStartedEventArgument>();
                List<ProcessErrorEventArgument> errors = rig.Instrument.Record<ProcessErrorEvent, ProcessErrorEventArgument>();

                rig.Resolve<IProcessController>().ExecuteOrder(order, new OrderValidationList(), true);
                rig.Instrument.WaitUntil(() => runs.Count == 1);
                rig.Instrument.Set(MockProperty.Interlock2, "0");
                rig.Instrument.WaitUntil(() => errors.Count == 1);

                Assert.Equal("Sample door is open", errors[0].ErrorMessage);
                Assert.Single(runs);
                DnaResult result = (DnaResult)rig.Resolve<IPersistenceService>().Load(EntityType.DnaResult, errors[0].ResultName, true);
                Assert.Equal(RowId.A, result.RunPlates.Single().RunRows.Single().RowId);
            }
        }

        [Fact]
        public void ACartridgeWithoutExpirationDate_IsLoggedAsSuch_AndNotTakenAsExpired_UnlikeOneWhoseDateHasPassed()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                rig.Resolve<IWelreviaLoggerFacade>().RegisterLogSink(this, new List<LogLevel> { LogLevel.Warning }, new List<LogCategory> { LogCategory.Instrument });
                IHardwareStatusController hardware = rig.Resolve<IHardwareStatusController>();
                rig.Instrument.Connect();
                rig.Instrument.WaitUntil(() => hardware.GetCartridgeInformation() != null);
                Order order = new Order { ProcessProfile = rig.SaveProfile(RowId.A), PhysicalPlate = rig.Resolve<ISampleService>().CreatePhysicalPlate() };
                IProcessController controller = rig.Resolve<IProcessController>();
                OrderValidationList check = new OrderValidationList();

                controller.CheckOrder(order, check);
                Assert.Contains(Welrevia.Instrument.Resources.LogMessages.HardwareStatusController_ExpirationDateMissing, this.logged);
                Assert.DoesNotContain(check, item => item.ValidationType == OrderValidationType.RunCheckCartridgeExpired);

                hardware.GetCartridgeInformation().ExpirationDate = DateTime.Now.AddDays(-1);
                controller.CheckOrder(order, check);
                Assert.Contains(check, item => item.ValidationType == OrderValidationType.RunCheckCartridgeExpired);
            }
        }

        [Fact]
        public void PlateIds_AreGeneratedAsTheSettingsSay_InTheFormOfTheirPreview_AndCheckedForTheirFormatAndForResultsThatHaveThem()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                ISampleService samples = rig.Resolve<ISampleService>();
                Assert.Matches("^" + DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + @"_\d\d-\d\d-\d\d$", samples.CreatePlateId());

                ISystemSettingsService settings = rig.Resolve<ISystemSettingsService>();
                Settings global = settings.GetSettings();
                global.SettingsPlateIdGeneration.UseDate = false;
                global.SettingsPlateIdGeneration.PlateIdUniquenessAddon = PlateIdUniquenessAddon.Counter;
                settings.SaveSettings(global, SettingsType.Global);

                PhysicalPlate plate = samples.CreatePhysicalPlate();
                Assert.Equal("0001", plate.PlateId);
                Assert.Equal("0002", samples.CreatePlateId());
                Assert.Equal(8, plate.PhysicalRows.Count);
                Assert.All(plate.PhysicalRows, row => Assert.Equal(12, row.PhysicalSamples.Count));

                Assert.Empty(samples.CheckPlateId("0003"));
                Assert.Single(samples.CheckPlateId(string.Empty));
                Assert.Single(samples.CheckPlateIdFormat("plate/3"));
                rig.Resolve<IPersistenceService>().Save(EntityType.DnaResult, new DnaResult { Name = "0003" }, "0003", false);
                Assert.Single(samples.CheckPlateId("0003"));
            }
        }

        [Fact]
        public void ImportingSampleInformation_FillsThePlatesSamples_WithTextsThePageCuts_AndRefusesAFileWhoseSignatureDoesNotMatch()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                ISampleService samples = rig.Resolve<ISampleService>();
                string folder = Path.Combine(WelreviaApplicationSettings.DataFolderPath, "SampleImport");
                Directory.CreateDirectory(folder);
                InfoPlate infoPlate = new InfoPlate { PlateId = "Imported" };
                foreach (RowId rowId in System.Enum.GetValues(typeof(RowId)))
                {
                    InfoRow row = new InfoRow { RowId = rowId, RowLabel = rowId.ToString() };
                    foreach (ColumnId columnId in System.Enum.GetValues(typeof(ColumnId)))
                    {
                        row.ImportSampleInfos.Add(new ImportSampleInfo { ColumnId = columnId, InfoText = string.Empty, SizeMarkerName = string.Empty });
                    }

                    infoPlate.InfoRows.Add(row);
                }

                ImportSampleInfo sample = infoPlate.GetInfoRowById(RowId.B).GetImportSampleInfoByColumnId(ColumnId.Column3);
                sample.InfoText = "Patient 7, drawn at ward 12 before the morning round";
                sample.IsMarker = true;
                sample.SizeMarkerName = "Ladder";
                string path = Path.Combine(folder, "plate.xml");
                using (StreamWriter writer = new StreamWriter(path))
                {
                    new XmlSerializer(typeof(InfoPlate)).Serialize(writer, infoPlate);
                }

                PhysicalPlate plate = samples.ImportSampleInfoXml("plate.xml", folder, samples.CreatePhysicalPlate(), false);
                SampleInfo info = plate.GetPhysicalRowById(RowId.B).GetPhysicalSampleByColumnId(ColumnId.Column3).SampleInfo;
                Assert.Equal("Imported", plate.PlateId);
                Assert.Equal("Patient 7, drawn at ward 12 before the morning round", info.InfoText);
                Assert.True(info.IsMarker);
                Assert.Equal("Ladder", info.SizeMarkerName);
                rig.Resolve<ISampleInformationViewModel>().CutTooLongSampleInfoText(new Order { PhysicalPlate = plate });
                Assert.Equal("Patient 7, drawn at ward 12 be", info.InfoText);

                IFileIntegrityService integrity = rig.Resolve<IFileIntegrityService>();
                File.AppendAllText(path, integrity.WrapFileInfo(integrity.CalculateFileInfo(path)));
                File.WriteAllText(path, File.ReadAllText(path).Replace("Patient 7", "Patient 8"));
                Assert.Throws<WelreviaUserException>(() => samples.ImportSampleInfoXml("plate.xml", folder, samples.CreatePhysicalPlate(), false));
                plate = samples.ImportSampleInfoXml("plate.xml", folder, samples.CreatePhysicalPlate(), true);
                Assert.Equal("Patient 8, drawn at ward 12 before the morning round", plate.GetPhysicalRowById(RowId.B).GetPhysicalSampleByColumnId(ColumnId.Column3).SampleInfo.InfoText);
            }
        }
    }
}
