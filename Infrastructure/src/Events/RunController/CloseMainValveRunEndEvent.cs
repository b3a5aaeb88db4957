/*
 * Declares an event type with an EmptyEventArgument payload, built on WelreviaEventBase; its
 * constructor only runs a license check, which throws if validation fails.
 */
using System.ComponentModel;
using Welrevia.Utility;


namespace Welrevia.Infrastructure.Events.RunController
{
    public class CloseMainValveRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        #region Constructors (Public)

        public CloseMainValveRunEndEvent()
        {
            LicenseManager.Validate(typeof(CloseMainValveRunEndEvent));
        }

        #endregion Constructors (Public)
    } // class
} // namespace
