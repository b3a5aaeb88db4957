/*
 * Picks the visual template for a purge step. WPF hands each item to SelectTemplate, which accepts
 * only a StateWrapper<PurgeState>, reads its State and returns the matching template property. The
 * template properties are plain settable properties filled by whoever creates the selector. The
 * selector keeps no other state and ignores the container argument.
 */
using System.Windows;
using System.Windows.Controls;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Utils;

namespace Welrevia.InstrumentUI.Maintenance.PurgePage
{
    /// <summary>
    /// Template selector for Purge State View Model
    /// </summary>
    public class PurgeDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Each template property stays null until it is assigned, and SelectTemplate returns it
        /// unchanged, so an unset property for a reached state yields no template.
        /// </summary>
        public DataTemplate SuccessStateTemplate { get; set; }
        public DataTemplate MoreStepsAheadTemplate { get; set; }
        public DataTemplate InitialTemplate { get; set; }
        public DataTemplate MovingToHomePositionTemplate { get; set; }
        public DataTemplate PurgingTemplate { get; set; }
        public DataTemplate LatchingTemplate { get; set; }
        public DataTemplate CanceledTemplate { get; set; }
        public DataTemplate FailureNoCartridgeInsertedTemplate { get; set; }
        public DataTemplate InsertCartridgeRequestTemplate { get; set; }
        public DataTemplate ErrorTemplate { get; set; }
        public DataTemplate AbortedTemplate { get; set; }

        /// <summary>
        /// Chooses the template.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Any other item, including null, fails this type test and gets no template from this
            // selector.
            if (!(item is StateWrapper<PurgeState>)) return null;

            // The cast cannot fail here because the type test above has already passed.
            var itemAsStateWrapper = (StateWrapper<PurgeState>)item;
            switch (itemAsStateWrapper.State)
            {
                case PurgeState.Initial: 
                    return InitialTemplate;

                case PurgeState.Success:
                    return SuccessStateTemplate;

                case PurgeState.MovingToHomePosition:
                    return MovingToHomePositionTemplate;

                case PurgeState.Purging:
                    return PurgingTemplate;

                case PurgeState.Latching:
                    return LatchingTemplate;

                case PurgeState.Canceled:
                    return CanceledTemplate;

                case PurgeState.FailureNoCartridgeInserted:
                    return FailureNoCartridgeInsertedTemplate;

                case PurgeState.InsertCartridgeRequest:
                    return InsertCartridgeRequestTemplate;
				
                case PurgeState.Error:
                    return ErrorTemplate;

                case PurgeState.Aborted:
		            return AbortedTemplate;

				// Any PurgeState value with no case above falls through to the generic template,
				// so such a state shows that view rather than nothing.
				default:
                    return MoreStepsAheadTemplate;
            }
        }
    }
}
