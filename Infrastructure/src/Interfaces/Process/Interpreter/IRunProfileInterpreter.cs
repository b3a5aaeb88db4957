/*
 * Interprets an order's run profile into a Result, controlled by calibration flags;
 * AdjustSeparationTime and AbortProcess share their signatures with the same-named
 * IProcessController methods.
 */
using Welrevia.ObjectModel.Models.OrderData;
using Welrevia.ObjectModel.Models.ResultData;

namespace Welrevia.Infrastructure.Interfaces.Process.Interpreter
{
    public interface IRunProfileInterpreter
    {
        void InterpreteRunProfile(Order order, Result result, int separationTimeForCalibration, bool isCalibration, bool isLastCalibrationRun, bool startedUnchecked);

        int AdjustSeparationTime(int adjustTime);

        void AbortProcess();
    }
}
