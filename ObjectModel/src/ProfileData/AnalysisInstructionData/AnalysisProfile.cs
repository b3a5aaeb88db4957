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
	[Serializable]
	[HasSelfValidation]
	public class AnalysisProfile : ElectronicRecord
	{
		private int maxTableEntries;

		private WelreviaObservableList<ParameterBaselineFilter> parameterSetBaselineFilter;

		private WelreviaObservableList<ParameterMinimumDistance> parameterSetMinimumDistance;

		private WelreviaObservableList<ParameterPositiveThreshold> parameterSetPositiveThreshold;

		private WelreviaObservableList<ParameterSuspensionIntegration> parameterSetSuspensionIntegration;

		private ParameterDataSmoothingFilter parameterDataSmoothingFilter;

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
				if ((object)value != parameterDataSmoothingFilter)
				{
					parameterDataSmoothingFilter = value;
					OnPropertyChanged("ParameterDataSmoothingFilter");
				}
			}
		}

		public AnalysisProfile()
		{
			maxTableEntries = 21;
			parameterSetBaselineFilter = new WelreviaObservableList<ParameterBaselineFilter>(new List<ParameterBaselineFilter>());
			parameterSetMinimumDistance = new WelreviaObservableList<ParameterMinimumDistance>(new List<ParameterMinimumDistance>());
			parameterSetPositiveThreshold = new WelreviaObservableList<ParameterPositiveThreshold>(new List<ParameterPositiveThreshold>());
			parameterSetSuspensionIntegration = new WelreviaObservableList<ParameterSuspensionIntegration>(new List<ParameterSuspensionIntegration>());
		}

		public AnalysisProfile DeepClone()
		{
			return (AnalysisProfile)Clone();
		}

		private MathParameterEntryComparer<ParameterBaselineFilter> GetComparer1()
		{
			return new MathParameterEntryComparer<ParameterBaselineFilter>();
		}

		private MathParameterEntryComparer<ParameterPositiveThreshold> GetComparer2()
		{
			return new MathParameterEntryComparer<ParameterPositiveThreshold>();
		}

		private MathParameterEntryComparer<ParameterMinimumDistance> GetComparer3()
		{
			return new MathParameterEntryComparer<ParameterMinimumDistance>();
		}

		private MathParameterEntryComparer<ParameterSuspensionIntegration> GetComparer4()
		{
			return new MathParameterEntryComparer<ParameterSuspensionIntegration>();
		}

		public void ParameterSetBaselineFilterSort()
		{
			ParameterSetBaselineFilter.Sort(GetComparer1());
		}

		public void ParameterSetPositiveThresholdSort()
		{
			ParameterSetPositiveThreshold.Sort(GetComparer2());
		}

		public void ParameterSetMinimumDistanceSort()
		{
			ParameterSetMinimumDistance.Sort(GetComparer3());
		}

		public void ParameterSetSuspensionIntegrationSort()
		{
			ParameterSetSuspensionIntegration.Sort(GetComparer4());
		}

		public void Sort()
		{
			ParameterSetBaselineFilter.Sort(GetComparer1());
			ParameterSetPositiveThreshold.Sort(GetComparer2());
			ParameterSetMinimumDistance.Sort(GetComparer3());
			ParameterSetSuspensionIntegration.Sort(GetComparer4());
		}

		private bool IsDuplicateExist(List<float> startValuesList, float startValue)
		{
			int num = 0;
			foreach (float item in startValuesList)
			{
				if (startValue.Equals(item))
				{
					num++;
				}
			}
			return num > 1;
		}

		private void ValidateParameterSetBaselineFilterValues(ValidationResults results)
		{
			if (0 < ((WelreviaObservableCollection<ParameterBaselineFilter>)(object)ParameterSetBaselineFilter).Count)
			{
				float start = ParameterSetBaselineFilter[0].Start;
				List<float> list = new List<float>();
				for (int i = 0; i < ((WelreviaObservableCollection<ParameterBaselineFilter>)(object)ParameterSetBaselineFilter).Count; i++)
				{
					list.Insert(i, ParameterSetBaselineFilter[i].Start);
				}
				for (int j = 0; j < ((WelreviaObservableCollection<ParameterBaselineFilter>)(object)ParameterSetBaselineFilter).Count; j++)
				{
					ValidationResults validationResults = new ValidationResults();
					if (j == 0 && 0f != start)
					{
						ValidationResult val = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_ParameterSetBaselineFilterInvalidStartValue, start), (object)this, "ParameterSetBaselineFilter", string.Empty, (Validator)null);
						validationResults.AddResult(val);
						ParameterSetBaselineFilter[0].SetExternalValidationResult((object)this, validationResults);
						results.AddResult(val);
					}
					if (IsDuplicateExist(list, ParameterSetBaselineFilter[j].Start))
					{
						ValidationResult val2 = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_Start_AlreadyExist, "Start", ParameterSetBaselineFilter[j].Start), (object)this, "ParameterSetBaselineFilter", string.Empty, (Validator)null);
						validationResults.AddResult(val2);
						ParameterSetBaselineFilter[j].SetExternalValidationResult((object)this, validationResults);
						results.AddResult(val2);
					}
					if (((WelreviaObservableCollection<ParameterBaselineFilter>)(object)ParameterSetBaselineFilter).Count * 2 + ((WelreviaObservableCollection<ParameterMinimumDistance>)(object)ParameterSetMinimumDistance).Count + ((WelreviaObservableCollection<ParameterPositiveThreshold>)(object)parameterSetPositiveThreshold).Count + ((WelreviaObservableCollection<ParameterSuspensionIntegration>)(object)parameterSetSuspensionIntegration).Count > maxTableEntries)
					{
						ValidationResult val3 = new ValidationResult(Messages.AnalysisProfile_RowCount_TableEntryLimit, (object)this, "ParameterSetBaselineFilter", string.Empty, (Validator)null);
						validationResults.AddResult(val3);
						if (((WelreviaObservableCollection<ParameterBaselineFilter>)(object)ParameterSetBaselineFilter).Count > 1)
						{
							ParameterSetBaselineFilter[((WelreviaObservableCollection<ParameterBaselineFilter>)(object)ParameterSetBaselineFilter).Count - 1].SetExternalValidationResult((object)this, validationResults);
							results.AddResult(val3);
						}
					}
					if (baselineFrequencyValue != 0.0)
					{
						double num2 = Math.Round(3000.0 / baselineFrequencyValue, 2);
						if (ParameterSetBaselineFilter[j].Window < 0.0 || ParameterSetBaselineFilter[j].Window > num2)
						{
							ValidationResult val4 = new ValidationResult(StringFormatter.Format(Messages.ParameterBaselineFilter_AnalysisWindow, 0, num2), (object)this, "ParameterSetBaselineFilter", string.Empty, (Validator)null);
							validationResults.AddResult(val4);
							ParameterSetBaselineFilter[j].SetExternalValidationResult((object)this, validationResults);
							results.AddResult(val4);
						}
					}
					if (validationResults.Count == 0)
					{
						ParameterSetBaselineFilter[j].SetExternalValidationResult((object)this, (ValidationResults)null);
					}
				}
				return;
			}
			results.AddResult(new ValidationResult(Messages.AnalysisProfile_NoParameterSetBaselineFilter, (object)this, "ParameterSetBaselineFilter", string.Empty, (Validator)null));
		}

		private void ValidateParameterSetPositiveThresholdValues(ValidationResults results)
		{
			if (0 < ((WelreviaObservableCollection<ParameterPositiveThreshold>)(object)ParameterSetPositiveThreshold).Count)
			{
				float start = ParameterSetPositiveThreshold[0].Start;
				List<float> list = new List<float>();
				for (int i = 0; i < ((WelreviaObservableCollection<ParameterPositiveThreshold>)(object)ParameterSetPositiveThreshold).Count; i++)
				{
					list.Insert(i, ParameterSetPositiveThreshold[i].Start);
				}
				for (int j = 0; j < ((WelreviaObservableCollection<ParameterPositiveThreshold>)(object)ParameterSetPositiveThreshold).Count; j++)
				{
					ValidationResults validationResults = new ValidationResults();
					if (j == 0 && 0f != start)
					{
						ValidationResult val = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_ParameterSetPositiveThresholdInvalidStartValue, start), (object)this, "ParameterSetPositiveThreshold", string.Empty, (Validator)null);
						validationResults.AddResult(val);
						ParameterSetPositiveThreshold[0].SetExternalValidationResult((object)this, validationResults);
						results.AddResult(val);
					}
					if (IsDuplicateExist(list, ParameterSetPositiveThreshold[j].Start))
					{
						ValidationResult val2 = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_Start_AlreadyExist, "Start", ParameterSetPositiveThreshold[j].Start), (object)this, "ParameterSetPositiveThreshold", string.Empty, (Validator)null);
						validationResults.AddResult(val2);
						ParameterSetPositiveThreshold[j].SetExternalValidationResult((object)this, validationResults);
						results.AddResult(val2);
					}
					float thresholdValue = ParameterSetPositiveThreshold[j].ThresholdValue;
					switch (ParameterSetPositiveThreshold[j].ThresholdValueType)
					{
					case ThresholdType.FixedLevel:
						if (0f > thresholdValue || 10.0 < (double)thresholdValue)
						{
							ValidationResult val3 = new ValidationResult(StringFormatter.Format(Messages.ThresholdValue_Invalid_Range_Message, thresholdValue.ToString("F2", CultureInfo.CurrentCulture)), (object)this, "ParameterSetPositiveThreshold", string.Empty, (Validator)null);
							validationResults.AddResult(val3);
							ParameterSetPositiveThreshold[j].SetExternalValidationResult((object)this, validationResults);
							results.AddResult(val3);
						}
						break;
					case ThresholdType.Percentage:
						if (0f > thresholdValue || 100.0 < (double)thresholdValue)
						{
							ValidationResult val4 = new ValidationResult(Messages.ParameterPositiveThreshold_AnalysisThresholdValue, (object)this, "ParameterSetPositiveThreshold", string.Empty, (Validator)null);
							validationResults.AddResult(val4);
							ParameterSetPositiveThreshold[j].SetExternalValidationResult((object)this, validationResults);
							results.AddResult(val4);
						}
						break;
					case ThresholdType.SignalToNoise:
						if (0f > thresholdValue)
						{
							ValidationResult val5 = new ValidationResult(StringFormatter.Format(Messages.ParameterPositiveThresholdValue_SignalToNoise_InvalidValue, thresholdValue.ToString("F2", CultureInfo.CurrentCulture), "0"), (object)this, "ParameterSetPositiveThreshold", string.Empty, (Validator)null);
							validationResults.AddResult(val5);
							ParameterSetPositiveThreshold[j].SetExternalValidationResult((object)this, validationResults);
							results.AddResult(val5);
						}
						break;
					}
					if (((WelreviaObservableCollection<ParameterBaselineFilter>)(object)ParameterSetBaselineFilter).Count * 2 + ((WelreviaObservableCollection<ParameterMinimumDistance>)(object)ParameterSetMinimumDistance).Count + ((WelreviaObservableCollection<ParameterPositiveThreshold>)(object)parameterSetPositiveThreshold).Count + ((WelreviaObservableCollection<ParameterSuspensionIntegration>)(object)parameterSetSuspensionIntegration).Count > maxTableEntries)
					{
						ValidationResult val6 = new ValidationResult(Messages.AnalysisProfile_RowCount_TableEntryLimit, (object)this, "ParameterSetPositiveThreshold", string.Empty, (Validator)null);
						validationResults.AddResult(val6);
						if (((WelreviaObservableCollection<ParameterPositiveThreshold>)(object)ParameterSetPositiveThreshold).Count > 1)
						{
							ParameterSetPositiveThreshold[((WelreviaObservableCollection<ParameterPositiveThreshold>)(object)ParameterSetPositiveThreshold).Count - 1].SetExternalValidationResult((object)this, validationResults);
							results.AddResult(val6);
						}
					}
					if (validationResults.Count == 0)
					{
						ParameterSetPositiveThreshold[j].SetExternalValidationResult((object)this, (ValidationResults)null);
					}
				}
				return;
			}
			results.AddResult(new ValidationResult(Messages.AnalysisProfile_NoParameterSetPositiveThreshold, (object)this, "ParameterSetPositiveThreshold", string.Empty, (Validator)null));
		}

		private void ValidateParameterSetMinimumDistanceValues(ValidationResults results)
		{
			if (0 < ((WelreviaObservableCollection<ParameterMinimumDistance>)(object)ParameterSetMinimumDistance).Count)
			{
				float start = ParameterSetMinimumDistance[0].Start;
				List<float> list = new List<float>();
				for (int i = 0; i < ((WelreviaObservableCollection<ParameterMinimumDistance>)(object)ParameterSetMinimumDistance).Count; i++)
				{
					list.Insert(i, ParameterSetMinimumDistance[i].Start);
				}
				for (int j = 0; j < ((WelreviaObservableCollection<ParameterMinimumDistance>)(object)ParameterSetMinimumDistance).Count; j++)
				{
					ValidationResults validationResults = new ValidationResults();
					if (j == 0 && 0f != start)
					{
						ValidationResult val = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_ParameterSetMinimumDistanceInvalidStartValue, start), (object)this, "ParameterSetMinimumDistance", string.Empty, (Validator)null);
						validationResults.AddResult(val);
						ParameterSetMinimumDistance[0].SetExternalValidationResult((object)this, validationResults);
						results.AddResult(val);
					}
					if (IsDuplicateExist(list, ParameterSetMinimumDistance[j].Start))
					{
						ValidationResult val2 = new ValidationResult(StringFormatter.Format(Messages.AnalysisProfile_Start_AlreadyExist, "Start", ParameterSetMinimumDistance[j].Start), (object)this, "ParameterSetMinimumDistance", string.Empty, (Validator)null);
						validationResults.AddResult(val2);
						ParameterSetMinimumDistance[j].SetExternalValidationResult((object)this, validationResults);
						results.AddResult(val2);
					}
					if (((WelreviaObservableCollection<ParameterBaselineFilter>)(object)ParameterSetBaselineFilter).Count * 2 + ((WelreviaObservableCollection<ParameterMinimumDistance>)(object)ParameterSetMinimumDistance).Count + ((WelreviaObservableCollection<ParameterPositiveThreshold>)(object)parameterSetPositiveThreshold).Count + ((WelreviaObservableCollection<ParameterSuspensionIntegration>)(object)parameterSetSuspensionIntegration).Count > maxTableEntries)
					{
						ValidationResult val3 = new ValidationResult(Messages.AnalysisProfile_RowCount_TableEntryLimit, (object)this, "ParameterSetMinimumDistance", string.Empty, (Validator)null);
						validationResults.AddResult(val3);
						if (((WelreviaObservableCollection<ParameterMinimumDistance>)(object)ParameterSetMinimumDistance).Count > 1)
						{
							ParameterSetMinimumDistance[((WelreviaObservableCollection<ParameterMinimumDistance>)(object)ParameterSetMinimumDistance).Count - 1].SetExternalValidationResult((object)this, validationResults);
							results.AddResult(val3);
						}
					}
					if (validationResults.Count == 0)
					{
						ParameterSetMinimumDistance[j].SetExternalValidationResult((object)this, (ValidationResults)null);
					}
				}
				return;
			}
			results.AddResult(new ValidationResult(Messages.AnalysisProfile_NoParameterSetMinimumDistance, (object)this, "ParameterSetMinimumDistance", string.Empty, (Validator)null));
		}

		private void ValidateParameterSetSuspensionIntegrationValues(ValidationResults results)
		{
			float num = 0f;
			for (int i = 0; i < ((WelreviaObservableCollection<ParameterSuspensionIntegration>)(object)ParameterSetSuspensionIntegration).Count; i++)
			{
				ValidationResults validationResults = new ValidationResults();
				if (ParameterSetSuspensionIntegration[i].End > ParameterSetSuspensionIntegration[i].Start)
				{
					if (i != 0 && ParameterSetSuspensionIntegration[i].Start < num)
					{
						ValidationResult val = new ValidationResult(Messages.AnalysisProfile_SuspendIntegration_TimeOverlaps, (object)this, "ParameterSetSuspensionIntegration", string.Empty, (Validator)null);
						validationResults.AddResult(val);
						ParameterSetSuspensionIntegration[i].SetExternalValidationResult((object)this, validationResults);
						results.AddResult(val);
					}
				}
				else
				{
					ValidationResult val2 = new ValidationResult(Messages.AnalysisProfile_SuspendIntegration_EndTimeLessThanStartTime, (object)this, "ParameterSetSuspensionIntegration", string.Empty, (Validator)null);
					validationResults.AddResult(val2);
					ParameterSetSuspensionIntegration[i].SetExternalValidationResult((object)this, validationResults);
					results.AddResult(val2);
				}
				if (((WelreviaObservableCollection<ParameterBaselineFilter>)(object)ParameterSetBaselineFilter).Count * 2 + ((WelreviaObservableCollection<ParameterMinimumDistance>)(object)ParameterSetMinimumDistance).Count + ((WelreviaObservableCollection<ParameterPositiveThreshold>)(object)parameterSetPositiveThreshold).Count + ((WelreviaObservableCollection<ParameterSuspensionIntegration>)(object)parameterSetSuspensionIntegration).Count > maxTableEntries)
				{
					ValidationResult val3 = new ValidationResult(Messages.AnalysisProfile_RowCount_TableEntryLimit, (object)this, "ParameterSetSuspensionIntegration", string.Empty, (Validator)null);
					validationResults.AddResult(val3);
					if (((WelreviaObservableCollection<ParameterSuspensionIntegration>)(object)ParameterSetSuspensionIntegration).Count > 0)
					{
						ParameterSetSuspensionIntegration[((WelreviaObservableCollection<ParameterSuspensionIntegration>)(object)ParameterSetSuspensionIntegration).Count - 1].SetExternalValidationResult((object)this, validationResults);
						results.AddResult(val3);
					}
				}
				num = ParameterSetSuspensionIntegration[i].End;
				if (validationResults.Count == 0)
				{
					ParameterSetSuspensionIntegration[i].SetExternalValidationResult((object)this, (ValidationResults)null);
				}
			}
		}

		[SelfValidation]
		public void ValidateParameterValues(ValidationResults results)
		{
			ValidateParameterSetBaselineFilterValues(results);
			ValidateParameterSetPositiveThresholdValues(results);
			ValidateParameterSetMinimumDistanceValues(results);
			ValidateParameterSetSuspensionIntegrationValues(results);
		}

		public void SetMaxAnalysisProfileTableEntries(int maxEntryLimit)
		{
			maxTableEntries = maxEntryLimit;
		}

		public void SetBaselineFilterFrequency(double baselineFrequency)
		{
			baselineFrequencyValue = baselineFrequency;
		}
	}
}
