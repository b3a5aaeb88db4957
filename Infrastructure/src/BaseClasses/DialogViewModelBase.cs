using System;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Welrevia.Infrastructure.Commands;
using Welrevia.Infrastructure.Constants;
using Welrevia.Infrastructure.Events;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.BaseClasses
{
    using System.ComponentModel;


    /// <summary>
    /// Dialog base class every application dialog should derive from.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public abstract class DialogViewModelBase : ViewModelBase
    {
        #region Constructors


        /// <summary>
        /// Constructor. Initializes a new instance of the DialogViewModelBase class.
        /// </summary>
        protected DialogViewModelBase(Unity.IUnityContainer container)
            : base(container)
        {
            LicenseManager.Validate(typeof(DialogViewModelBase));
            ProtectionRuntime.Initialize();
        }

        #endregion // Constructors
        #region Public Properties

        /// <summary>
        /// Returns a IWelreviaGlobalCommands
        /// </summary>
        protected IWelreviaGlobalCommands GlobalCommands
        {
            get
            {
                // Lazy make it possible to initialize the ViewModelBase in the constructor.
                if (globalCommands == null)
                    globalCommands = ResolveCommandContainer<IWelreviaGlobalCommands>();

                return globalCommands;
            }
        }

        /// <summary>
        /// Returns a IRegionManager
        /// </summary>
        protected IRegionManager RegionManager
        {
            get
            {
                // Lazy make it possible to initialize the ViewModelBase in the constructor.
                if (regionManager == null)
                    regionManager = ResolveRegionManager();

                return regionManager;
            }
        }

        #endregion // Public Properties

        #region Protected Interaction

        /// <summary>
        /// Disables all views in Dialog Region
        /// </summary>
        protected void DisableAllViewsInDialogRegion()
        {
            // Note: Le cast est NECESSAIRE : RegionManager.Regions[DialogConstants.DialogRegionName].Views.ToList<object>()
            var allViewsInDialogRegion = RegionManager.Regions[DialogConstants.DialogRegionName].Views.ToList<object>();
            foreach (var viewInDialogRegion in allViewsInDialogRegion)
                RegionManager.Regions[DialogConstants.DialogRegionName].Deactivate(viewInDialogRegion);
        }

        /// <summary>
        /// Disables all views in Popup Dialog Region
        /// </summary>
        protected void DisableAllViewsInPopupDialogRegion()
        {
            // Note: Le cast est NECESSAIRE : RegionManager.Regions[PopupDialogConstants.DialogRegionName].Views.ToList<object>()
            var allViewsInDialogRegion = RegionManager.Regions[PopupDialogConstants.DialogRegionName].Views.ToList<object>();
            foreach (var viewInDialogRegion in allViewsInDialogRegion)
                RegionManager.Regions[PopupDialogConstants.DialogRegionName].Deactivate(viewInDialogRegion);
        }

        /// <summary>
        /// Enables last view in Dialog Region or if there are no dialogs anymore in Dialog Region 
        /// AllModalDialogsClosedEvent will be published.
        /// </summary>
        protected void EnableLastViewInDialogRegionOrEnableMainView()
        {
            if (RegionManager.Regions[DialogConstants.DialogRegionName].Views.Count<object>() > 0)
            {
                var lastActiveViewInDialogRegion = RegionManager.Regions[DialogConstants.DialogRegionName].Views.Last<object>();
                RegionManager.Regions[DialogConstants.DialogRegionName].Activate(lastActiveViewInDialogRegion);
            }
            else
            {
                // No more Dialogs
                Resolve<IEventAggregator>().GetEvent<AllModalDialogsClosedEvent>().Publish(null);
            }
        }

        /// <summary>
        /// Enables last view in Popup Dialog Region or if there are no dialogs anymore in Popup Dialog Region 
        /// the last view in Dialog Region is enabled.
        /// </summary>
        protected void EnableLastViewInPopupDialogRegionOrEnableMainView()
        {
            if (RegionManager.Regions[PopupDialogConstants.DialogRegionName].Views.Count<object>() > 0)
            {
                var lastActiveViewInDialogRegion = RegionManager.Regions[PopupDialogConstants.DialogRegionName].Views.Last<object>();
                RegionManager.Regions[PopupDialogConstants.DialogRegionName].Activate(lastActiveViewInDialogRegion);
            }
            else
            {
                // No more Popup Dialogs
                EnableLastViewInDialogRegionOrEnableMainView();
            }
        }
        #endregion // Protected Interaction
        #region Private Data Members

        private IWelreviaGlobalCommands globalCommands;
        private IRegionManager regionManager;
        #endregion // Private Data Members
    }

    
}
