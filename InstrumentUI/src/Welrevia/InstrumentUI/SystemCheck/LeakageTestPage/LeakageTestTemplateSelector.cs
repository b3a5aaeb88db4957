/*
 * Picks the WPF DataTemplate that displays the current step of the leakage test. WPF calls
 * SelectTemplate with the bound item. When that item is a StateWrapper of LeakageTestState, a
 * switch maps its State onto one of the template properties, which must be assigned (typically in
 * XAML) before selection happens. Any other item yields null, and a state without its own case
 * falls back to MoreStepsAheadTemplate.
 */
using System.Windows;
using System.Windows.Controls;
using Welrevia.InstrumentUI.SystemCheck.LeakageTestPage;
using Welrevia.Infrastructure.Utils;
using Welrevia.Infrastructure.Interfaces.Instrument;

namespace Welrevia.InstrumentUI.SystemCheck.LeakageTestPage
{
    public class LeakageTestTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Fallback for every LeakageTestState value not named in the switch. A state added to the
        /// enum without a matching case shows this template instead of nothing.
        /// </summary>
        public DataTemplate MoreStepsAheadTemplate { get; set; }

        public DataTemplate InitialTemplate { get; set; }

        /// <summary>
        /// Returned for the PartialSuccess state.
        /// </summary>
        public DataTemplate PressureTestPartialSuccessInformationStateTemplate { get; set; }

        /// <summary>
        /// Returned for the Failure state, so a failed test shows leak-rate information rather than
        /// a generic error view.
        /// </summary>
        public DataTemplate InformUserAboutLeakRateStateTemplate { get; set; }

        /// <summary>
        /// Returned for PressureTestCanceled, which is handled separately from the general Cancel
        /// state and CancelStateTemplate.
        /// </summary>
        public DataTemplate PressureTestCanceledStateTemplate { get; set; }

        public DataTemplate InternalExternalN2SupplyRequestStateTemplate { get; set; }

        public DataTemplate PressureBuildupInternalN2SupplyInProgressStateTemplate { get; set; }

        public DataTemplate CheckPressureInternalN2SupplyInProgressStateTemplate { get; set; }

        public DataTemplate ChangeInternalN2SupplyRequestTemplate { get; set; }

        public DataTemplate RemoveExternalN2SupplyInputTubingRequestStateTemplate { get; set; }

        public DataTemplate CheckPressureExternalN2SupplyInProgressStateTemplate { get; set; }

        public DataTemplate InsertExternalN2SupplyInputTubingRequestStateTemplate { get; set; }

        public DataTemplate PressureN2SupplyOkStateTemplate { get; set; }

        public DataTemplate PressureTest1InProgressStateTemplate { get; set; }

        public DataTemplate PressureTest2InProgressStateTemplate { get; set; }

        /// <summary>
        /// Returned for the general Cancel state, not for PressureTestCanceled.
        /// </summary>
        public DataTemplate CancelStateTemplate { get; set; }

        public DataTemplate ErrorStateTemplate { get; set; }

        public DataTemplate LatchingStateTemplate { get; set; }

        public DataTemplate UnlatchingStateTemplate { get; set; }

        /// <summary>
        /// Returned for the CompleteSuccess state, the counterpart of the partial-success template
        /// above.
        /// </summary>
        public DataTemplate PressureTestCompleteSuccessInformationStateTemplate { get; set; }



        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The is-check is false for null and for any other type, so such items get no template
            // from this selector.
            if (!(item is StateWrapper<LeakageTestState>))
                return null;

            // This cast cannot throw, because the type was checked on the line above.
            var status = (StateWrapper<LeakageTestState>) item;

            // Each template is returned as stored. If a property was never assigned in XAML, its
            // state yields null just like an unrecognised item.
            switch (status.State)
            {
                case LeakageTestState.Initial:
                    return InitialTemplate;

                case LeakageTestState.Cancel:
                    return CancelStateTemplate;

                case LeakageTestState.Error:
                    return ErrorStateTemplate;

                case LeakageTestState.CompleteSuccess:
                    return PressureTestCompleteSuccessInformationStateTemplate;

                case LeakageTestState.Failure:
                    return InformUserAboutLeakRateStateTemplate;

                case LeakageTestState.PressureTestCanceled:
                    return PressureTestCanceledStateTemplate;

                case LeakageTestState.InternalExternalN2SupplyRequest:
                    return InternalExternalN2SupplyRequestStateTemplate;

                case LeakageTestState.PressureBuildupInternalN2SupplyInProgress:
                    return PressureBuildupInternalN2SupplyInProgressStateTemplate;

                case LeakageTestState.CheckPressureInternalN2SupplyInProgress:
                    return CheckPressureInternalN2SupplyInProgressStateTemplate;

                case LeakageTestState.ChangeInternalN2SupplyRequest:
                    return ChangeInternalN2SupplyRequestTemplate;

                case LeakageTestState.RemoveExternalN2SupplyInputTubingRequest:
                    return RemoveExternalN2SupplyInputTubingRequestStateTemplate;

                case LeakageTestState.CheckPressureExternalN2SupplyInProgress:
                    return CheckPressureExternalN2SupplyInProgressStateTemplate;

                case LeakageTestState.InsertExternalN2SupplyInputTubingRequest:
                    return InsertExternalN2SupplyInputTubingRequestStateTemplate;

                case LeakageTestState.PressureTest1InProgress:
                    return PressureTest1InProgressStateTemplate;

                case LeakageTestState.PressureTest2InProgress:
                    return PressureTest2InProgressStateTemplate;

                case LeakageTestState.Latching:
                    return LatchingStateTemplate;

                case LeakageTestState.Unlatching:
                    return UnlatchingStateTemplate;

                case LeakageTestState.PartialSuccess:
                    return
                        PressureTestPartialSuccessInformationStateTemplate;

                // For example, a LeakageTestState value with no case above lands here and returns
                // MoreStepsAheadTemplate.
                default:
                    return MoreStepsAheadTemplate;
            }
        }
    }
}
