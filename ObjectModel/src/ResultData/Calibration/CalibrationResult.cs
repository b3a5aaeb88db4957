/*
 * Holds the per-channel calibration results of a calibration suite alongside the run plates
 * inherited from Result, and checks them. Channels are kept in a plain list that callers fill
 * directly, and lookups by ChannelId scan it in order and return the first match. Three
 * SelfValidation methods are picked up by Enterprise Library because the class carries
 * HasSelfValidation. They report samples analysed with non-calibration instructions, channel ids
 * that occur more than once, and ColumnId values with no channel, and each does nothing while
 * IsValidationTurnedOf is set. ComplexValidation adds each channel's own validation, and DeepClone
 * gives the clone its own channel list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.ResultData.Calibration
{
    /// <summary>
    /// Container for single calibrations. Just for calibration suites.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class CalibrationResult : Result
    {
        /// <summary>
        /// Created in the constructor and replaced only by DeepClone; the property exposes this
        /// same instance, so callers add and remove channels on it directly and no change
        /// notification is raised.
        /// </summary>
        private List<CalibrationResultChannel> _CalibrationResultChannel;

        /// <summary>
        /// Standard-Constructor
        /// </summary>
        public CalibrationResult()
        {
            // LicenseManager.Validate throws a LicenseException when no valid licence can be
            // granted for this type, so construction fails before the list exists.
            LicenseManager.Validate(typeof(CalibrationResult));

            _CalibrationResultChannel = new List<CalibrationResultChannel>();
        }

        /// <summary>
        /// Calibration results that results from the calibration analysis for each calibration channel (colour)
        /// </summary>
        public List<CalibrationResultChannel> CalibrationResultChannel
        {
            get => _CalibrationResultChannel;
        }

        /// <summary>
        /// Returns true every CalibrationResultChannel exists
        /// </summary>
        /// <returns>True if all channels are there, false otherwise</returns>
        public bool AreTheCalibrationResultChannelsComplete()
        {
            // Asks the lookup for every ColumnId value and stops at the first missing one; an
            // empty list gives false unless ColumnId has no values. Each lookup scans the whole
            // list, so the cost grows with values times channels.
            bool allChannelsExists = true;

            foreach (ColumnId channelId in Enum.GetValues(typeof(ColumnId)))
            {
                if (GetCalibrationResultChannelById(channelId) == null)
                {
                    allChannelsExists = false;
                    break;
                }
            }

            return allChannelsExists;
        }

        /// <summary>
        /// Method to access a calibration result channel in the CalibrationResult.CalibrationResultChannel
        /// list by the channel ID
        /// </summary>
        /// <param name="channelId">channel ID</param>
        /// <returns>The calibration result channel if one was found with the channel Id otherwise null</returns>
        public CalibrationResultChannel GetCalibrationResultChannelById(ColumnId channelId)
        {
            // Linear search in list order; when several channels share an id only the first is
            // returned, and the extra ones are reported by
            // CheckUniquenessOfCalibrationResultChannels.
            CalibrationResultChannel calibrationResultChannel = null;

            foreach (CalibrationResultChannel channelResult in CalibrationResultChannel)
            {
                if (channelId == channelResult.ChannelId)
                {
                    calibrationResultChannel = channelResult;
                    break;
                }
            }

            return calibrationResultChannel;
        }

        /// <summary>
        /// Checks that for a calibration results all samples have the correct analysis instructions attached
        /// </summary>
        /// <param name="results">Validation error</param>
        [SelfValidation]
        public void CheckAnalyzedDataUsedInstructions(ValidationResults results)
        {
            if (!IsValidationTurnedOf)
            {
                foreach (RunPlate runPlate in RunPlates)
                {
                    foreach (RunRow runRow in runPlate.RunRows)
                    {
                        foreach (RunSample runSample in runRow.RunSamples)
                        {
                            // Samples with no analyzed data, no applied instructions or no marker
                            // profile are skipped rather than reported.
                            if (runSample.AnalyzedData != null &&
                                runSample.AnalyzedData.AppliedAnalysisInstructions != null &&
                                runSample.AnalyzedData.AppliedAnalysisInstructions.MarkerProfile != null)
                            {
                                AnalysisInstructions analysisInstructions = runSample.AnalyzedData.AppliedAnalysisInstructions;

                                // A marker profile that is not a CalibrationAnalysis or a subclass
                                // of it adds one entry per offending sample, so three such samples
                                // add three identical messages, all targeting this result with an
                                // empty key and tag.
                                if(!(analysisInstructions.MarkerProfile is CalibrationAnalysis))
                                {
                                    string message = Resources.Messages.CalibrationResult_ContainsAnalyzedSampleWithWrongInstructions_NonCalibrationAnalysis;

                                    results.AddResult(
                                        new ValidationResult(message, this, string.Empty, string.Empty, null));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Complex validation to check uniqueness of CalibrationResultChannel objects added to the CalibrationResult
        /// </summary>
        /// <param name="results"></param>
        [SelfValidation]
        public void CheckUniquenessOfCalibrationResultChannels(ValidationResults results)
        {
            if (!IsValidationTurnedOf)
            {
                if (CalibrationResultChannel.Count > 0)
                {
                    // Counts occurrences per ChannelId: for channels with ids A, A, B the
                    // dictionary ends as A=2 and B=1, and only A is reported, with 2 as the second
                    // format argument.
                    Dictionary<ColumnId, int> channelIdCounter = new Dictionary<ColumnId, int>();

                    foreach (CalibrationResultChannel channelResult in CalibrationResultChannel)
                    {
                        ColumnId channelId = channelResult.ChannelId;
                        if (channelIdCounter.ContainsKey(channelId))
                        {
                            int countedValue = channelIdCounter[channelId];
                            countedValue++;
                            channelIdCounter[channelId] = countedValue;
                        }
                        else
                        {
                            channelIdCounter.Add(channelId, 1);
                        }
                    }

                    foreach (ColumnId channelId in channelIdCounter.Keys)
                    {
                        int countedValue = channelIdCounter[channelId];
                        if (1 < countedValue)
                        {
                            string message = StringFormatter.Format(
                                Resources.Messages.CalibrationResult_CalibrationResultChannel_NotUnique,
                                channelId, countedValue);

                            results.AddResult(new ValidationResult(message, this, string.Empty, string.Empty, null));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Complex validation to check the completeness of CalibrationResultChannel objects added to the CalibrationResult
        /// </summary>
        /// <param name="results"></param>
        [SelfValidation]
        public void CheckCompletenessOfCalibrationResultChannels(ValidationResults results)
        {
            if (!IsValidationTurnedOf)
            {
                // An empty list is not reported here, so a result with no channels passes this
                // check even though AreTheCalibrationResultChannelsComplete returns false for it.
                if (0 < CalibrationResultChannel.Count)
                {
                    // Every ColumnId value starts as not found and the channels then mark their
                    // ids. If ColumnId defines four values and the list covers one of them, three
                    // messages are added, one per missing value.
                    Dictionary<ColumnId, bool> possibleChannelIds = new Dictionary<ColumnId, bool>();

                    foreach (ColumnId channelId in Enum.GetValues(typeof(ColumnId)))
                    {
                        possibleChannelIds.Add(channelId, false);
                    }

                    foreach (CalibrationResultChannel channelResult in CalibrationResultChannel)
                    {
                        ColumnId channelId = channelResult.ChannelId;
                        // A ChannelId outside the Enum.GetValues entries, such as a cast undefined
                        // integer, is ignored, so it neither counts as found nor adds a key.
                        if (possibleChannelIds.ContainsKey(channelId))
                        {
                            possibleChannelIds[channelId] = true;
                        }
                    }

                    foreach (ColumnId channelId in possibleChannelIds.Keys)
                    {
                        bool channelFound = possibleChannelIds[channelId];
                        if (!channelFound)
                        {
                            string message = StringFormatter.Format(
                                Resources.Messages.CalibrationResult_CalibrationResultChannel_ChannelLack,
                                channelId);

                            results.AddResult(new ValidationResult(message, this, string.Empty, string.Empty, null));
                        }
                    }
                }
            }
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            // Base validation runs first and covers run plates, lot information and visualization
            // settings; then each channel's own Validate results are appended to the same
            // collection.
            base.ComplexValidation(results);

            foreach (CalibrationResultChannel channelResult in CalibrationResultChannel)
            {
                results.AddAllResults(channelResult.Validate());
            }
        }

        /// <summary>
        /// Creation of a deep clone
        /// </summary>
        /// <returns></returns>
        public override Result DeepClone()
        {
            // The base clone comes from MemberwiseClone, which keeps the runtime type, so the as
            // cast yields a CalibrationResult that still shares the original's channel list
            // reference.
            CalibrationResult clone = base.DeepClone() as CalibrationResult;
            // Replacing the shared list is required, because otherwise adding or removing channels
            // on the clone would change the original; each channel is also deep cloned, so the two
            // results hold no channel objects in common.
            clone._CalibrationResultChannel = new List<CalibrationResultChannel>();
            foreach (CalibrationResultChannel channel in _CalibrationResultChannel)
            {
                clone._CalibrationResultChannel.Add(channel.DeepClone());
            }

            return clone;
        }
    }
}
