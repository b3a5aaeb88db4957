/*
 * Orders model entries by their Start value, as the CompareObjects override of BaseComparer, but
 * only when both entries are the same one of four parameter types. Null entries sort before
 * non-null ones. Each type branch casts both arguments with as and compares their Start values, so
 * the sign of Start.CompareTo becomes the result.
 */
using System;
using Welrevia.Utility.BaseClasses;
using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    public class MathParameterEntryComparer<T> : BaseComparer<T> where T : ModelBase
    {
        protected override int CompareObjects(T x, T y)
        {
            // Two nulls compare equal, and a null x sorts before any non-null y.
            if(x == null) { if(y == null) return 0; return -1; }
            if(y == null) return 1;
            // Kept when the entries differ in type, or are of none of the four listed types, so
            // such pairs return -1.
            int compare = -1;
            if(x is ParameterBaselineFilter && y is ParameterBaselineFilter)
            {
                ParameterBaselineFilter baselineFilterX = x as ParameterBaselineFilter;
                ParameterBaselineFilter baselineFilterY = y as ParameterBaselineFilter;
                compare = baselineFilterX.Start.CompareTo(baselineFilterY.Start);
            }
            else if(x is ParameterPositiveThreshold && y is ParameterPositiveThreshold)
            {
                ParameterPositiveThreshold positiveThresholdX = x as ParameterPositiveThreshold;
                ParameterPositiveThreshold positiveThresholdY = y as ParameterPositiveThreshold;
                compare = positiveThresholdX.Start.CompareTo(positiveThresholdY.Start);
            }
            else if(x is ParameterMinimumDistance && y is ParameterMinimumDistance)
            {
                ParameterMinimumDistance minimumDistanceX = x as ParameterMinimumDistance;
                ParameterMinimumDistance minimumDistanceY = y as ParameterMinimumDistance;
                compare = minimumDistanceX.Start.CompareTo(minimumDistanceY.Start);
            }
            else if(x is ParameterSuspensionIntegration && y is ParameterSuspensionIntegration)
            {
                ParameterSuspensionIntegration suspensionX = x as ParameterSuspensionIntegration;
                ParameterSuspensionIntegration suspensionY = y as ParameterSuspensionIntegration;
                compare = suspensionX.Start.CompareTo(suspensionY.Start);
            }
            return compare;
        }
    }
}
