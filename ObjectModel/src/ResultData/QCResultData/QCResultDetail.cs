/*
 * Collects per-channel QC results, finds one by channel, and validates the collection. The two
 * [SelfValidation] methods check that no channel appears twice and that every ColumnId value is
 * present. ComplexValidation validates each per-channel result and merges its findings. Both
 * integrity checks return without adding results when Lims.IsActive is true or the list is empty,
 * so an empty detail passes them.
 */
using System;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ResultData.QCResultData
{
    /// <summary>
    /// HasSelfValidation lets the Enterprise Library validator find and run the methods marked
    /// [SelfValidation] below.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class QCResultDetail : ModelBase
    {
        #region File Scope Data Members
        private List<QCResultPerChannel> qcResultPerChannels;
        #endregion
        public QCResultDetail()
        {
            // The list is created once and is exposed only through a getter, so callers add and
            // remove entries on this same instance.
            this.qcResultPerChannels = new List<QCResultPerChannel>();
        }

        /// <summary>
        /// Gets the list of QCResult per channel object
        /// </summary>
        public List<QCResultPerChannel> QCResultPerChannels
        {
            get
            {
                return this.qcResultPerChannels;
            }
        }

        /// <summary>
        /// Fully deep clones itself
        /// </summary>
        /// <returns>Cloned instance</returns>
        public QCResultDetail DeepClone()
        {
            return (QCResultDetail)this.Clone();
        }

        /// <summary>
        /// Finds QCResult per channel by ColumnId.
        /// </summary>
        /// <param name="channelId">id to look up</param>
        /// <returns>QCResultPerChannel found, otherwise null</returns>
        public QCResultPerChannel GetQCResultPerChannelById(ColumnId channelId)
        {
            QCResultPerChannel result = null;

            foreach (QCResultPerChannel qcResultPerChannel in this.QCResultPerChannels)
            {
                // Returns the first entry whose ChannelId matches, so later duplicates are never
                // returned. Returns null when no entry matches or the list is empty.
                if (channelId == qcResultPerChannel.ChannelId)
                {
                    result = qcResultPerChannel;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks QCResult contains no duplicate QCResultChannel
        /// </summary>
        /// <param name="results">Ref to ValidationResults to which any error descriptions are to be appended(if failed check)</param>
        [SelfValidation]
        public void CheckUniquenessOfQCResultChannels(ValidationResults results)
        {
            // When Lims.IsActive is true, neither integrity check adds results, though
            // ComplexValidation still validates each child.
            if (Lims.IsActive)
            {
                return;
            }
            
            if (0 < this.QCResultPerChannels.Count)
            {
                // Counts entries per ChannelId, so three entries on Column1 leave Column1 mapped
                // to 3.
                Dictionary<ColumnId, int> channelCounts = new Dictionary<ColumnId, int>();

                ColumnId channelId;

                foreach (QCResultPerChannel qcResultPerChannel in this.QCResultPerChannels)
                {
                    channelId = qcResultPerChannel.ChannelId;

                    if (channelCounts.ContainsKey(channelId))
                    {
                        int count = channelCounts[channelId];
                        count++;
                        channelCounts[channelId] = count;
                    }
                    else
                    {
                        channelCounts.Add(channelId, 1);
                    }
                }

                int foundCount;
                string errorText;

                foreach (ColumnId theChannelId in channelCounts.Keys)
                {
                    foundCount = channelCounts[theChannelId];

                    // Only counts above 1 are reported, with one result per duplicated channel
                    // carrying the channel and its count. The Column1 case above therefore gives a
                    // single error with count 3, not two.
                    if (1 < foundCount)
                    {
                        errorText = StringFormatter.Format(Messages.QCResult_QCResultPerChannel_NotUnique, theChannelId, foundCount);
                        results.AddResult(new ValidationResult(errorText, this, string.Empty, string.Empty, null));
                    }
                }
            }
        }

        /// <summary>
        /// Checks if all the QCChannel with all channel
        /// </summary>
        /// <param name="results">Ref to ValidationResults to which any error descriptions are to be appended(if failed check)</param>
        [SelfValidation]
        public void CheckCompletenessOfQCResultChannels(ValidationResults results)
        {
            if (Lims.IsActive)
            {
                return;
            }

            if (0 < this.QCResultPerChannels.Count)
            {
                Dictionary<ColumnId, bool> channelExists = new Dictionary<ColumnId, bool>();

                ColumnId channelId;

                // Seeds every value defined in ColumnId as missing, so the check expects one entry
                // per enum value, however many entries the list holds.
                foreach (ColumnId theChannelId in Enum.GetValues(typeof(ColumnId)))
                {
                    channelId = theChannelId;
                    channelExists.Add(channelId, false);
                }

                foreach (QCResultPerChannel qcResultPerChannel in this.QCResultPerChannels)
                {
                    channelId = qcResultPerChannel.ChannelId;

                    // Channel ids that are not defined ColumnId values are ignored here, and
                    // duplicates just set the same flag again; the uniqueness check reports
                    // duplicates instead.
                    if (channelExists.ContainsKey(channelId))
                    {
                        channelExists[channelId] = true;
                    }
                }

                string errorText;

                foreach (ColumnId theChannelId in channelExists.Keys)
                {
                    if (!channelExists[theChannelId])
                    {
                        // Adds one result for each enum value that no entry marked, naming the
                        // missing channel.
                        errorText = StringFormatter.Format(Messages.QCResult_QCResultPerChannel_ChannelLack, theChannelId);
                        results.AddResult(new ValidationResult(errorText, this, string.Empty, string.Empty, null));
                    }
                }
            }
        }

        /// <summary>
        /// Validates complex object
        /// </summary>
        /// <param name="results">Ref to ValidationResults to which any error descriptions are to be appended(if failed check)</param>
        protected override void ComplexValidation(ValidationResults results)
        {
            // Base checks run first, then each child's own Validate results are appended. Entries
            // are assumed non-null, since each one is dereferenced.
            base.ComplexValidation(results);

            foreach (QCResultPerChannel qcResultPerChannel in this.QCResultPerChannels)
            {
                results.AddAllResults(qcResultPerChannel.Validate());
            }
        }
    }
}
