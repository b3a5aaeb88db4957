namespace Welrevia.Tests.ProcessUI
{
    using System;
    using Unity;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Profile;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
    using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ProcessUI.OrderDefinition;
    using Welrevia.ProcessUI.OrderPage;
    using Welrevia.ProcessUI.PlateDefinition;
    using Welrevia.ProcessUI.ProcessProfileWizard;
    using Welrevia.ProcessUI.RunCheckPage;
    using Welrevia.ProcessUI.RunParametersPage;
    using Welrevia.ProcessUI.SampleInformation;
    using Welrevia.ProcessUI.StepMarker;
    using Welrevia.Profile;
    using Welrevia.Tests.Instrument;
    using Xunit;

    /// <summary>
    /// The process UI as the program joins it, on the instrument stand-in: the Shell's services, the instrument and
    /// profile modules, the administrator logged on, and the view models registered as ProcessUIModule registers
    /// them. WPF does not run under Mono, so a screen without controls stands for the views and the wait cursor.
    /// </summary>
    internal sealed class ProcessUIRig : IDisposable
    {
        internal const string MethodName = "Quick";

        internal const string ProfileName = "Quick DNA";

        /// <summary>
        /// The cartridge type that the program ships for the stand-in's cartridge (id 5024010A01).
        /// </summary>
        internal static readonly CartridgeType Cartridge = new CartridgeType { Name = "AhH_AAA_MM", RunMode = RunMode.Dna };

        internal ProcessUIRig()
        {
            this.Instrument = new InstrumentRig();
            IUnityContainer container = this.Instrument.Container;
            container.Resolve<ProfileModule>().Initialize();

            TestSession.LogOnAdministrator(container);

            container
                .RegisterType<IWizardViewModel, ProcessProfileWizardViewModel>()
                .RegisterType<IStepMarkerViewModel, StepMarkerViewModel>()
                .RegisterType<IRunCheckPageViewModel, RunCheckPageViewModel>()
                .RegisterType<IOrderPageViewModel, OrderPageViewModel>()
                .RegisterType<IRunParametersPageViewModel, RunParametersPageViewModel>()
                .RegisterType<IMethodTableViewModel, MethodTableViewModel>()
                .RegisterType<IRunProfileEntryEditorViewModel, RunProfileEntryEditorViewModel>()
                .RegisterType<IOrderViewModel, OrderViewModel>()
                .RegisterType<ISampleInformationViewModel, SampleInformationViewModel>()
                .RegisterType<IProcessProfileWizardView, Screen>()
                .RegisterType<IStepMarkerView, Screen>()
                .RegisterType<IRunCheckPageView, Screen>()
                .RegisterType<IOrderPageView, Screen>()
                .RegisterType<IRunParametersPageView, Screen>()
                .RegisterType<IPlateDefinitionView, Screen>()
                .RegisterType<IOrderView, Screen>()
                .RegisterType<ISampleInformationView, Screen>()
                .RegisterType<IAsyncWaitCursorProvider, Screen>();
        }

        internal InstrumentRig Instrument { get; private set; }

        internal T Resolve<T>()
        {
            return this.Instrument.Container.Resolve<T>();
        }

        /// <summary>
        /// Saves the method <see cref="MethodName"/> (a sample injection from the row and a separation, a second
        /// each) and the process profile <see cref="ProfileName"/> that runs it on the rows given.
        /// </summary>
        internal ProcessProfile SaveProfile(params RowId[] rows)
        {
            IMethodService methods = this.Resolve<IMethodService>();
            Method method = methods.NewMethod(Cartridge);
            method.Name = MethodName;
            method.Actions.Add(new MethodAction { Action = ActionType.SampleInject, Position = Position.None, Voltage = 5, Duration = 1 });
            method.Actions.Add(new MethodAction { Action = ActionType.Separate, Position = Position.Buf, Voltage = 5, Duration = 1 });
            methods.Save(method, null);

            IProcessProfileService profiles = this.Resolve<IProcessProfileService>();
            ProcessProfile profile = profiles.NewProcessProfile(Cartridge, ProcessProfileType.Dna);
            profile.Name = ProfileName;
            if (rows.Length > 0)
            {
                RunProfileEntry entry = new RunProfileEntry { Method = methods.GetByName(MethodName, true) };
                entry.SelectedRows.AddRange(rows);
                profile.RunProfiles[0].RunProfileEntryList.Add(entry);
            }

            profiles.Save(profile, null);
            return profile;
        }

        public void Dispose()
        {
            this.Resolve<ISessionController>().EndSession();
            this.Instrument.Dispose();
        }

        /// <summary>
        /// The screen: the views of the view models, which show nothing, and the wait cursor, which does not change.
        /// </summary>
        private sealed class Screen : IProcessProfileWizardView, IStepMarkerView, IRunCheckPageView, IOrderPageView, IRunParametersPageView, IPlateDefinitionView,
            IOrderView, ISampleInformationView, IAsyncWaitCursorProvider
        {
            public IViewModel ViewModel { get; set; }

            public void SetWaitCursor(bool setCursor)
            {
            }
        }
    }
}
