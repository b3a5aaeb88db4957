namespace Welrevia.Tests.ProcessUI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Unity.Lifetime;
    using Welrevia.Controls;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Commands;
    using Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole;
    using Welrevia.Infrastructure.Events.Process;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Interfaces.Process;
    using Welrevia.Infrastructure.Interfaces.Profile;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.OrderData;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
    using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
    using Welrevia.ObjectModel.Models.ResultData;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;
    using Welrevia.ProcessUI.OrderDefinition;
    using Welrevia.ProcessUI.OrderPage;
    using Welrevia.ProcessUI.PlateDefinition;
    using Welrevia.ProcessUI.ProcessProfileWizard;
    using Welrevia.ProcessUI.RunCheckPage;
    using Welrevia.ProcessUI.RunParametersPage;
    using Welrevia.ProcessUI.SampleInformation;
    using Welrevia.Utility;
    using Welrevia.Utility.Collections;
    using Xunit;

    public class ProcessUITests
    {
        [Fact]
        public void PlateDefinition_TheMethodTableTakesTheEntryTheEditorApplies_AndTheSampleRowSelectorSetsTheSizeMarker()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                ProcessProfile profile = rig.SaveProfile();
                WelreviaContext<RunProfile> runProfile = new WelreviaContext<RunProfile>(profile.RunProfiles[0]);
                WelreviaContext<CartridgeType> cartridgeType = new WelreviaContext<CartridgeType>(profile.RequiredCartridgeType);
                WelreviaContext<ProfileEntryDataItem> detailEdit = new WelreviaContext<ProfileEntryDataItem>();

                // Joined as the plate definition joins them.
                IRunProfileEntryEditorViewModel editor = rig.Resolve<IRunProfileEntryEditorViewModel>();
                editor.Initialize(detailEdit, runProfile, cartridgeType);
                MethodTableViewModel methodTable = (MethodTableViewModel)rig.Resolve<IMethodTableViewModel>();
                methodTable.Initialize(runProfile, cartridgeType, new WelreviaContext<Method>(), detailEdit);
                Assert.True(methodTable.HasErrors);

                methodTable.AddEntryCommand.Execute(null);
                RunProfileEntryEditorViewModel entryEditor = (RunProfileEntryEditorViewModel)editor;
                Assert.True(entryEditor.IsRunProfileEntryEditorViewEnabled);
                entryEditor.SelectedMethod = entryEditor.AllMethodsContext.Data.Single(method => method.Name == ProcessUIRig.MethodName);
                detailEdit.Data.RunProfileEntry.SelectedRows.AddRange(new[] { RowId.A, RowId.C });
                Assert.False(methodTable.AddEntryCommand.CanExecute(null));
                Assert.True(entryEditor.ApplyChangesCommand.CanExecute(null));
                entryEditor.ApplyChangesCommand.Execute(null);

                RunProfileEntry entry = profile.RunProfiles[0].RunProfileEntryList.Single();
                Assert.Equal(ProcessUIRig.MethodName, entry.Method.Name);
                Assert.Equal(new List<RowId> { RowId.A, RowId.C }, entry.SelectedRows.ToList());
                Assert.False(methodTable.HasErrors);
                Assert.Same(entry, methodTable.SelectedEntry);

                Order order = new Order { ProcessProfile = profile, PhysicalPlate = rig.Resolve<Welrevia.Infrastructure.Interfaces.Sample.ISampleService>().CreatePhysicalPlate() };
                SampleRowSelectorHelper selector = new SampleRowSelectorHelper { IsSetSizeMarkerPositionAllowed = true, IsSampleRowSelectorEnabled = true };
                selector.Update(order);
                Assert.Equal(new List<int> { 0, 2 }, selector.SelectedRowIndexes.ToList());

                selector.SelectedRowIndexes.Remove(2);
                Assert.True(order.PhysicalPlate.GetPhysicalRowById(RowId.C).RowIsManuallyExcluded);

                selector.LastRightClickedSample = new SampleRowSelectorSample(new SampleCoordinate(0, 4));
                Assert.True(selector.IsToggleDemandedMarkerContextMenuVisible);
                selector.ToggleDemandedMarker();
                Assert.Equal(RowId.A, order.OverridingSizeMarkerPosition.Row);
                Assert.Equal(ColumnId.Column5, order.OverridingSizeMarkerPosition.Column);
                Assert.True(order.PhysicalPlate.GetPhysicalRowById(RowId.A).GetPhysicalSampleByColumnId(ColumnId.Column5).SampleInfo.IsMarker);
            }
        }

        [Fact]
        public void Wizard_StepsToAValidOrder_AndTheRunCheckListsErrorsAndWarnings_UntilTheCartridgeIsLatched()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                rig.SaveProfile(RowId.A, RowId.B);
                rig.Instrument.Connect();
                ProcessProfileWizardViewModel wizard = (ProcessProfileWizardViewModel)rig.Resolve<IWizardViewModel>();
                wizard.Initialize();
                OrderPageViewModel orderPage = (OrderPageViewModel)wizard.Pages[0];
                IRunCheckPageViewModel runCheck = (IRunCheckPageViewModel)wizard.Pages[3];
                Assert.Same(orderPage, wizard.CurrentPage);
                Assert.False(orderPage.IsPageValid);
                Assert.False(runCheck.IsEnabled);
                Assert.False(wizard.NextPageCommand.CanExecute(null));

                OrderViewModel order = (OrderViewModel)orderPage.OrderViewModel;
                order.SelectedProcessProfile = order.ProcessProfiles.Single(profile => profile.Name == ProcessUIRig.ProfileName);
                Assert.True(wizard.IsWizardEnabled);
                Assert.True(orderPage.IsPageValid);
                Assert.True(wizard.Pages[1].IsPageValid);
                Assert.True(wizard.NextPageCommand.CanExecute(null));
                Assert.True(wizard.ChangeToPageCommand.CanExecute(wizard.Pages[3]));

                wizard.ChangeToPageCommand.Execute(wizard.Pages[3]);
                Assert.Same(runCheck, wizard.CurrentPage);
                Assert.Equal(new List<OrderValidationType> { OrderValidationType.RunCheckCartridgeLatched }, Types(runCheck, false));
                Assert.Equal(new List<OrderValidationType> { OrderValidationType.RunCheckCartridgeCalibrated }, Types(runCheck, true));
                Assert.False(runCheck.IsPageValid);

                rig.Resolve<IMaintenanceService>().LatchCartridge();
                rig.Instrument.WaitUntil(() => Types(runCheck, false).Count == 0);
                Assert.False(runCheck.IsPageValid);
                Confirm(runCheck);
                Assert.True(runCheck.IsPageValid);
            }
        }

        [Fact]
        public void RunParametersPage_LeavesThePlateDefinitionsChildViewsToItsViewsLoading_SoEachRegionHoldsItsViewOnce()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                rig.Instrument.Container.RegisterType<IPlateDefinitionViewModel, PlateDefinitionOnRegions>();
                rig.SaveProfile(RowId.A);
                ProcessProfileWizardViewModel wizard = (ProcessProfileWizardViewModel)rig.Resolve<IWizardViewModel>();
                wizard.Initialize();
                OrderViewModel order = (OrderViewModel)((OrderPageViewModel)wizard.Pages[0]).OrderViewModel;
                order.SelectedProcessProfile = order.ProcessProfiles.Single(profile => profile.Name == ProcessUIRig.ProfileName);
                wizard.NextPageCommand.Execute(null);

                // The plate definition's view enters the page: its controls host the regions, then its loading adds the child views.
                IRegionManager regionManager = rig.Resolve<IRegionManager>();
                List<IRegion> regions = PlateDefinitionOnRegions.RegionNames.Select(name => regionManager.Regions[name]).ToList();
                ((RunParametersPageViewModel)wizard.CurrentPage).PlateDefinition.AddChildViewsToRegionsOnDemand();

                Assert.Equal(PlateDefinitionOnRegions.RegionNames, regions.Select(region => (string)region.Views.Single()).ToArray());
            }
        }

        [Fact]
        public void Wizard_WithNoProcessProfileSaved_TheDefaultEntryGivesTheOrderANewProfile_AndNextReachesTheRunParametersPage()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                rig.Instrument.Container.RegisterType<IPlateDefinitionViewModel, PlateDefinitionOnRegions>();
                ProcessProfileWizardViewModel wizard = (ProcessProfileWizardViewModel)rig.Resolve<IWizardViewModel>();
                wizard.Initialize();
                OrderPageViewModel orderPage = (OrderPageViewModel)wizard.Pages[0];
                OrderViewModel order = (OrderViewModel)orderPage.OrderViewModel;
                order.SelectedProcessProfile = order.ProcessProfiles.Single();
                Assert.Equal(rig.Resolve<IProcessProfileService>().GetDefaultName(), order.Order.ProcessProfile.Name);
                Assert.True(orderPage.IsPageValid);

                wizard.NextPageCommand.Execute(null);
                Assert.Same(wizard.Pages[1], wizard.CurrentPage);
            }
        }

        [Fact]
        public void Wizard_AProfileWithoutEntries_CanGoOnToTheRunParametersPage_AndBeyondOnceItHasAnEntry()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                rig.SaveProfile();
                ProcessProfileWizardViewModel wizard = (ProcessProfileWizardViewModel)rig.Resolve<IWizardViewModel>();
                wizard.Initialize();
                OrderViewModel order = (OrderViewModel)((OrderPageViewModel)wizard.Pages[0]).OrderViewModel;
                order.SelectedProcessProfile = order.ProcessProfiles.Single(profile => profile.Name == ProcessUIRig.ProfileName);
                Assert.True(wizard.NextPageCommand.CanExecute(null));
                Assert.True(wizard.ChangeToPageCommand.CanExecute(wizard.Pages[1]));
                Assert.False(wizard.ChangeToPageCommand.CanExecute(wizard.Pages[3]));

                RunProfileEntry entry = new RunProfileEntry { Method = rig.Resolve<IMethodService>().GetByName(ProcessUIRig.MethodName, true) };
                entry.SelectedRows.Add(RowId.A);
                wizard.Cache.SelectedRunProfile.Data.RunProfileEntryList.Add(entry);
                Assert.True(wizard.ChangeToPageCommand.CanExecute(wizard.Pages[3]));
            }
        }

        [Fact]
        public void StartingARun_RunsTheMethodOnEachRowOfTheOrder_PublishesTheRunEvents_AndSavesTheResult()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                ProcessProfileWizardViewModel wizard = PrepareOrder(rig, RowId.A, RowId.B);
                string plateId = wizard.Cache.CurrentOrder.Data.PhysicalPlate.PlateId;
                List<RunStartedEventArgument> runs = rig.Instrument.Record<RunStartedEvent, RunStartedEventArgument>();
                List<RunProfileActionStartedEventArgument> actions = rig.Instrument.Record<RunProfileActionStartedEvent, RunProfileActionStartedEventArgument>();
                List<EmptyEventArgument> runsFinished = rig.Instrument.Record<RunFinishedEvent, EmptyEventArgument>();
                List<ProcessFinishedEventArgument> finished = rig.Instrument.Record<ProcessFinishedEvent, ProcessFinishedEventArgument>();

                wizard.ExecuteOrder();
                rig.Instrument.WaitUntil(() => finished.Count == 1, 30);
                Assert.Same(wizard.Pages[0], wizard.CurrentPage);
                Assert.NotEqual(plateId, wizard.Cache.CurrentOrder.Data.PhysicalPlate.PlateId);
                Assert.Equal(ProcessUIRig.ProfileName, wizard.Cache.CurrentOrder.Data.ProcessProfile.Name);

                Assert.Equal(new List<RowId> { RowId.A, RowId.B }, runs.Select(run => run.CurrentRunRow.RowId).ToList());
                Assert.Equal(new List<Position> { Position.A, Position.Buf, Position.B, Position.Buf }, actions.Select(action => action.Position).ToList());
                Assert.Equal(new List<ActionType> { ActionType.SampleInject, ActionType.Separate, ActionType.SampleInject, ActionType.Separate }, actions.Select(action => action.Action).ToList());
                Assert.Equal(2, runsFinished.Count);
                Assert.Equal(plateId, finished[0].ResultName);
                Assert.Single(finished[0].Warnings);

                DnaResult result = (DnaResult)rig.Resolve<IPersistenceService>().Load(EntityType.DnaResult, plateId, true);
                RunPlate plate = result.RunPlates.Single();
                Assert.Equal(ProcessUIRig.MethodName, plate.AppliedMethod.Name);
                Assert.False(plate.CartridgeWasExpired);
                Assert.Equal(new List<RowId> { RowId.A, RowId.B }, plate.RunRows.Select(row => row.RowId).ToList());
                Assert.All(plate.RunRows.SelectMany(row => row.RunSamples), sample => Assert.NotEmpty(sample.RawData.RawDataValues));
                Assert.Equal(98, rig.Resolve<IHardwareStatusController>().GetCartridgeInformation().RemainingNumberRuns);
            }
        }

        [Fact]
        public void StoppingARun_AbortsItOnTheInstrument_AndSavesWhatWasMeasured()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                ProcessProfileWizardViewModel wizard = PrepareOrder(rig, RowId.A, RowId.B);
                string plateId = wizard.Cache.CurrentOrder.Data.PhysicalPlate.PlateId;
                List<RunStartedEventArgument> runs = rig.Instrument.Record<RunStartedEvent, RunStartedEventArgument>();
                List<ProcessAbortedEventArgument> aborted = rig.Instrument.Record<ProcessAbortedEvent, ProcessAbortedEventArgument>();
                List<ProcessFinishedEventArgument> finished = rig.Instrument.Record<ProcessFinishedEvent, ProcessFinishedEventArgument>();

                wizard.ExecuteOrder();
                rig.Instrument.WaitUntil(() => runs.Count == 1);
                rig.Resolve<IProcessController>().AbortProcess();
                rig.Instrument.WaitUntil(() => aborted.Count == 1);
                rig.Instrument.Pump(500);

                Assert.Equal(plateId, aborted[0].ResultName);
                Assert.Empty(finished);
                Assert.Single(runs);
                DnaResult result = (DnaResult)rig.Resolve<IPersistenceService>().Load(EntityType.DnaResult, plateId, true);
                Assert.Equal(RowId.A, result.RunPlates.Single().RunRows.Single().RowId);
            }
        }

        [Fact]
        public void SettingTheInstrumentId_WritesItToTheInstrument_AndTheRunCheckNoLongerMissesIt()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                rig.Instrument.Set(MockProperty.InstrumentSerialNumber, string.Empty);
                ProcessProfileWizardViewModel wizard = PrepareOrder(rig, RowId.A);
                IRunCheckPageViewModel runCheck = (IRunCheckPageViewModel)wizard.CurrentPage;
                Assert.Equal(new List<OrderValidationType> { OrderValidationType.RunCheckInstrumentId }, Types(runCheck, false));

                Assert.True(wizard.ChangeInstrumentId("LAB-7"));
                rig.Instrument.WaitUntil(() => Types(runCheck, false).Count == 0);
                Assert.Equal("LAB-7", rig.Resolve<IHardwareStatusController>().GetInstrumentId());
                Assert.Equal("LAB-7", rig.Instrument.Adapter.GetMockDeviceProperty(MockProperty.InstrumentSerialNumber));
            }
        }

        [Fact]
        public void SampleInformation_GivesTheSelectedRangeOfSamplesTheirText_ButNoTextLongerThanThirtyCharacters()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                ISystemSettingsService settings = rig.Resolve<ISystemSettingsService>();
                Settings global = settings.GetSettings();
                global.SettingsOrder.CanUserProvideSampleInformation = true;
                settings.SaveSettings(global, SettingsType.Global);
                rig.SaveProfile(RowId.A);
                ProcessProfileWizardViewModel wizard = (ProcessProfileWizardViewModel)rig.Resolve<IWizardViewModel>();
                wizard.Initialize();
                OrderViewModel order = (OrderViewModel)((OrderPageViewModel)wizard.Pages[0]).OrderViewModel;
                order.SelectedProcessProfile = order.ProcessProfiles.Single(profile => profile.Name == ProcessUIRig.ProfileName);
                SampleInformationViewModel sampleInformation = (SampleInformationViewModel)wizard.Pages[2];
                Assert.True(sampleInformation.IsVisible);
                Assert.True(sampleInformation.IsEnabled);

                sampleInformation.AddSampleToSelection(new SampleCoordinatesOnPlate { Row = RowId.A, Column = ColumnId.Column11 });
                sampleInformation.SetLastSampleInSelection(new SampleCoordinatesOnPlate { Row = RowId.B, Column = ColumnId.Column2 });
                sampleInformation.SampleInfoText = new string('x', 31);
                Assert.False(sampleInformation.ApplyChangesCommand.CanExecute(null));
                sampleInformation.SampleInfoText = "Patient 1";
                Assert.True(sampleInformation.ApplyChangesCommand.CanExecute(null));
                sampleInformation.ApplyChangesCommand.Execute(null);

                List<string> texts = sampleInformation.PhysicalSamples.Select(sample => sample.SampleInfo.InfoText).ToList();
                Assert.Equal(new List<string> { string.Empty, "Patient 1", "Patient 1", "Patient 1", "Patient 1", string.Empty }, texts.Skip(9).Take(6).ToList());
                Assert.Equal(4, texts.Count(text => text == "Patient 1"));
                Assert.True(sampleInformation.IsPageValid);
            }
        }

        [Fact]
        public void OnAFreshDataFolder_EachConsoleCartridgeGetsItsShippedType_WithAMethodAndTheCalibrationProfileItNames()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                rig.Instrument.Container.RegisterType<IWelreviaGlobalCommands, WelreviaGlobalCommands>(new ContainerControlledLifetimeManager());
                rig.Instrument.Connect();
                InstrumentMockConsoleViewModel console = rig.Resolve<InstrumentMockConsoleViewModel>();
                console.IsCartridgePluggedIn = true;
                foreach (InstrumentMockConsoleViewModel.CartridgeInfo consoleType in console.CartridgeTypes)
                {
                    console.SelectedCartridgeType = consoleType;
                    console.ChangeCartridgeCommand.Execute(EmptyCommandArgument.Empty);
                    rig.Instrument.WaitUntil(() => rig.Resolve<IHardwareStatusController>().GetCartridgeInformation().CartridgeType != null
                        && rig.Resolve<IHardwareStatusController>().GetCartridgeInformation().CartridgeType.Name == consoleType.Name);

                    CartridgeType type = rig.Resolve<IHardwareStatusController>().GetCartridgeInformation().CartridgeType;
                    IMethodService methods = rig.Resolve<IMethodService>();
                    Method method = methods.GetByName(methods.LoadMethodList(type.Name, null).Profiles.Single(profile => profile.Name != methods.GetDefaultName()).Name, true);
                    Assert.True(method.Validate().IsValid);
                    ProcessProfile calibration = rig.Resolve<IProcessProfileService>().GetCalibrationProfileByName(type.CalibrationProfileName, true);
                    Assert.Equal(method.Name, calibration.RunProfiles[0].RunProfileEntryList.Single().Method.Name);
                }

                Assert.Equal(new List<RunMode> { RunMode.Dna, RunMode.Rna }, console.CartridgeTypes.Select(consoleType => rig.Resolve<ICartridgeTypeService>().GetByName(consoleType.Name, true).RunMode).Distinct().OrderBy(mode => mode).ToList());
            }
        }

        /// <summary>
        /// Connects, latches the cartridge, chooses the profile on the order page of a new wizard, checks the order
        /// and confirms the conditions.
        /// </summary>
        [Fact]
        public void Calibration_RunsTheCartridgeTypesCalibrationProfile_AndIsStoredOnlyWhenAccepted()
        {
            using (ProcessUIRig rig = new ProcessUIRig())
            {
                ProcessProfile calibration = rig.SaveProfile(RowId.A);
                rig.Instrument.Connect();

                // A second's run replaces the calibration profile shipped for the inserted cartridge's type.
                calibration.Name = rig.Resolve<IHardwareStatusController>().GetCartridgeInformation().CartridgeType.CalibrationProfileName;
                rig.Resolve<IPersistenceService>().Save(EntityType.CalibrationProcessProfile, calibration, calibration.Name, true);
                rig.Instrument.Set(MockProperty.CartridgeLatch, "1");
                IProcessController process = rig.Resolve<IProcessController>();
                List<CalibrationWaitingForAcceptanceEventArgument> waiting = rig.Instrument.Record<CalibrationWaitingForAcceptanceEvent, CalibrationWaitingForAcceptanceEventArgument>();
                List<EmptyEventArgument> aborted = rig.Instrument.Record<CalibrationAbortedEvent, EmptyEventArgument>();
                List<EmptyEventArgument> finished = rig.Instrument.Record<CalibrationFinishedEvent, EmptyEventArgument>();

                process.CalibrateCartridge();
                rig.Instrument.WaitUntil(() => waiting.Count == 1, 30);
                Assert.True(process.IsCartridgeCalibrationInProgress());
                process.AcceptAndStoreCalibration(false, "L1");
                Assert.Single(aborted);
                Assert.Null(rig.Resolve<IHardwareStatusController>().GetCartridgeCalibrationData());

                process.CalibrateCartridge();
                rig.Instrument.WaitUntil(() => waiting.Count == 2, 30);
                process.AcceptAndStoreCalibration(true, "L1");
                Assert.Single(finished);
                Assert.True(rig.Resolve<IHardwareStatusController>().GetCartridgeCalibrationData().CalibrationStatus.CalibrationSuccessfull);
                rig.Instrument.WaitUntil(() => rig.Resolve<IHardwareStatusController>().GetCartridgeInformation().RemainingNumberCalibration == 9);
            }
        }

        /// <summary>
        /// The plate definition as it fills its regions: PlateDefinitionViewModel holds a WPF brush, which Mono cannot
        /// load. It registers a child view (the region's name) with each of its three regions.
        /// </summary>
        private sealed class PlateDefinitionOnRegions : ViewModelBase, IPlateDefinitionViewModel
        {
            internal static readonly string[] RegionNames = { RegionName.PLATE_DEFINITION_METHOD_TABLE, RegionName.PLATE_DEFINITION_SAMPLE_ROW_SELECTOR, RegionName.PLATE_DEFINITION_EDITOR };

            public PlateDefinitionOnRegions(IUnityContainer container)
                : base(container)
            {
            }

            public event EventHandler IsPageValidUpdated
            {
                add { }
                remove { }
            }

            public bool IsPageValid { get; set; }

            public void Initialize(WelreviaContext<RunProfile> runProfile, WelreviaContext<CartridgeType> cartridgeType, WelreviaContext<WelreviaObservableList<Method>> otherMethods, WelreviaContext<Method> method)
            {
            }

            public override void AddChildViewsToRegionsOnDemand()
            {
                IRegionManager regionManager = this.ResolveRegionManager();
                foreach (string name in RegionNames)
                {
                    regionManager.RegisterViewWithRegion(name, () => name);
                }
            }

            protected override Type GetViewType()
            {
                return typeof(IPlateDefinitionView);
            }
        }

        private static ProcessProfileWizardViewModel PrepareOrder(ProcessUIRig rig, params RowId[] rows)
        {
            rig.SaveProfile(rows);
            rig.Instrument.Connect();
            rig.Instrument.Set(MockProperty.CartridgeLatch, "1");
            rig.Instrument.WaitUntil(() => rig.Resolve<IHardwareStatusController>().GetInstrumentStatus().CartridgeLatched);
            ProcessProfileWizardViewModel wizard = (ProcessProfileWizardViewModel)rig.Resolve<IWizardViewModel>();
            wizard.Initialize();
            OrderViewModel order = (OrderViewModel)((OrderPageViewModel)wizard.Pages[0]).OrderViewModel;
            order.SelectedProcessProfile = order.ProcessProfiles.Single(profile => profile.Name == ProcessUIRig.ProfileName);
            wizard.ChangeToPageCommand.Execute(wizard.Pages[3]);
            Confirm((IRunCheckPageViewModel)wizard.Pages[3]);
            return wizard;
        }

        private static void Confirm(IRunCheckPageViewModel runCheck)
        {
            runCheck.IsSampleRowConditionChecked = true;
            runCheck.IsSizeMarkerConditionChecked = true;
            runCheck.IsAlignmentMarkerConditionChecked = true;
        }

        private static List<OrderValidationType> Types(IRunCheckPageViewModel runCheck, bool warnings)
        {
            return runCheck.ValidationItems.Where(item => item.IsWarning == warnings).Select(item => item.ValidationType).ToList();
        }
    }
}
