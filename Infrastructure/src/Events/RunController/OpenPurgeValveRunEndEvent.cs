/*
 * Declares an event type with an EmptyEventArgument payload, built on WelreviaEventBase; its
 * constructor only runs a license check, which throws if validation fails.
 */
using System.ComponentModel;
using Welrevia.Utility;


namespace Welrevia.Infrastructure.Events.RunController
{
    public class OpenPurgeValveRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        #region Constructors (Public)

        public OpenPurgeValveRunEndEvent()
        {
            LicenseManager.Validate(typeof(OpenPurgeValveRunEndEvent));
        }

        #endregion Constructors (Public)
    } // class
} // namespace
