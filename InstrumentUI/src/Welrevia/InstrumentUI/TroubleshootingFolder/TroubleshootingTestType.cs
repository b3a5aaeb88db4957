/*
 * Kinds of test result a troubleshooting folder can hold, with explicit values 0 to 3, each taking
 * its display name from the Messages resources. By name they match the four move flags on
 * ITroubleshootingFolderViewModel: detector, filter, leakage, and movement.
 */
using Welrevia.Utility.Internationalization;
using Welrevia.InstrumentUI.Resources;

namespace Welrevia.InstrumentUI.TroubleshootingFolder
{
    public enum TroubleshootingTestType
    {
        [EnumDisplayName("Str_TroubleShootingTestType_DetectorTestResult", typeof(Messages))]
        DetectorTestResult = 0,
        [EnumDisplayName("Str_TroubleShootingTestType_FilterTestResult", typeof(Messages))]
        FilterTestResult = 1,
        [EnumDisplayName("Str_TroubleShootingTestType_LeakageTestResult", typeof(Messages))]
        LeakageTestResult = 2,
        [EnumDisplayName("Str_TroubleShootingTestType_SensorAndMovementTestResult", typeof(Messages))]
        SensorAndMovementTestResult = 3
    }
}
