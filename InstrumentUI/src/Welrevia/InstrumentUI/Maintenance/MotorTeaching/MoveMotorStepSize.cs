/*
 * Step sizes for moving a motor, each value equal to its step count, with display names from the
 * Messages resources.
 */
using Welrevia.Utility.Internationalization;
using Welrevia.InstrumentUI.Resources;

namespace Welrevia.InstrumentUI.Maintenance.MotorTeaching
{
    public enum MoveMotorStepSize
    {
        /// <summary>
        /// None is 0 and has no display name attribute.
        /// </summary>
        None = 0,
        [EnumDisplayName("MotorTeachingView_StepSize1", typeof(Messages))]
        Step1 = 1,
        [EnumDisplayName("MotorTeachingView_StepSize10", typeof(Messages))]
        Step10 = 10,
        [EnumDisplayName("MotorTeachingView_StepSize100", typeof(Messages))]
        Step100 = 100
    }

}
