/*
 * Picks the view for each detector-test step by mapping the State of a
 * StateWrapper<DetectorTestState> to one of the settable template properties, in the same way as
 * the purge selector. Items of any other type get null, and the container argument is unused.
 */
using System.Windows;
using System.Windows.Controls;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Utils;

namespace Welrevia.InstrumentUI.SystemCheck.DetectorTestPage
{
    /// <summary>
    /// Template selector for Detector Test State View Model
    /// </summary>
    public class DetectorTestTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// This template is returned for every state without its own case below, so leaving it
        /// unset gives those states no template.
        /// </summary>
        public DataTemplate MoreStepsAheadTemplate { get; set; }
        public DataTemplate InitialTemplate { get; set; }
        public DataTemplate DetectorTestInProgressTemplate { get; set; }
        public DataTemplate AcceptTestResultRequestTemplate { get; set; }
        public DataTemplate SuccessStateTemplate { get; set; }
        public DataTemplate FailureStateTemplate { get; set; }
        public DataTemplate ErrorStateTemplate { get; set; }
        public DataTemplate CancelStateTemplate { get; set; }

        /// <summary>
        /// Chooses the template.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="container">The container.</param>
        /// <returns>DataTemplate</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A null item also fails this type test and returns null.
            if (!(item is StateWrapper<DetectorTestState>)) return null;

            var itemAsStateWrapper = (StateWrapper<DetectorTestState>)item;
            switch (itemAsStateWrapper.State)
            {
                case DetectorTestState.Initial: 
                    return InitialTemplate;

                case DetectorTestState.DetectorTestInProgress:
                    return DetectorTestInProgressTemplate;

                case DetectorTestState.AcceptTestResultRequest:
                    return AcceptTestResultRequestTemplate;

                case DetectorTestState.Success:
                    return SuccessStateTemplate;

                case DetectorTestState.Failure:
                    return FailureStateTemplate;

                case DetectorTestState.Error:
                    return ErrorStateTemplate;

                case DetectorTestState.Cancel:
                    return CancelStateTemplate;

                // Any DetectorTestState value not listed above lands here instead of returning
                // null.
                default:
                    return MoreStepsAheadTemplate;
            }
        }
    }
}
