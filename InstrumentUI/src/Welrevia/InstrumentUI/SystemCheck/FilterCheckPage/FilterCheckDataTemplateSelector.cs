/*
 * Picks the WPF data template for one filter-check step by reading the state out of a StateWrapper
 * item and mapping each listed FilterCheckState value to its own template property. The templates
 * are assigned through the public properties before the selector runs, and SelectTemplate only
 * reads them. An item that is not a wrapped filter state gets null, and a state without its own
 * case gets MoreStepsAheadTemplate.
 */
using FilterState =
Welrevia.Infrastructure.Interfaces.Instrument.FilterCheckState;

using System.Windows;
using System.Windows.Controls;
using Welrevia.Infrastructure.Utils;

namespace Welrevia.InstrumentUI.SystemCheck.FilterCheckPage;

public class FilterCheckDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate MoreStepsAheadTemplate { get; set; }
    /// <summary>
    /// Any of these properties can be left unset, and its state then gets null from SelectTemplate,
    /// just as an item of the wrong type does.
    /// </summary>
    public DataTemplate InitialTemplate { get; set; }
    public DataTemplate RemoveCartridgeRequestTemplate { get; set; }
    public DataTemplate FilterCloggedGelOnTissueInformationTemplate { get; set; }
    public DataTemplate FilterCloggedInformationTemplate { get; set; }
    public DataTemplate InsertTissueRequestTemplate { get; set; }
    public DataTemplate PurgeHeardConfirmationTemplate { get; set; }
    public DataTemplate GelInTissueConfirmationTemplate { get; set; }
    public DataTemplate GoingToStartPurgeInformationTemplate { get; set; }
    public DataTemplate PurgingTemplate { get; set; }
    public DataTemplate LatchingTemplate { get; set; }
    public DataTemplate UnlatchingTemplate { get; set; }
    public DataTemplate InitialUnlatchingTemplate { get; set; }
    public DataTemplate RemoveTissueRequestTemplate { get; set; }
    public DataTemplate SuccessStateTemplate { get; set; }
    public DataTemplate FailureStateTemplate { get; set; }
    public DataTemplate CanceledStateTemplate { get; set; }
    public DataTemplate ErrorStateTemplate { get; set; }
    public DataTemplate FailureCartridgeNotRemovedTemplate { get; set; }

    public override DataTemplate SelectTemplate(
        object item, DependencyObject container)
    {
        FilterState state;
        // This type test guards the cast below, so a null item or any other type returns null and
        // leaves the choice to WPF's default presentation instead of throwing.
        if (!(item is StateWrapper<FilterState>))
        {
            return null;
        }

        var stateWrapper = (StateWrapper<FilterState>)item;
        state = stateWrapper.State;

        // Each case maps one state to exactly one property, for example a wrapper whose State is
        // Purging gets PurgingTemplate. The Failure, Error, Success and Cancel states use the
        // properties ending in StateTemplate.
        switch (state)
        {
            case FilterState.Initial:
                return InitialTemplate;
            case FilterState.RemoveCartridgeRequest:
                return RemoveCartridgeRequestTemplate;
            case FilterState.InsertTissueRequest:
                return InsertTissueRequestTemplate;
            case FilterState.RemoveTissueRequest:
                return RemoveTissueRequestTemplate;
            case FilterState.PurgeHeardConfirmation:
                return PurgeHeardConfirmationTemplate;
            case FilterState.FilterCloggedInformation:
                return FilterCloggedInformationTemplate;
            case FilterState.FilterCloggedGelOnTissueInformation:
                return FilterCloggedGelOnTissueInformationTemplate;
            case FilterState.Unlatching:
                return UnlatchingTemplate;
            case FilterState.InitialUnlatching:
                return InitialUnlatchingTemplate;
            case FilterState.Latching:
                return LatchingTemplate;
            case FilterState.GelInTissueConfirmation:
                return GelInTissueConfirmationTemplate;
            case FilterState.Purging:
                return PurgingTemplate;
            case FilterState.GoingToStartPurgeInformation:
                return GoingToStartPurgeInformationTemplate;
            case FilterState.Failure:
                return FailureStateTemplate;
            case FilterState.Error:
                return ErrorStateTemplate;
            case FilterState.Success:
                return SuccessStateTemplate;
            case FilterState.Cancel:
                return CanceledStateTemplate;
            case FilterState.FailureCartridgeNotRemoved:
                return FailureCartridgeNotRemovedTemplate;
            // Every state value with no case above lands here and shows MoreStepsAheadTemplate
            // rather than null.
            default:
                return MoreStepsAheadTemplate;
        }
    }
}
