/*
 * Module that fills the Unity container with the infrastructure's global dialogs, command sets and
 * shared services. Initialize registers every mapping first and then resolves and initializes the
 * instrument mock console view model, and this order matters because resolving needs the
 * registration to exist. Mappings given a ContainerControlledLifetimeManager produce one shared
 * instance per container. The others produce a new instance on each resolve, so each time a dialog
 * opens it gets its own view and view model.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Unity;
using Unity.Lifetime;
using Welrevia.Infrastructure.Commands;
using Welrevia.Infrastructure.GlobalDialogs.AboutDialog;
using Welrevia.Infrastructure.GlobalDialogs.AuthenticationDialog;
using Welrevia.Infrastructure.GlobalDialogs.ChangePasswordDialog;
using Welrevia.Infrastructure.GlobalDialogs.ConfirmationDialog;
using Welrevia.Infrastructure.GlobalDialogs.ErrorDialog;
using Welrevia.Infrastructure.GlobalDialogs.FileOrDirectoryChooseDialog;
using Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole;
using Welrevia.Infrastructure.GlobalDialogs.LoadDialog;
using Welrevia.Infrastructure.GlobalDialogs.LockDialog;
using Welrevia.Infrastructure.GlobalDialogs.ProgressBarDialog;
using Welrevia.Infrastructure.GlobalDialogs.SaveAsDialog;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
using Welrevia.Infrastructure.PlatformInvoke;
using Welrevia.Infrastructure.ResultCaching;
using Welrevia.Infrastructure.Undo;
using Welrevia.Infrastructure.Utils;

namespace Welrevia.Infrastructure
{
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class InfrastructureModule : IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        public InfrastructureModule(IUnityContainer container, IRegionManager regionManager)
        {
            // The license is checked before the dependencies are stored; if validation throws, the
            // module is never constructed.
            LicenseManager.Validate(typeof(InfrastructureModule));

            this._container = container;
            this._regionManager = regionManager;
        }

        public void Initialize()
        {
            this.RegisterViewsAndServices();
            // Because this view model is registered as a container singleton, the instance
            // initialized here is the same one every later resolve returns.
            this._container.Resolve<IInstrumentMockConsoleViewModel>().Initialize();
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506",
            Justification = "Registration of many interfaces and classes does not indicate excessive complexity.")]
        protected void RegisterViewsAndServices()
        {
            #region Register global Dialogs
            // The mock console view is transient while its view model and property factory are
            // singletons, so every view created shares the same console state.
            this._container.RegisterType<IInstrumentMockConsoleView, InstrumentMockConsoleView>();            
            this._container.RegisterType<IInstrumentMockConsoleViewModel, InstrumentMockConsoleViewModel>(
                new ContainerControlledLifetimeManager());
            this._container.RegisterType<IInstrumentMockPropertyFactory, InstrumentMockPropertyFactory>(
                new ContainerControlledLifetimeManager());

            // Each dialog interface maps to its view-model class and each view interface maps to
            // its view class, and both are transient, so every resolve builds a new pair.
            this._container.RegisterType<IAuthenticationDialog, AuthenticationDialogViewModel>();
            this._container.RegisterType<IAuthenticationDialogView, AuthenticationDialogView>();

            this._container.RegisterType<ILockDialog, LockDialogViewModel>();
            this._container.RegisterType<ILockDialogView, LockDialogView>();

            this._container.RegisterType<ILoadDialog, LoadDialogViewModel>();
            this._container.RegisterType<ILoadDialogView, LoadDialogView>();

            this._container.RegisterType<IFileOrDirectoryChooseDialog, FileOrDirectoryChooseDialogViewModel>();
            this._container.RegisterType<IFileOrDirectoryChooseDialogView, FileOrDirectoryChooseDialogView>();

            this._container.RegisterType<ISaveAsDialog, SaveAsDialogViewModel>();
            this._container.RegisterType<ISaveAsDialogView, SaveAsDialogView>();

            this._container.RegisterType<IConfirmationDialog, ConfirmationDialogViewModel>();
            this._container.RegisterType<IConfirmationDialogView, ConfirmationDialogView>();

            this._container.RegisterType<IAboutDialog, AboutDialogViewModel>();
            this._container.RegisterType<IAboutDialogView, AboutDialogView>();

            this._container.RegisterType<IErrorDialog, ErrorDialogViewModel>();
            this._container.RegisterType<IErrorDialogView, ErrorDialogView>();

            this._container.RegisterType<IProgressBarDialog, ProgressBarDialogViewModel>();
            this._container.RegisterType<IProgressBarDialogView, ProgressBarDialogView>();

            this._container.RegisterType<IChangePasswordDialog, ChangePasswordDialogViewModel>();
            this._container.RegisterType<IChangePasswordDialogView, ChangePasswordDialogView>();

            // All four command sets are singletons, so every consumer that resolves one shares the
            // same command instances.
            this._container.RegisterType<IWelreviaGlobalCommands, WelreviaGlobalCommands>(
                new ContainerControlledLifetimeManager());

            this._container.RegisterType<IWelreviaProcessCommands, WelreviaProcessCommands>(
                    new ContainerControlledLifetimeManager());

            this._container.RegisterType<IWelreviaAnalysisCommands, WelreviaAnalysisCommands>(
                new ContainerControlledLifetimeManager());

            this._container.RegisterType<IWelreviaInstrumentCommands, WelreviaInstrumentCommands>(
                new ContainerControlledLifetimeManager());

            #endregion

            #region Register undo manager.

            // A single undo manager per container means all resolvers share one undo history.
            this._container.RegisterType<IUndoManager, UndoManager>(
                new ContainerControlledLifetimeManager());

            #endregion

            #region Register clipboard and bitmap rendering providers

            // The clipboard, bitmap rendering, help and wait-cursor providers are each created
            // once and shared by all consumers.
            this._container.RegisterType<IClipboardProvider, ClipboardProvider>(
                new ContainerControlledLifetimeManager());

            this._container.RegisterType<IBitmapRenderingProvider, BitmapRenderingProvider>(
                new ContainerControlledLifetimeManager());

            this._container.RegisterType<IHelpWrapper, NativeHelpWrapper>(
                new ContainerControlledLifetimeManager());

            this._container.RegisterType<IAsyncWaitCursorProvider, AsyncWaitCursorProvider>(
                new ContainerControlledLifetimeManager());

            #endregion

            #region FileOrDirectoryChooseDialog

            // The accessor is transient, so each resolve gets a fresh instance with no state
            // shared between dialogs.
            this._container.RegisterType<IFileOrDirectoryChooseAccessor, FileOrDirectoryAccessor>();

            #endregion

            #region Utils

            // As a singleton, the result cache makes entries stored by one consumer visible to
            // every other consumer of the same container.
            this._container.RegisterType<IResultCache, ResultCache>(
                new ContainerControlledLifetimeManager());

            #endregion
        }
    }
}
