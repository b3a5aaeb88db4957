/*
 * Movement-check workflow controller driven by MovementCheckTrigger events, exposing a
 * MovementCheck result.
 */
using Welrevia.ObjectModel.Models.SystemCheck;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    public interface IMovementCheckController : IWorkflowController<MovementCheckState, MovementCheckTrigger>
    {
        MovementCheck Result { get; }
    }
}
