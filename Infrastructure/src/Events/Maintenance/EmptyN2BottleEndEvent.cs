/*
 * Declares an event type with an EmptyEventArgument payload, built on WelreviaEventBase; its
 * constructor only runs a license check, which throws if validation fails.
 */
using System.ComponentModel;
using Welrevia.Utility;


namespace Welrevia.Infrastructure.Events.Maintenance
{
    public class EmptyN2BottleEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        #region Constructors (Public)

        public EmptyN2BottleEndEvent()
        {
            LicenseManager.Validate(typeof(EmptyN2BottleEndEvent));
        }

        #endregion Constructors (Public)
    } // class
} // namespace
