/*
 * Holds four ordered parameter tables (baseline filter, positive threshold, minimum distance,
 * suspension integration) and a smoothing filter, and validates the tables as one record.
 * Enterprise Library validation calls ValidateParameterValues, which runs the four table checks in
 * that order. Each check adds its failures to the shared results and also attaches a row's own
 * failures to that row through SetExternalValidationResult, or clears them with null when the row
 * passes. The checks read two fields, maxTableEntries and baselineFrequencyValue, so
 * SetMaxAnalysisProfileTableEntries and SetBaselineFilterFrequency must be called before
 * validation for their values to count. The Sort methods reorder rows with
 * MathParameterEntryComparer, and that order is the one the suspension overlap check walks.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Resources;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
	/// <summary>
	/// HasSelfValidation makes the Enterprise Library validator call the method marked
	/// SelfValidation on this type.
	/// </summary>
	[Serializable]
	[HasSelfValidation]
	public class AnalysisProfile : ElectronicRecord
	{
		/// <summary>
		/// Combined row budget across all four tables, where each baseline filter row counts twice;
		/// for example 3 baseline, 5 minimum distance, 6 threshold and 4 suspension rows give
		/// 3*2+5+6+4 = 21, which is within a limit of 21, and one more row makes 22 and fails.
		/// </summary>
		private int maxTableEntries;

		/// <summary>
		/// The tables are exposed through getter-only properties, so callers can add, remove and
		/// sort rows but cannot swap in a new list.
		/// </summary>
		private WelreviaObservableList<ParameterBaselineFilter> parameterSetBaselineFilter;

		private WelreviaObservableList<ParameterMinimumDistance> parameterSetMinimumDistance;

		private WelreviaObservableList<ParameterPositiveThreshold> parameterSetPositiveThreshold;

		private WelreviaObservableList<ParameterSuspensionIntegration> parameterSetSuspensionIntegration;

		/// <summary>
		/// Unlike the four tables, this filter is not checked by any of the validation methods
		/// here.
		/// </summary>
		private ParameterDataSmoothingFilter parameterDataSmoothingFilter;

		/// <summary>
		/// Zero, the default, turns the baseline window check off; any other value sets the largest
		/// allowed window.
		/// </summary>
		private double baselineFrequencyValue;

		public WelreviaObservableList<ParameterBaselineFilter> ParameterSetBaselineFilter => parameterSetBaselineFilter;

		public WelreviaObservableList<ParameterMinimumDistance> ParameterSetMinimumDistance => parameterSetMinimumDistance;

		public WelreviaObservableList<ParameterPositiveThreshold> ParameterSetPositiveThreshold => parameterSetPositiveThreshold;

		public WelreviaObservableList<ParameterSuspensionIntegration> ParameterSetSuspensionIntegration => parameterSetSuspensionIntegration;

		public ParameterDataSmoothingFilter ParameterDataSmoothingFilter
		{
			get
			{
				return parameterDataSmoothingFilter;
			}
			set
			{
				// Casting to object forces a reference comparison, so a change is raised only when
				// a different instance is assigned, even if it holds equal values.
				if ((object)value != parameterDataSmoothingFilter)
				{
					parameterDataSmoothingFilter = value;
					OnPropertyChanged("ParameterDataSmoothingFilter");
				}
			}
		}

		public AnalysisProfile()
		{
			// Default budget until SetMaxAnalysisProfileTableEntries replaces it.
			maxTableEntries = 21;
			// Every table starts empty, so a new profile fails validation with a "no entries"
			// result for baseline filter, positive threshold and minimum distance; an empty
			// suspension table raises nothing.
			parameterSetBaselineFilter = new WelreviaObservableList<ParameterBaselineFilter>(new List<ParameterBaselineFilter>());
			parameterSetMinimumDistance = new WelreviaObservableList<ParameterMinimumDistance>(new List<ParameterMinimumDistance>());
			parameterSetPositiveThreshold = new WelreviaObservableList<ParameterPositiveThreshold>(new List<ParameterPositiveThreshold>());
			parameterSetSuspensionIntegration = new WelreviaObservableList<ParameterSuspensionIntegration>(new List<ParameterSuspensionIntegration>());
		}

		/// <summary>
		/// Returns the base class Clone result cast back to this type; how deep the copy goes is
		/// decided by Clone.
		/// </summary>
		public AnalysisProfile DeepClone()
		{
			return (AnalysisProfile)Clone();
		}

		/// <summary>
		/// A new comparer is built on each call, and no instance is kept between sorts.
		/// </summary>
		private MathParameterEntryComparer<ParameterBaselineFilter> GetBaselineFilterComparer()
		{
			return new MathParameterEntryComparer<ParameterBaselineFilter>();
		}

		private MathParameterEntryComparer<ParameterPositiveThreshold> GetPositiveThresholdComparer()
		{
			return new MathParameterEntryComparer<ParameterPositiveThreshold>();
		}

		private MathParameterEntryComparer<ParameterMinimumDistance> GetMinimumDistanceComparer()
		{
			return new MathParameterEntryComparer<ParameterMinimumDistance>();
		}

		private MathParameterEntryComparer<ParameterSuspensionIntegration> GetSuspensionIntegrationComparer()
		{
			return new MathParameterEntryComparer<ParameterSuspensionIntegration>();
		}

		public void ParameterSetBaselineFilterSort()
		{
			ParameterSetBaselineFilter.Sort(GetBaselineFilterComparer());
		}

		public void ParameterSetPositiveThresholdSort()
		{
			ParameterSetPositiveThreshold.Sort(GetPositiveThresholdComparer());
		}

		public void ParameterSetMinimumDistanceSort()
		{
			ParameterSetMinimumDistance.Sort(GetMinimumDistanceComparer());
		}

		public void ParameterSetSuspensionIntegrationSort()
		{
			ParameterSetSuspensionIntegration.Sort(GetSuspensionIntegrationComparer());
		}

		/// <summary>
		/// Sorts all four tables; the tables are independent, so their order here does not change
		/// the result.
		/// </summary>
		public void Sort()
		{
			ParameterSetBaselineFilter.Sort(GetBaselineFilterComparer());
			ParameterSetPositiveThreshold.Sort(GetPositiveThresholdComparer());
			ParameterSetMinimumDistance.Sort(GetMinimumDistanceComparer());
			ParameterSetSuspensionIntegration.Sort(GetSuspensionIntegrationComparer());
		}

		/// <summary>
		/// Counts every match, including the entry the value came from, so a count above one means
		/// another row shares the same start; float equality is exact, so 1.0 and 1.0001 are
		/// treated as different.
		/// </summary>
		private bool IsDuplicateExist(List<float> startValuesList, float startValue)
		{
			int occurrences = 0;
			foreach (float item in startValuesList)
			{
				if (startValue.Equals(item))
				{
					occurrences++;
				}
			}
			return occurrences > 1;
		}

		private void ValidateParameterSetBaselineFilterValues(ValidationResults results)
		{
			// An empty table skips the row checks and produces the single "no entries" result at
			// the end of the method.
			if (0 < ParameterSetBaselineFilter.Count)
			{
				float start = ParameterSetBaselineFilter[0].Start;
				List<float> startValues = new List<float>();
				for (int i = 0; i < ParameterSetBaselineFilter.Count; i++)
				{
					// Insert at index i on a list of length i appends, so startValues mirrors the
					// table order.
					startValues.Insert(i, ParameterSetBaselineFilter[i].Start);
				}
				for (int j = 0; j < ParameterSetBaselineFilter.Count; j++)
				{
					// One collection per row, passed again on each failed check, so the row ends
					// up holding every failure found for it.
					ValidationResults validationResults = new ValidationResults();
					// Only the first row's start is checked, and it must be exactly zero.
					if (j == 0 && 0f != start)
					{
						ValidationResult invalidStart = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_ParameterSetBaselineFilterInvalidStartValue, start), this, "ParameterSetBaselineFilter", string.Empty, null);
						validationResults.AddResult(invalidStart);
						ParameterSetBaselineFilter[0].SetExternalValidationResult(this, validationResults);
						results.AddResult(invalidStart);
					}
					// Every row with a shared start is flagged; with starts 0, 5, 5 both rows
					// holding 5 get the duplicate result.
					if (IsDuplicateExist(startValues, ParameterSetBaselineFilter[j].Start))
					{
						ValidationResult duplicateStart = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_Start_AlreadyExist, "Start", ParameterSetBaselineFilter[j].Start), this, "ParameterSetBaselineFilter", string.Empty, null);
						validationResults.AddResult(duplicateStart);
						ParameterSetBaselineFilter[j].SetExternalValidationResult(this, validationResults);
						results.AddResult(duplicateStart);
					}
					// The budget check runs inside the row loop, so when the limit is exceeded the
					// result is reported once per row, attached to the last row, and only when the
					// table has more than one row.
					if (ParameterSetBaselineFilter.Count * 2 + ParameterSetMinimumDistance.Count + parameterSetPositiveThreshold.Count + parameterSetSuspensionIntegration.Count > maxTableEntries)
					{
						ValidationResult tooManyEntries = new ValidationResult(Messages.AnalysisProfile_RowCount_TableEntryLimit, this, "ParameterSetBaselineFilter", string.Empty, null);
						validationResults.AddResult(tooManyEntries);
						if (ParameterSetBaselineFilter.Count > 1)
						{
							ParameterSetBaselineFilter[ParameterSetBaselineFilter.Count - 1].SetExternalValidationResult(this, validationResults);
							results.AddResult(tooManyEntries);
						}
					}
					if (baselineFrequencyValue != 0.0)
					{
						// With a frequency of 7 the limit is Math.Round(3000 / 7, 2) = 428.57, and
						// windows from 0 up to and including 428.57 pass.
						double maxWindow = Math.Round(3000.0 / baselineFrequencyValue, 2);
						if (ParameterSetBaselineFilter[j].Window < 0.0 || ParameterSetBaselineFilter[j].Window > maxWindow)
						{
							ValidationResult windowOutOfRange = new ValidationResult(StringFormatter.Format(Messages.ParameterBaselineFilter_AnalysisWindow, 0, maxWindow), this, "ParameterSetBaselineFilter", string.Empty, null);
							validationResults.AddResult(windowOutOfRange);
							ParameterSetBaselineFilter[j].SetExternalValidationResult(this, validationResults);
							results.AddResult(windowOutOfRange);
						}
					}
					// A row is cleared only when none of its checks failed, so a row fixed since
					// the last run loses its old error.
					if (validationResults.Count == 0)
					{
						ParameterSetBaselineFilter[j].SetExternalValidationResult(this, null);
					}
				}
				return;
			}
			results.AddResult(new ValidationResult(Messages.AnalysisProfile_NoParameterSetBaselineFilter, this, "ParameterSetBaselineFilter", string.Empty, null));
		}

		/// <summary>
		/// Applies the same start, duplicate and budget rules as the baseline filter table, plus a
		/// value range that depends on each row's threshold type.
		/// </summary>
		private void ValidateParameterSetPositiveThresholdValues(ValidationResults results)
		{
			if (0 < ParameterSetPositiveThreshold.Count)
			{
				float start = ParameterSetPositiveThreshold[0].Start;
				List<float> startValues = new List<float>();
				for (int i = 0; i < ParameterSetPositiveThreshold.Count; i++)
				{
					startValues.Insert(i, ParameterSetPositiveThreshold[i].Start);
				}
				for (int j = 0; j < ParameterSetPositiveThreshold.Count; j++)
				{
					ValidationResults validationResults = new ValidationResults();
					if (j == 0 && 0f != start)
					{
						ValidationResult invalidStart = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_ParameterSetPositiveThresholdInvalidStartValue, start), this, "ParameterSetPositiveThreshold", string.Empty, null);
						validationResults.AddResult(invalidStart);
						ParameterSetPositiveThreshold[0].SetExternalValidationResult(this, validationResults);
						results.AddResult(invalidStart);
					}
					if (IsDuplicateExist(startValues, ParameterSetPositiveThreshold[j].Start))
					{
						ValidationResult duplicateStart = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_Start_AlreadyExist, "Start", ParameterSetPositiveThreshold[j].Start), this, "ParameterSetPositiveThreshold", string.Empty, null);
						validationResults.AddResult(duplicateStart);
						ParameterSetPositiveThreshold[j].SetExternalValidationResult(this, validationResults);
						results.AddResult(duplicateStart);
					}
					// FixedLevel allows 0 to 10 and Percentage allows 0 to 100, both bounds
					// included; SignalToNoise only rejects negatives; any other type gets no range
					// check.
					float thresholdValue = ParameterSetPositiveThreshold[j].ThresholdValue;
					switch (ParameterSetPositiveThreshold[j].ThresholdValueType)
					{
					case ThresholdType.FixedLevel:
						if (0f > thresholdValue || 10.0 < (double)thresholdValue)
						{
							// The rejected value is shown with two decimals in the current
							// culture, so 12.5 appears as "12.50" or "12,50" depending on the
							// locale.
							ValidationResult fixedLevelOutOfRange = new ValidationResult(StringFormatter.Format(Messages.ThresholdValue_Invalid_Range_Message, thresholdValue.ToString("F2", CultureInfo.CurrentCulture)), this, "ParameterSetPositiveThreshold", string.Empty, null);
							validationResults.AddResult(fixedLevelOutOfRange);
							ParameterSetPositiveThreshold[j].SetExternalValidationResult(this, validationResults);
							results.AddResult(fixedLevelOutOfRange);
						}
						break;
					case ThresholdType.Percentage:
						if (0f > thresholdValue || 100.0 < (double)thresholdValue)
						{
							ValidationResult percentageOutOfRange = new ValidationResult(Messages.ParameterPositiveThreshold_AnalysisThresholdValue, this, "ParameterSetPositiveThreshold", string.Empty, null);
							validationResults.AddResult(percentageOutOfRange);
							ParameterSetPositiveThreshold[j].SetExternalValidationResult(this, validationResults);
							results.AddResult(percentageOutOfRange);
						}
						break;
					case ThresholdType.SignalToNoise:
						if (0f > thresholdValue)
						{
							ValidationResult negativeSignalToNoise = new ValidationResult(StringFormatter.Format(Messages.ParameterPositiveThresholdValue_SignalToNoise_InvalidValue, thresholdValue.ToString("F2", CultureInfo.CurrentCulture), "0"), this, "ParameterSetPositiveThreshold", string.Empty, null);
							validationResults.AddResult(negativeSignalToNoise);
							ParameterSetPositiveThreshold[j].SetExternalValidationResult(this, validationResults);
							results.AddResult(negativeSignalToNoise);
						}
						break;
					}
					if (ParameterSetBaselineFilter.Count * 2 + ParameterSetMinimumDistance.Count + parameterSetPositiveThreshold.Count + parameterSetSuspensionIntegration.Count > maxTableEntries)
					{
						ValidationResult tooManyEntries = new ValidationResult(Messages.AnalysisProfile_RowCount_TableEntryLimit, this, "ParameterSetPositiveThreshold", string.Empty, null);
						validationResults.AddResult(tooManyEntries);
						if (ParameterSetPositiveThreshold.Count > 1)
						{
							ParameterSetPositiveThreshold[ParameterSetPositiveThreshold.Count - 1].SetExternalValidationResult(this, validationResults);
							results.AddResult(tooManyEntries);
						}
					}
					if (validationResults.Count == 0)
					{
						ParameterSetPositiveThreshold[j].SetExternalValidationResult(this, null);
					}
				}
				return;
			}
			results.AddResult(new ValidationResult(Messages.AnalysisProfile_NoParameterSetPositiveThreshold, this, "ParameterSetPositiveThreshold", string.Empty, null));
		}

		/// <summary>
		/// Only the start, duplicate and budget rules apply here; the table's row values are not
		/// range checked.
		/// </summary>
		private void ValidateParameterSetMinimumDistanceValues(ValidationResults results)
		{
			if (0 < ParameterSetMinimumDistance.Count)
			{
				float start = ParameterSetMinimumDistance[0].Start;
				List<float> startValues = new List<float>();
				for (int i = 0; i < ParameterSetMinimumDistance.Count; i++)
				{
					startValues.Insert(i, ParameterSetMinimumDistance[i].Start);
				}
				for (int j = 0; j < ParameterSetMinimumDistance.Count; j++)
				{
					ValidationResults validationResults = new ValidationResults();
					if (j == 0 && 0f != start)
					{
						ValidationResult invalidStart = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_ParameterSetMinimumDistanceInvalidStartValue, start), this, "ParameterSetMinimumDistance", string.Empty, null);
						validationResults.AddResult(invalidStart);
						ParameterSetMinimumDistance[0].SetExternalValidationResult(this, validationResults);
						results.AddResult(invalidStart);
					}
					if (IsDuplicateExist(startValues, ParameterSetMinimumDistance[j].Start))
					{
						ValidationResult duplicateStart = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_Start_AlreadyExist, "Start", ParameterSetMinimumDistance[j].Start), this, "ParameterSetMinimumDistance", string.Empty, null);
						validationResults.AddResult(duplicateStart);
						ParameterSetMinimumDistance[j].SetExternalValidationResult(this, validationResults);
						results.AddResult(duplicateStart);
					}
					if (ParameterSetBaselineFilter.Count * 2 + ParameterSetMinimumDistance.Count + parameterSetPositiveThreshold.Count + parameterSetSuspensionIntegration.Count > maxTableEntries)
					{
						ValidationResult tooManyEntries = new ValidationResult(Messages.AnalysisProfile_RowCount_TableEntryLimit, this, "ParameterSetMinimumDistance", string.Empty, null);
						validationResults.AddResult(tooManyEntries);
						if (ParameterSetMinimumDistance.Count > 1)
						{
							ParameterSetMinimumDistance[ParameterSetMinimumDistance.Count - 1].SetExternalValidationResult(this, validationResults);
							results.AddResult(tooManyEntries);
						}
					}
					if (validationResults.Count == 0)
					{
						ParameterSetMinimumDistance[j].SetExternalValidationResult(this, null);
					}
				}
				return;
			}
			results.AddResult(new ValidationResult(Messages.AnalysisProfile_NoParameterSetMinimumDistance, this, "ParameterSetMinimumDistance", string.Empty, null));
		}

		/// <summary>
		/// Rows are read in list order with no "no entries" result, so an empty table passes;
		/// calling Sort first matters because the overlap test compares each row with the one
		/// before it.
		/// </summary>
		private void ValidateParameterSetSuspensionIntegrationValues(ValidationResults results)
		{
			// Holds the previous row's end; its zero starting value is never compared, because the
			// first row skips the overlap test.
			float previousEnd = 0f;
			for (int i = 0; i < ParameterSetSuspensionIntegration.Count; i++)
			{
				ValidationResults validationResults = new ValidationResults();
				// End must be strictly greater than start, so a row from 2 to 2 fails, and the
				// overlap test runs only for rows that pass this.
				if (ParameterSetSuspensionIntegration[i].End > ParameterSetSuspensionIntegration[i].Start)
				{
					// Rows (1,3) then (2,4) overlap because 2 < 3, while (1,3) then (3,5) only
					// touch and pass.
					if (i != 0 && ParameterSetSuspensionIntegration[i].Start < previousEnd)
					{
						ValidationResult overlap = new ValidationResult(Messages.AnalysisProfile_SuspendIntegration_TimeOverlaps, this, "ParameterSetSuspensionIntegration", string.Empty, null);
						validationResults.AddResult(overlap);
						ParameterSetSuspensionIntegration[i].SetExternalValidationResult(this, validationResults);
						results.AddResult(overlap);
					}
				}
				else
				{
					ValidationResult endNotAfterStart = new ValidationResult(Messages.AnalysisProfile_SuspendIntegration_EndTimeLessThanStartTime, this, "ParameterSetSuspensionIntegration", string.Empty, null);
					validationResults.AddResult(endNotAfterStart);
					ParameterSetSuspensionIntegration[i].SetExternalValidationResult(this, validationResults);
					results.AddResult(endNotAfterStart);
				}
				if (ParameterSetBaselineFilter.Count * 2 + ParameterSetMinimumDistance.Count + parameterSetPositiveThreshold.Count + parameterSetSuspensionIntegration.Count > maxTableEntries)
				{
					ValidationResult tooManyEntries = new ValidationResult(Messages.AnalysisProfile_RowCount_TableEntryLimit, this, "ParameterSetSuspensionIntegration", string.Empty, null);
					validationResults.AddResult(tooManyEntries);
					// Inside the loop the table has at least one row, so when the budget is
					// exceeded the result is attached to the last row and reported once for each
					// row.
					if (ParameterSetSuspensionIntegration.Count > 0)
					{
						ParameterSetSuspensionIntegration[ParameterSetSuspensionIntegration.Count - 1].SetExternalValidationResult(this, validationResults);
						results.AddResult(tooManyEntries);
					}
				}
				// Updated even for a row whose end is not after its start, so that row's end still
				// sets the bar for the next row.
				previousEnd = ParameterSetSuspensionIntegration[i].End;
				if (validationResults.Count == 0)
				{
					ParameterSetSuspensionIntegration[i].SetExternalValidationResult(this, null);
				}
			}
		}

		/// <summary>
		/// Runs the four table checks in a fixed order, all writing into the same results; each
		/// check also resets per-row results on its own rows.
		/// </summary>
		[SelfValidation]
		public void ValidateParameterValues(ValidationResults results)
		{
			ValidateParameterSetBaselineFilterValues(results);
			ValidateParameterSetPositiveThresholdValues(results);
			ValidateParameterSetMinimumDistanceValues(results);
			ValidateParameterSetSuspensionIntegrationValues(results);
		}

		/// <summary>
		/// The new limit has no range check and takes effect on the next validation.
		/// </summary>
		public void SetMaxAnalysisProfileTableEntries(int maxEntryLimit)
		{
			maxTableEntries = maxEntryLimit;
		}

		/// <summary>
		/// Passing 0 turns the baseline window check off, because validation divides by this value
		/// only when it is nonzero.
		/// </summary>
		public void SetBaselineFilterFrequency(double baselineFrequency)
		{
			baselineFrequencyValue = baselineFrequency;
		}
	}
}
