using System.ComponentModel;
using Welrevia.Infrastructure;

namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    ///     The event argument class for the DetailEditStartedEvent.
    /// </summary>
    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    public class PlateDefinitionDetailEditStartedEventArgument
    {
        #region Constructor

        /// <summary>
        ///     The constructor initializes the instance.
        /// </summary>
        public PlateDefinitionDetailEditStartedEventArgument()
        {
            LicenseManager.Validate(typeof(PlateDefinitionDetailEditStartedEventArgument));
            this.LicenseTrap();
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the edit's kind of the edit.
        /// </summary>
        /// <value>
        ///     The edit's kind of the edit of type
        ///     <see cref="PlateDefinitionDetailEditKind">PlateDefinitionDetailEditKind</see>.
        /// </value>
        public PlateDefinitionDetailEditKind DetailEditKind { get; set; }

        #endregion
    }
}
