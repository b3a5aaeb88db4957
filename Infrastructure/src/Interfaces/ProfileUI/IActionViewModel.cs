using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface of the ActionViewModel class.
    /// </summary>
    public interface IActionViewModel : IViewModel, IEditorViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        void Initialize(WelreviaContext<MethodAction> context);

        /// <summary>
        /// Gets or sets the method action context.
        /// </summary>
        /// <value>The method action context.</value>
        WelreviaContext<MethodAction> MethodActionContext { get; set; }

        /// <summary>
        /// Gets the method action.
        /// </summary>
        /// <value>The method action.</value>
        MethodAction MethodAction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is method action inserted.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is method action inserted; otherwise, <c>false</c>.
        /// </value>
        bool IsMethodActionAddedOrInserted { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is method action editor view enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is method action editor view enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsActionEditorEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is applly cancel region collapsed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is applly cancel region collapsed; otherwise, <c>false</c>.
        /// </value>
        bool IsApplyCancelRegionCollapsed { get; set; }

        /// <summary>
        /// Get-only, unlike the other flags here, so the implementation computes validity from the
        /// edited MethodAction and callers cannot set it.
        /// </summary>
        bool IsMethodActionEditorViewValid { get; }
    }
}
