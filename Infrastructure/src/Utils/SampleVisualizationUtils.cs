/*
 * Turns run samples into plot data: RFU, baseline, threshold and current point lists timed in
 * minutes, peak areas, and two reference peak times. UpdatePresentationModelFromObjectModel does
 * the conversion. It asks the conversion service to compute RFU, reads the RFU data into points,
 * then clears it from the run sample. The creation methods call it for each sample, can align the
 * list, and then can compute RFU min/max bounds. The bounds start at opposite extremes and are
 * folded point by point; if any axis never moved off its start value, both bounds become NaN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Welrevia.Controls;
using Welrevia.Infrastructure.Interfaces.Analysis;
using Welrevia.ObjectModel.Models.ResultData;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;

namespace Welrevia.Infrastructure.Utils
{
    public static class SampleVisualizationUtils
    {
        /// <summary>
        /// Bounds come from this sample's points only. Each axis is checked separately, so a point
        /// with an infinite X still counts toward the Y bounds.
        /// </summary>
        public static void CalculateRfuDataBoundary(SampleData sample)
        {
            // Starting at the opposite extremes lets the first finite value replace each field.
            // For example, points (0.5, 10) and (1.0, -3) give min (0.5, -3) and max (1.0, 10).
            Point maxRfuDataBoundary = new Point(Double.MinValue, Double.MinValue);
            Point minRfuDataBoundary = new Point(Double.MaxValue, Double.MaxValue);

            foreach (Point rfuPointValue in sample.RfuPointValues)
            {
                if (!Double.IsInfinity(rfuPointValue.Y))
                {
                    if (rfuPointValue.Y < minRfuDataBoundary.Y)
                        minRfuDataBoundary.Y = rfuPointValue.Y;

                    if (rfuPointValue.Y > maxRfuDataBoundary.Y)
                        maxRfuDataBoundary.Y = rfuPointValue.Y;
                }

                if (!Double.IsInfinity(rfuPointValue.X))
                {
                    if (rfuPointValue.X < minRfuDataBoundary.X)
                        minRfuDataBoundary.X = rfuPointValue.X;

                    if (rfuPointValue.X > maxRfuDataBoundary.X)
                        maxRfuDataBoundary.X = rfuPointValue.X;
                }
            }

            // An empty point list, or one whose values on some axis are all infinite, leaves start
            // values in place, so both bounds are set to NaN.
            ValidateCalculatedRfuPointDataBoundaries(ref maxRfuDataBoundary, ref minRfuDataBoundary);

            sample.MaxRfuPoint = maxRfuDataBoundary;
            sample.MinRfuPoint = minRfuDataBoundary;
        }

        /// <summary>
        /// Folds every point of every sample into one pair of bounds and gives that same pair to
        /// each sample. The sequence is enumerated twice, so it must yield the same items both
        /// times.
        /// </summary>
        public static void CalculateRfuDataBoundaries(IEnumerable<SampleData> samples)
        {
            Point maxRfuDataBoundary = new Point(Double.MinValue, Double.MinValue);
            Point minRfuDataBoundary = new Point(Double.MaxValue, Double.MaxValue);

            foreach (SampleData sample in samples)
                CalculateRfuPointDataBoundaries(sample.RfuPointValues, ref maxRfuDataBoundary, ref minRfuDataBoundary);

            ValidateCalculatedRfuPointDataBoundaries(ref maxRfuDataBoundary, ref minRfuDataBoundary);

            foreach (SampleData sampleData in samples)
            {
                sampleData.MaxRfuPoint = maxRfuDataBoundary;
                sampleData.MinRfuPoint = minRfuDataBoundary;
            }
        }

        /// <summary>
        /// Narrows the fold to the points from startIndex onward, up to count points per sample. It
        /// seeds from the first sample's stored bounds rather than from extremes, so the result can
        /// only widen those bounds. If the stored bounds are NaN, every comparison is false and NaN
        /// is kept.
        /// </summary>
        public static void CalculateRfuDataBoundariesInRange(IEnumerable<SampleData> samples, int startIndex, int count)
        {
            // Count() walks the whole sequence. An empty sequence returns with nothing changed.
            if (samples.Count() <= 0)
                return;

            var maxRfuDataBoundary = samples.First().MaxRfuPoint;
            var minRfuDataBoundary = samples.First().MinRfuPoint;

            foreach (SampleData sample in samples)
                CalculateRfuPointDataBoundaries(sample.RfuPointValues.Skip(startIndex).Take(count), ref maxRfuDataBoundary, ref minRfuDataBoundary);

            ValidateCalculatedRfuPointDataBoundaries(ref maxRfuDataBoundary, ref minRfuDataBoundary);

            foreach (SampleData sampleData in samples)
            {
                sampleData.MaxRfuPoint = maxRfuDataBoundary;
                sampleData.MinRfuPoint = minRfuDataBoundary;
            }
        }

        /// <summary>
        /// Treats a bound still equal to its start extreme as "no finite data on that axis" and
        /// replaces both points with NaN.
        /// </summary>
        private static void ValidateCalculatedRfuPointDataBoundaries(ref Point maxRfuDataBoundary, ref Point minRfuDataBoundary)
        {
            if (maxRfuDataBoundary.X == double.MinValue ||
                maxRfuDataBoundary.Y == double.MinValue ||
                minRfuDataBoundary.X == double.MaxValue ||
                minRfuDataBoundary.Y == double.MaxValue)
            {
                maxRfuDataBoundary = new Point(double.NaN, double.NaN);
                minRfuDataBoundary = new Point(double.NaN, double.NaN);
            }
        }

        /// <summary>
        /// The shared fold for the list methods. It uses the same per-axis rule as the loop in
        /// CalculateRfuDataBoundary and updates the caller's points in place through ref.
        /// </summary>
        private static void CalculateRfuPointDataBoundaries(IEnumerable<Point> rfuPointValues, ref Point maxRfuDataBoundary, ref Point minRfuDataBoundary)
        {
            foreach (Point rfuPointValue in rfuPointValues)
            {
                if (!Double.IsInfinity(rfuPointValue.Y))
                {
                    if (rfuPointValue.Y < minRfuDataBoundary.Y)
                        minRfuDataBoundary.Y = rfuPointValue.Y;

                    if (rfuPointValue.Y > maxRfuDataBoundary.Y)
                        maxRfuDataBoundary.Y = rfuPointValue.Y;
                }

                if (!Double.IsInfinity(rfuPointValue.X))
                {
                    if (rfuPointValue.X < minRfuDataBoundary.X)
                        minRfuDataBoundary.X = rfuPointValue.X;

                    if (rfuPointValue.X > maxRfuDataBoundary.X)
                        maxRfuDataBoundary.X = rfuPointValue.X;
                }
            }
        }

        /// <summary>
        /// The offset is added before dividing by 60, so it is in the same unit as index /
        /// frequency. For example, index 600 at frequency 10 with offset 30 gives (60 + 30) / 60 =
        /// 1.5.
        /// </summary>
        public static double IndexToTimeInMinutesValue(int index, double frequency, double timeOffset)
        {
            WelreviaAssertion.Assert(frequency > 0, "Frequency must be greater than zero.");
            return (Convert.ToDouble(index) / frequency + timeOffset) / 60.0;
        }

        /// <summary>
        /// The bounds, if requested, cover only this sample's own points, unlike the list version.
        /// </summary>
        public static SampleData CreateSampleDataFromRunSample(RunSample runSample, bool updateRfuDataBoundaries, IRfuConversionService conversionService)
        {
            SampleData sampleData = new SampleData();

            UpdatePresentationModelFromObjectModel(runSample, sampleData, conversionService);

            if (updateRfuDataBoundaries)
                CalculateRfuDataBoundary(sampleData);

            return sampleData;
        }

        /// <summary>
        /// Every sample is converted first, then alignment runs, and only then are the shared
        /// bounds computed.
        /// </summary>
        public static IList<SampleData> CreateSampleDataListFromRunSamples(IEnumerable<RunSample> runSamples, bool performAlignment, bool updateRfuDataBoundaries, IRfuConversionService conversionService)
        {
            IList<SampleData> sampleDataList = new List<SampleData>();


            // Each run sample has its RFU data cleared during conversion, so this loop changes the
            // input objects.
            foreach (var runSample in runSamples)
            {
                var sampleData = new SampleData();
                UpdatePresentationModelFromObjectModel(runSample, sampleData, conversionService);
                sampleDataList.Add(sampleData);
            }

            if (performAlignment)
                AlignmentAlgorithms.AlignSampleData(sampleDataList);

            if (updateRfuDataBoundaries)
                CalculateRfuDataBoundaries(sampleDataList);

            return sampleDataList;
        }

        /// <summary>
        /// Reference times are usable only when analyzed data exists and the two reference indices
        /// differ. RawData is not checked here.
        /// </summary>
        private static bool IsRunSampleAlignmentInformationValid(RunSample runSample)
        {
            if (runSample == null)
                return false;

            if (runSample.AnalyzedData == null)
                return false;

            if (runSample.AnalyzedData.IndexRelTime0 == runSample.AnalyzedData.IndexRelTime1)
                return false;

            return true;
        }

        public static void UpdatePresentationModelFromObjectModel(RunSample runSample, SampleData sampleData, IRfuConversionService conversionService)
        {
            // Invalid reference information gives NaN times instead of an exception.
            if (IsRunSampleAlignmentInformationValid(runSample))
            {
                sampleData.PeakReltime0 = IndexToTimeInMinutesValue(runSample.AnalyzedData.IndexRelTime0, runSample.RawData.Frequency, runSample.TimeOffset);
                sampleData.PeakReltime1 = IndexToTimeInMinutesValue(runSample.AnalyzedData.IndexRelTime1, runSample.RawData.Frequency, runSample.TimeOffset);
            }
            else
            {
                sampleData.PeakReltime0 = Double.NaN;
                sampleData.PeakReltime1 = Double.NaN;
            }

            // This must run before RfuData is read below, because the service is what fills it.
            conversionService.CalculateRfu(runSample);

            // All three RFU-derived lists use the same frequency and offset, so equal indices map
            // to equal times.
            sampleData.RfuPointValues = CreateRfuPointValues(runSample.RfuData.RfuDataContent, runSample.RawData.Frequency, runSample.TimeOffset);
            // The points were just rebuilt from raw indices, so any earlier aligned state no
            // longer applies.
            sampleData.IsRfuPointValuesAligned = false;
            sampleData.BaselinePointValues = CreateRfuPointValues(runSample.RfuData.RfuBaseline, runSample.RawData.Frequency, runSample.TimeOffset);
            sampleData.ThresholdPointValues = CreateRfuPointValues(runSample.RfuData.RfuThreshold, runSample.RawData.Frequency, runSample.TimeOffset);
            sampleData.CChannelPointValues = CreateCChannelPointValues(runSample.RawData.Current, runSample.RawData.Frequency, runSample.TimeOffset);

            // Any missing link in the peak chain yields an empty list rather than null.
            if (runSample.AnalyzedData == null || runSample.AnalyzedData.PeakTable == null || runSample.AnalyzedData.PeakTable.Peaks == null)
                sampleData.PeakAreas = new List<PeakArea>();
            else
                sampleData.PeakAreas = CreatePeakAreaList(runSample.AnalyzedData.PeakTable.Peaks, sampleData.RfuPointValues);

            // The RFU data is released once its points are built, so later reads of
            // runSample.RfuData on this object see null.
            runSample.RfuData = null;
        }

        /// <summary>
        /// Raw current values are integers scaled down by 10000. For example, 25000 becomes 2.5,
        /// plotted against the same minute axis as RFU.
        /// </summary>
        private static IList<Point> CreateCChannelPointValues(List<int> cChannelData, double frequency, double timeOffset)
        {
            List<Point> pointValues = new List<Point>();

            for (int index = 0; index < cChannelData.Count; index++)
            {
                double cChannelValue = Convert.ToDouble(cChannelData[index]) / 10000.0;
                var point = new Point(IndexToTimeInMinutesValue(index, frequency, timeOffset), cChannelValue);

                // The X and Y of every point are asserted to be finite and a number, so the point
                // lists never carry infinity or NaN.
                WelreviaAssertion.Assert(!Double.IsInfinity(point.X), "Current point X value is infinite.");
                WelreviaAssertion.Assert(!Double.IsInfinity(point.Y), "Current point Y value is infinite.");
                WelreviaAssertion.Assert(!Double.IsNaN(point.X), "Current point X value is not a number.");
                WelreviaAssertion.Assert(!Double.IsNaN(point.Y), "Current point Y value is not a number.");

                pointValues.Add(point);
            }

            return pointValues;
        }

        /// <summary>
        /// One point per RFU sample: X is the index converted to minutes and Y is the value
        /// unchanged.
        /// </summary>
        private static IList<Point> CreateRfuPointValues(List<double> rfuData, double frequency, double timeOffset)
        {
            List<Point> rfuPointValues = new List<Point>();

            for (int index = 0; index < rfuData.Count; index++)
            {
                var point = new Point(IndexToTimeInMinutesValue(index, frequency, timeOffset), rfuData[index]);

                WelreviaAssertion.Assert(!Double.IsInfinity(point.X), "RFU point X value is infinite.");
                WelreviaAssertion.Assert(!Double.IsInfinity(point.Y), "RFU point Y value is infinite.");
                WelreviaAssertion.Assert(!Double.IsNaN(point.X), "RFU point X value is not a number.");
                WelreviaAssertion.Assert(!Double.IsNaN(point.Y), "RFU point Y value is not a number.");

                rfuPointValues.Add(point);
            }

            return rfuPointValues;
        }

        /// <summary>
        /// Returns an observable list. With no RFU points it stays empty even when peaks exist,
        /// because every peak index would be out of range.
        /// </summary>
        public static IList<PeakArea> CreatePeakAreaList(WelreviaObservableList<Peak> peakEntries, IList<Point> rfuPointValues)
        {
            WelreviaObservableList<PeakArea> peakAreas = new WelreviaObservableList<PeakArea>(new List<PeakArea>());

            if (rfuPointValues.Count > 0)
            {
                foreach (Peak peakEntry in peakEntries)
                    peakAreas.Add(CreatePeakArea(peakEntry, rfuPointValues));
            }

            return peakAreas;
        }

        /// <summary>
        /// Peak indices are used directly as positions in rfuPointValues, so each of StartIdx,
        /// EndIdx and TimeIdx must be below its count. X gives the time in minutes and Y gives the
        /// RFU value at that index.
        /// </summary>
        public static PeakArea CreatePeakArea(Peak peakEntry, IList<Point> rfuPointValues)
        {
            PeakArea peakArea;

            peakArea = new PeakArea();

            peakArea.Id = peakEntry.Id;
            peakArea.Start = rfuPointValues[peakEntry.StartIdx].X;
            peakArea.StartRfuValue = rfuPointValues[peakEntry.StartIdx].Y;
            peakArea.StartIndex = peakEntry.StartIdx;
            peakArea.End = rfuPointValues[peakEntry.EndIdx].X;
            peakArea.EndRfuValue = rfuPointValues[peakEntry.EndIdx].Y;
            peakArea.EndIndex = peakEntry.EndIdx;
            peakArea.Maximum = rfuPointValues[peakEntry.TimeIdx].X;
            peakArea.MaximumRfuValue = rfuPointValues[peakEntry.TimeIdx].Y;
            peakArea.MaximumIndex = peakEntry.TimeIdx;
            peakArea.BasePairSize = peakEntry.Size;
            peakArea.IsAlignmentMarker = peakEntry.IsAlignmentMarkerPeak;
            peakArea.RelTime = peakEntry.RelTime;

            return peakArea;
        }
    }
}
