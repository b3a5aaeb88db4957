/*
 * Detector-test workflow controller that exposes its outcome as a DetectorTest result.
 */
using Welrevia.ObjectModel.Models.SystemCheck;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    public interface IDetectorTestController : IWorkflowController<DetectorTestState, DetectorTestTrigger>
    {
        DetectorTest DetectorTestResult { get; }
    }
}
