/*
 * Chooses the WPF data template for a movement check screen from the state carried by a
 * StateWrapper<MovementCheckState> item. Each template is assigned through its own property before
 * the selector is used, and SelectTemplate only reads them. States that have a dedicated case get
 * their matching template, every other state value gets MoreStepsAheadTemplate, and items of any
 * other type get null.
 */
using System.Windows;
using System.Windows.Controls;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Utils;

namespace Welrevia.InstrumentUI.SystemCheck.MovementCheckPage
{
    /// <summary>
    /// Holds nothing but the template slots, so the choice depends only on the item passed in.
    /// </summary>
    public class MovementCheckDataTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        /// <summary>
        /// Backing fields start as null; if a property is never assigned, selecting its state
        /// returns null.
        /// </summary>
        private DataTemplate _successStateTemplate;
        private DataTemplate _moreStepsAheadTemplate;
        private DataTemplate _failureStateTemplate;
        private DataTemplate _initialTemplate;
        private DataTemplate _unlatchingTemplate;
        private DataTemplate _removeCartridgeRequestTemplate;
        private DataTemplate _failureCartridgeNotRemovedTemplate;
        private DataTemplate _hardwareInitTemplate;
        private DataTemplate _movingToPositionTemplate;
        private DataTemplate _waitingForInitialPositionUpdateTemplate;
        private DataTemplate _positionResultTemplate;
        private DataTemplate _waitingForHomeTemplate;
        private DataTemplate _errorTemplate;
        private DataTemplate _cancelStateTemplate;

        /// <summary>
        /// These are plain get/set pairs with no change notification, so reassigning a template
        /// does not by itself re-run selection for items already shown.
        /// </summary>
        public DataTemplate SuccessStateTemplate
        {
            get { return _successStateTemplate; }
            set { _successStateTemplate = value; }
        }
        public DataTemplate MoreStepsAheadTemplate
        {
            get { return _moreStepsAheadTemplate; }
            set { _moreStepsAheadTemplate = value; }
        }
        public DataTemplate FailureStateTemplate
        {
            get { return _failureStateTemplate; }
            set { _failureStateTemplate = value; }
        }
        public DataTemplate InitialTemplate
        {
            get { return _initialTemplate; }
            set { _initialTemplate = value; }
        }
        public DataTemplate UnlatchingTemplate
        {
            get { return _unlatchingTemplate; }
            set { _unlatchingTemplate = value; }
        }
        public DataTemplate RemoveCartridgeRequestTemplate
        {
            get { return _removeCartridgeRequestTemplate; }
            set { _removeCartridgeRequestTemplate = value; }
        }
        public DataTemplate FailureCartridgeNotRemovedTemplate
        {
            get { return _failureCartridgeNotRemovedTemplate; }
            set { _failureCartridgeNotRemovedTemplate = value; }
        }
        public DataTemplate HardwareInitTemplate
        {
            get { return _hardwareInitTemplate; }
            set { _hardwareInitTemplate = value; }
        }
        public DataTemplate MovingToPositionTemplate
        {
            get { return _movingToPositionTemplate; }
            set { _movingToPositionTemplate = value; }
        }
        public DataTemplate WaitingForInitialPositionUpdateTemplate
        {
            get { return _waitingForInitialPositionUpdateTemplate; }
            set { _waitingForInitialPositionUpdateTemplate = value; }
        }
        public DataTemplate PositionResultTemplate
        {
            get { return _positionResultTemplate; }
            set { _positionResultTemplate = value; }
        }
        public DataTemplate WaitingForHomeTemplate
        {
            get { return _waitingForHomeTemplate; }
            set { _waitingForHomeTemplate = value; }
        }
        public DataTemplate ErrorTemplate
        {
            get { return _errorTemplate; }
            set { _errorTemplate = value; }
        }
        public DataTemplate CancelStateTemplate
        {
            get { return _cancelStateTemplate; }
            set { _cancelStateTemplate = value; }
        }

        /// <summary>
        /// Ignores container, so the decision rests on the item alone. Example: an item whose State
        /// is Cancel yields CancelStateTemplate, while a plain string item yields null.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The is test also matches subclasses of StateWrapper<MovementCheckState>, and a null
            // item fails it and falls through to null.
            if (item is StateWrapper<MovementCheckState>)
            {
                StateWrapper<MovementCheckState> movementCheckStateWrapper = (StateWrapper<MovementCheckState>)item;
                // Each case label is a distinct constant, so each listed state maps to exactly one
                // template and the order of the cases does not change the result.
                switch (movementCheckStateWrapper.State)
                {
                    // Most states map to the property of the same name; Failure, Cancel and
                    // Success map to the properties ending in StateTemplate.
                    case MovementCheckState.Initial:
                        return InitialTemplate;
                    case MovementCheckState.Unlatching:
                        return UnlatchingTemplate;
                    case MovementCheckState.RemoveCartridgeRequest:
                        return RemoveCartridgeRequestTemplate;
                    case MovementCheckState.FailureCartridgeNotRemoved:
                        return FailureCartridgeNotRemovedTemplate;
                    case MovementCheckState.WaitingForHome:
                        return WaitingForHomeTemplate;
                    case MovementCheckState.Error:
                        return ErrorTemplate;
                    case MovementCheckState.Failure:
                        return FailureStateTemplate;
                    case MovementCheckState.Cancel:
                        return CancelStateTemplate;
                    case MovementCheckState.Success:
                        return SuccessStateTemplate;
                    // Catch-all for every state value without its own case above, so a newly added
                    // enum member lands here instead of throwing.
                    default:
                        return MoreStepsAheadTemplate;
                }
            }

            // Null tells the caller that no template was picked, for items that are not movement
            // check state wrappers.
            return null;
        }
    }
}
