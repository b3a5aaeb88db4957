/*
 * Leakage-test workflow controller driven by LeakageTestTrigger events, with a CompleteLeakageTest
 * result.
 */
using Welrevia.ObjectModel.Models.SystemCheck;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    public interface ILeakageTestController : IWorkflowController<LeakageTestState, LeakageTestTrigger>
    {
        CompleteLeakageTest CompleteLeakageTestResult { get; }
    }
}
