/*
 * Filter-check workflow controller driven by FilterCheckTrigger events and exposing a FilterCheck
 * result.
 */
using Welrevia.ObjectModel.Models.SystemCheck;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    public interface IFilterCheckController : IWorkflowController<FilterCheckState, FilterCheckTrigger>
    {
        FilterCheck Result { get; }
    }
}
