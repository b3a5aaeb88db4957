/*
 * Aligns the time axis of several samples to one reference sample using two alignment markers per
 * sample. AlignSampleData picks the first sample with valid markers as master and every later one
 * with valid markers as a follower; samples without valid markers are left untouched. For each
 * follower, a fresh AlignmentAlgorithm derives a linear mapping from the two marker times, and
 * AlignSingleSampleData applies it to the X values of the follower's point series and peak
 * positions, replacing those collections. Aligned samples, master included, get
 * IsRfuPointValuesAligned set.
 */
using Welrevia.Controls;
using WelreVia.Shared.Exceptions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;

namespace Welrevia.Infrastructure.Utils
{
    /// <summary>
    /// This class contains algorithms for data alignment.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public sealed class AlignmentAlgorithms
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AlignmentAlgorithms"/> class.
        /// </summary>
        private AlignmentAlgorithms()
        {
            LicenseManager.Validate(typeof(AlignmentAlgorithms));

            LicenseChecks.DoPropertyChecks();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Aligns sample data to a master selected through the <see cref="SampleData.HasValidAlignmentMarkers"/>
        /// property (the first with valid alignment markers is being taken).
        /// </summary>
        /// <param name="sampleList">
        /// List of sample data to be aligned.
        /// </param>
        public static void AlignSampleData(IEnumerable<SampleData> sampleList)
        {
            // A null list is ignored without error; no sample is changed or flagged.
            if (sampleList == null)
            {
                return;
            }

            // First pass only counts samples with valid markers, since alignment needs a master
            // plus at least one follower.
            int masterCandidates = 0;
            foreach (SampleData s in sampleList)
            {
                if (s.HasValidAlignmentMarkers)
                {
                    masterCandidates++;
                }
            }

            // With zero or one candidate nothing is aligned and not even the master is flagged as
            // aligned.
            if (masterCandidates < 2)
            {
                return;
            }

            // Second pass over sampleList, relying on it yielding the same samples as the counting
            // pass.
            IList<SampleData> followerSampleList = new List<SampleData>();
            SampleData masterSample = null;
            foreach (SampleData s in sampleList)
            {
                if (s.HasValidAlignmentMarkers)
                {
                    // Order decides the master: with candidates A, B, C in that order, A becomes
                    // master and B and C are followers.
                    if (masterSample == null)
                    {
                        masterSample = s;
                    }
                    else
                    {
                        followerSampleList.Add(s);
                    }
                }
            }

            // The master keeps its original times because they are the reference, so it is only
            // flagged.
            masterSample.IsRfuPointValuesAligned = true;

            AlignmentAlgorithm alignmentAlgorithm;
            foreach (SampleData followerSample in followerSampleList)
            {
                // A new instance per follower, because the factor and follower offset depend on
                // that follower's own marker times.
                alignmentAlgorithm = new AlignmentAlgorithm();
                // Factors are always computed from the same master, so every follower is mapped
                // onto one common time axis.
                alignmentAlgorithm.CalculateFactors(masterSample, followerSample);

                AlignSingleSampleData(followerSample, alignmentAlgorithm);
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Aligns a single sample to a master.
        /// </summary>
        /// <param name="followerSample">
        /// The <see cref="SampleData"/> object to be aligned.
        /// </param>
        /// <param name="alginmentAlgorithm">
        /// Defines the scaling factors for alignment.
        /// </param>
        private static void AlignSingleSampleData(SampleData followerSample, AlignmentAlgorithm alginmentAlgorithm)
        {
            // A null follower is skipped and not flagged.
            if (followerSample == null)
            {
                return;
            }

            // Each series is rebuilt as a new list in which only X is mapped to the master's time
            // axis; Y stays unchanged and a null series is skipped.
            if (followerSample.RfuPointValues != null)
            {
                List<Point> pointList = new List<Point>(followerSample.RfuPointValues.Count);
                double targetValue;
                foreach (Point p in followerSample.RfuPointValues)
                {
                    targetValue = alginmentAlgorithm.CalculateTargetValue(p.X);
                    pointList.Add(new Point(targetValue, p.Y));
                }

                // The code builds a new list and never writes into the old one.
                followerSample.RfuPointValues = pointList;
            }

            if (followerSample.BaselinePointValues != null)
            {
                List<Point> pointList = new List<Point>(followerSample.BaselinePointValues.Count);
                double targetValue;
                foreach (Point p in followerSample.BaselinePointValues)
                {
                    targetValue = alginmentAlgorithm.CalculateTargetValue(p.X);
                    pointList.Add(new Point(targetValue, p.Y));
                }

                followerSample.BaselinePointValues = pointList;
            }

            if (followerSample.ThresholdPointValues != null)
            {
                List<Point> pointList = new List<Point>(followerSample.ThresholdPointValues.Count);
                double targetValue;
                foreach (Point p in followerSample.ThresholdPointValues)
                {
                    targetValue = alginmentAlgorithm.CalculateTargetValue(p.X);
                    pointList.Add(new Point(targetValue, p.Y));
                }

                followerSample.ThresholdPointValues = pointList;
            }

            if (followerSample.CChannelPointValues != null)
            {
                List<Point> pointList = new List<Point>(followerSample.CChannelPointValues.Count);
                double targetValue;
                foreach (Point p in followerSample.CChannelPointValues)
                {
                    targetValue = alginmentAlgorithm.CalculateTargetValue(p.X);
                    pointList.Add(new Point(targetValue, p.Y));
                }

                followerSample.CChannelPointValues = pointList;
            }

            // Peak areas are copied into new objects: only Start, End and Maximum are mapped,
            // while RFU values, indices, BasePairSize, IsAlignmentMarker and RelTime are copied as
            // they were.
            if (followerSample.PeakAreas != null)
            {
                List<PeakArea> peakAreaList = new List<PeakArea>();
                foreach (PeakArea peakArea in followerSample.PeakAreas)
                {
                    peakAreaList.Add(new PeakArea()
                    {
                        Id = peakArea.Id,

                        Start = alginmentAlgorithm.CalculateTargetValue(peakArea.Start),
                        StartRfuValue = peakArea.StartRfuValue,
                        StartIndex = peakArea.StartIndex,

                        End = alginmentAlgorithm.CalculateTargetValue(peakArea.End),
                        EndRfuValue = peakArea.EndRfuValue,
                        EndIndex = peakArea.EndIndex,

                        Maximum = alginmentAlgorithm.CalculateTargetValue(peakArea.Maximum),
                        MaximumRfuValue = peakArea.MaximumRfuValue,
                        MaximumIndex = peakArea.MaximumIndex,

                        BasePairSize = peakArea.BasePairSize,
                        IsAlignmentMarker = peakArea.IsAlignmentMarker,
                        RelTime = peakArea.RelTime
                    });
                }

                followerSample.PeakAreas = peakAreaList;
            }

            // Set after the series are replaced, and even when every series was null.
            followerSample.IsRfuPointValuesAligned = true;
        }

        #endregion Private Methods

        #region Local Classes

        /// <summary>
        /// Local class allows to manage several required values for the actual alignment process.
        /// </summary>
        [LicenseProvider(typeof(GlobalLicenseProvider))]
        private class AlignmentAlgorithm
        {
            #region Private Fields

            /// <summary>
            /// Scale between the marker spans and the marker midpoints of master and follower; the
            /// mapping is a scale about these midpoints.
            /// </summary>
            private double _factor;
            private double _offsetMaster;
            private double _offsetFollower;

            #endregion Private Fields

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="AlignmentAlgorithm"/> class.
            /// </summary>
            public AlignmentAlgorithm()
            {
                LicenseManager.Validate(typeof(AlignmentAlgorithm));

                LicenseChecks.DoPropertyChecks();

                // NaN until CalculateFactors runs, so CalculateTargetValue called earlier returns
                // NaN instead of a plausible time.
                _factor = double.NaN;
                _offsetMaster = double.NaN;
                _offsetFollower = double.NaN;
            }

            #endregion Constructors

            #region Public Methods

            /// <summary>
            /// Calculates the scaling factors.
            /// </summary>
            /// <param name="masterSample">
            /// Master sample data to get peak reference values from.
            /// </param>
            /// <param name="followerSample">
            /// Follower sample data to get peak reference values from.
            /// </param>
            public void CalculateFactors(SampleData masterSample, SampleData followerSample)
            {
                // Only PeakReltime0 and PeakReltime1 of each sample are used; all other sample
                // data play no part in the mapping.
                double pMaster0 = masterSample.PeakReltime0;
                double pMaster1 = masterSample.PeakReltime1;
                double pFollower0 = followerSample.PeakReltime0;
                double pFollower1 = followerSample.PeakReltime1;

                // Example: master markers at 10 and 30, follower markers at 12 and 28 give factor
                // 20 / 16 = 1.25, offsetMaster 20 and offsetFollower 20.
                _factor = (pMaster1 - pMaster0) / (pFollower1 - pFollower0);
                _offsetMaster = pMaster0 + ((pMaster1 - pMaster0) / 2.0);
                _offsetFollower = pFollower0 + ((pFollower1 - pFollower0) / 2.0);
            }

            /// <summary>
            /// Calculates the time value of the currently selected sample.
            /// </summary>
            /// <param name="sourceValue">
            /// Data point to be align.
            /// </param>
            /// <returns>
            /// Scaled and aligned time value.
            /// </returns>
            public double CalculateTargetValue(double sourceValue)
            {
                // Shifts the follower midpoint to zero, scales, then moves to the master midpoint;
                // with the example factors 12 maps to (12 - 20) * 1.25 + 20 = 10 and 28 to 30, so
                // the follower's markers land on the master's.
                return (((sourceValue - _offsetFollower) * _factor) + _offsetMaster);
            }

            #endregion Public Methods
        }

        #endregion Local Classes
    }
}
