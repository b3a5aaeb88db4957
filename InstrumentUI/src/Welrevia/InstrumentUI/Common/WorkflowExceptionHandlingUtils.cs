namespace Welrevia.InstrumentUI.Common
{
  using System;

  using CommonServiceLocator;
  using Unity;

  using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
  using Welrevia.Infrastructure.Interfaces.Instrument;

  using Welrevia.InstrumentUI.SystemCheck;

  using Welrevia.ObjectModel.Models.SystemCheck;

  using Welrevia.Utility.Exceptions;
  using Welrevia.Utility.Logging;

  using Resources = Welrevia.InstrumentUI.Resources;

  public static class WorkflowExceptionHandlingUtils
  {
    /// <summary>
    /// Tries to abort test service and if it fails, it will present a dialog to the user, tell them
    /// what happened and cancel the wizard.  It will also log the exception so we know what happened.
    /// </summary>
    /// <returns>True if the abort succeeded, otherwise false</returns>
    public static bool TryAbortTestService(ITestService testService, ISystemCheckViewModel systemCheckViewModel)
    {
      bool result = true;

      IUnityContainer container =
        (IUnityContainer)ServiceLocator.Current.GetInstance(typeof(IUnityContainer));

      try
      {
        testService.AbortExecution();
      }
      catch (WelreviaUserException userException)
      {
        systemCheckViewModel.Abort();
        IErrorDialog errorDialog = container.Resolve<IErrorDialog>();
        ShowErrorDialog(errorDialog, userException.Message);
        container.Resolve<IWelreviaLoggerFacade>().Log(LogCategory.Exception, userException);
        result = false;
      }
      catch (WelreviaException ex)
      {
        systemCheckViewModel.Abort();
        IErrorDialog errorDialog = container.Resolve<IErrorDialog>();
        ShowErrorDialog(errorDialog, Resources.Messages.WorkflowError_CouldNotAbortSystemCheckProcess);
        container.Resolve<IWelreviaLoggerFacade>().Log(LogCategory.Exception, ex);
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Tries to abort maintenance service and if it fails, it will present a dialog to the user, tell them
    /// what happened and cancel the wizard.  It will also log the exception so we know what happened.
    /// </summary>
    /// <returns>True if the abort succeeded, otherwise false</returns>
    public static bool TryAbortMaintenanceService(IMaintenanceService maintenanceService, ISystemCheckViewModel systemCheckViewModel)
    {
      bool result = true;

      IUnityContainer container =
        (IUnityContainer)ServiceLocator.Current.GetInstance(typeof(IUnityContainer));

      try
      {
        maintenanceService.AbortExecution();
      }
      catch (WelreviaUserException userException)
      {
        systemCheckViewModel.Abort();
        IErrorDialog errorDialog = container.Resolve<IErrorDialog>();
        ShowErrorDialog(errorDialog, userException.Message);
        container.Resolve<IWelreviaLoggerFacade>().Log(LogCategory.Exception, userException);
        result = false;
      }
      catch (WelreviaException ex)
      {
        systemCheckViewModel.Abort();
        IErrorDialog errorDialog = container.Resolve<IErrorDialog>();
        ShowErrorDialog(errorDialog, Resources.Messages.WorkflowError_CouldNotAbortMaintenanceProcess);
        container.Resolve<IWelreviaLoggerFacade>().Log(LogCategory.Exception, ex);
        result = false;
      }

      return result;
    }

    public static bool TryAbortMaintenanceService(WorkflowPageViewModelBase maintenancePageViewModel, IMaintenanceService maintenanceService)
    {
      bool result = true;

      IUnityContainer container =
        (IUnityContainer)ServiceLocator.Current.GetInstance(typeof(IUnityContainer));

      try
      {
        maintenanceService.AbortExecution();
      }
      catch (WelreviaUserException userException)
      {
        maintenancePageViewModel.ResetInternalStates();
        IErrorDialog errorDialog = container.Resolve<IErrorDialog>();
        ShowErrorDialog(errorDialog, userException.Message);
        container.Resolve<IWelreviaLoggerFacade>().Log(LogCategory.Exception, userException);
        result = false;
      }
      catch (WelreviaException ex)
      {
        maintenancePageViewModel.ResetInternalStates();
        IErrorDialog errorDialog = container.Resolve<IErrorDialog>();
        ShowErrorDialog(errorDialog, Resources.Messages.WorkflowError_CouldNotAbortMaintenanceProcess);
        container.Resolve<IWelreviaLoggerFacade>().Log(LogCategory.Exception, ex);
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Tries to save the system test result and if it fails, it will present a dialog to the user, tell them
    /// what happened and cancel the wizard.  It will also log the exception so we know what happened.
    /// </summary>
    /// <returns>True if the save succeeded, otherwise false</returns>
    public static bool TrySaveSystemTestResult(ITestService testService, SystemTest systemTestResult, ISystemCheckViewModel systemCheckViewModel)
    {
      bool result = true;

      IUnityContainer container =
        (IUnityContainer)ServiceLocator.Current.GetInstance(typeof(IUnityContainer));

      try
      {
        testService.SaveSystemTestLog(systemTestResult);
      }
      catch (WelreviaUserException userException)
      {
        systemCheckViewModel.Abort();
        IErrorDialog errorDialog = container.Resolve<IErrorDialog>();
        ShowErrorDialog(errorDialog, userException.Message);
        container.Resolve<IWelreviaLoggerFacade>().Log(LogCategory.Exception, userException);
        result = false;
      }
      catch (WelreviaException ex)
      {
        systemCheckViewModel.Abort();
        IErrorDialog errorDialog = container.Resolve<IErrorDialog>();
        ShowErrorDialog(errorDialog, Resources.Messages.WorkflowError_CouldNotSaveSystemTestResult);
        container.Resolve<IWelreviaLoggerFacade>().Log(LogCategory.Exception, ex);
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Shows the error dialog; kept in a method of its own, so that the paths without an error never touch the
    /// dialog's WPF types.
    /// </summary>
    private static void ShowErrorDialog(IErrorDialog errorDialog, string message)
    {
      errorDialog.ShowDialog(message);
    }
  }
}
