/*
 * Event type carrying PlateDefinitionDetailEditFinishedEventArgument; all its behaviour comes from
 * the generic base class.
 */
using Welrevia.Infrastructure.Events;

namespace Welrevia.ProcessUI.PlateDefinition
{
    public class PlateDefinitionDetailEditFinishedEvent :
        WelreviaEventBase<PlateDefinitionDetailEditFinishedEventArgument>
    {
    }

}
