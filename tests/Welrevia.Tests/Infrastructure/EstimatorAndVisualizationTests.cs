namespace Welrevia.Tests.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using Welrevia.Controls;
    using Welrevia.Infrastructure.Utils;
    using Welrevia.ObjectModel.Models.ResultData;
    using Welrevia.Utility.Collections;
    using Xunit;

    public class EstimatorAndVisualizationTests
    {
        [Fact]
        public void TheEstimatorCountsDownTheTotalAndStopsAtZero()
        {
            using (InfrastructureContext context = new InfrastructureContext())
            {
                UndoTests.CounterViewModel viewModel = new UndoTests.CounterViewModel(context.Container);
                TimeRemainingEstimator estimator = new TimeRemainingEstimator(viewModel);

                estimator.EstimatedTimeTotal = TimeSpan.FromMinutes(10);
                Assert.True(estimator.IsActive);
                Assert.True(viewModel.CurrentState.IsActive);
                Assert.InRange(estimator.EstimatedTimeRemaining, TimeSpan.FromMinutes(9), TimeSpan.FromMinutes(10));

                estimator.EstimatedTimeTotal = TimeSpan.Zero;
                Assert.False(estimator.IsActive);
                Assert.False(viewModel.CurrentState.IsActive);
                Assert.Equal(TimeSpan.Zero, estimator.EstimatedTimeRemaining);
            }
        }

        [Fact]
        public void PeakAreasTakeTheTimeAndRfuOfTheirIndexes()
        {
            List<Point> rfuPoints = new List<Point> { new Point(0.1, 5), new Point(0.2, 40), new Point(0.3, 90), new Point(0.4, 20) };
            PeakDna peak = new PeakDna { Id = 3, StartIdx = 1, TimeIdx = 2, EndIdx = 3, Size = 150, IsAlignmentMarkerPeak = true };
            WelreviaObservableList<Peak> peaks = new WelreviaObservableList<Peak>(new List<Peak> { peak });

            IList<PeakArea> areas = SampleVisualizationUtils.CreatePeakAreaList(peaks, rfuPoints);

            PeakArea area = Assert.Single(areas);
            Assert.Equal(new List<double> { 0.2, 40, 0.3, 90, 0.4, 20 }, new List<double> { area.Start, area.StartRfuValue, area.Maximum, area.MaximumRfuValue, area.End, area.EndRfuValue });
            Assert.Equal(150, area.BasePairSize);
            Assert.True(area.IsAlignmentMarker);
            Assert.Empty(SampleVisualizationUtils.CreatePeakAreaList(peaks, new List<Point>()));
            Assert.Equal(0.5, SampleVisualizationUtils.IndexToTimeInMinutesValue(20, 2, 20));
        }
    }
}
