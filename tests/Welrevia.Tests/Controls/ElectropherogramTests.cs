namespace Welrevia.Tests.Controls
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using Welrevia.Controls;
    using Welrevia.Utility.Exceptions;
    using Xunit;

    public class ElectropherogramTests
    {
        [Fact]
        public void ScaleCalculator_PutsTicksOnRoundSteps()
        {
            ElectropherogramScaleCalculator calculator = Calculate(0.0, 100.0, 3);

            Assert.Equal(new[] { 0.0, 20.0, 40.0, 60.0, 80.0, 100.0 }, calculator.ScalingPoints);
            Assert.Equal(0, calculator.ScaleExponent);
            Assert.Equal(80.0, calculator.GetDataPoint(80.0));
        }

        [Fact]
        public void ScaleCalculator_ScalesSmallSpansByTheExponent_AsFarAsTheDecimalPlacesAllow()
        {
            Assert.Equal(-2, ElectropherogramScaleCalculator.GetExponent(0.0, 0.05, 3));
            Assert.Equal(0, ElectropherogramScaleCalculator.GetExponent(0.0, 1000.0, 3));
            Assert.Throws<WelreviaException>(() => ElectropherogramScaleCalculator.GetExponent(5.0, 5.0, 3));

            ElectropherogramScaleCalculator withDecimals = Calculate(0.0, 0.05, 3);
            Assert.Equal(0, withDecimals.ScaleExponent);
            Assert.Equal(new[] { 0.0, 0.01, 0.02, 0.03, 0.04, 0.05 }, withDecimals.ScalingPoints.Select(p => System.Math.Round(p, 6)));

            ElectropherogramScaleCalculator withoutDecimals = Calculate(0.0, 0.05, 0);
            Assert.Equal(-2, withoutDecimals.ScaleExponent);
            Assert.Equal(new[] { 0.0, 1.0, 2.0, 3.0, 4.0, 5.0 }, withoutDecimals.ScalingPoints);
            Assert.Equal(0.05, withoutDecimals.GetDataPoint(5.0), 10);

            Assert.Empty(Calculate(7.0, 7.0, 3).ScalingPoints);
        }

        [Fact]
        public void Calculations_FindTheNearestDataPointAndTheFirstHighest()
        {
            List<Point> points = new List<Point> { new Point(0, 1), new Point(1, 5), new Point(2, 5), new Point(3, 2) };
            Point found;
            int index;

            Assert.True(ElectropherogramCalculations.GetNearestXDataPoint(points, new Point(1.4, 0), out found, out index));
            Assert.Equal(1, index);
            ElectropherogramCalculations.GetNearestXDataPoint(points, new Point(1.5, 0), out found, out index);
            Assert.Equal(2, index);
            ElectropherogramCalculations.GetNearestXDataPoint(points, new Point(9, 0), out found, out index);
            Assert.Equal(new Point(3, 2), found);
            ElectropherogramCalculations.GetNearestXDataPoint(points, new Point(-9, 0), out found, out index);
            Assert.Equal(0, index);
            Assert.False(ElectropherogramCalculations.GetNearestXDataPoint(new List<Point>(), new Point(1, 1), out found, out index));
            Assert.Equal(-1, index);

            double maxY;
            Assert.True(ElectropherogramCalculations.GetMaxYValue(points, out maxY, out index));
            Assert.Equal(5.0, maxY);
            Assert.Equal(1, index);
            Assert.False(ElectropherogramCalculations.GetMaxYValue(null, out maxY, out index));
        }

        [Fact]
        public void Viewport_CropsToTheIntersection_AndRefusesWhatItCannotCrop()
        {
            ViewportBoundary maximum = new ViewportBoundary(-60, 60, -15, 15);
            ViewportBoundary cropped;

            Assert.True(ViewportBoundary.Crop(new ViewportBoundary(-90, 30, 0, 40), maximum, out cropped));
            Assert.True(cropped == new ViewportBoundary(-60, 30, 0, 15));
            ViewportBoundary inside = new ViewportBoundary(-10, 10, -5, 5);
            Assert.True(ViewportBoundary.Crop(inside, maximum, out cropped));
            Assert.Same(inside, cropped);
            Assert.False(ViewportBoundary.Crop(new ViewportBoundary(70, 80, 0, 1), maximum, out cropped));
            Assert.Null(cropped);
            Assert.False(ViewportBoundary.Crop(ViewportBoundary.DefaultBoundary, maximum, out cropped));

            Assert.True(inside.IsWithinBoundaries(maximum, new ViewportBoundary(0, 1, 0, 1)));
            Assert.False(maximum.IsWithinBoundaries(inside, new ViewportBoundary(0, 1, 0, 1)));
        }

        [Fact]
        public void Viewport_IsValidOnlyWithOrderedFiniteValues_AndEqualsByValue()
        {
            Assert.True(new ViewportBoundary(0, 1, 0, 1).IsValidAndHasArea());
            Assert.True(new ViewportBoundary(0, 0, 0, 1).IsValid());
            Assert.False(new ViewportBoundary(0, 0, 0, 1).IsValidAndHasArea());
            Assert.False(new ViewportBoundary(1, 0, 0, 1).IsValid());
            Assert.False(new ViewportBoundary(0, double.NaN, 0, 1).IsValid());
            Assert.False(new ViewportBoundary(0, double.PositiveInfinity, 0, 1).IsValid());

            Assert.True(new ViewportBoundary(1, 2, 3, 4) == new ViewportBoundary(1, 2, 3, 4));
            Assert.True(new ViewportBoundary(1, 2, 3, 4) != new ViewportBoundary(1, 2, 3, 5));
            Assert.False(new ViewportBoundary(1, 2, 3, 4) == null);
            Assert.Contains("4", new ViewportBoundary(1, 2, 3, 4).PrintValues());
        }

        /// <summary>
        /// Sets the scale of a calculator and runs its update of the scaling points, which WPF runs from the property
        /// callbacks that Mono does not fire.
        /// </summary>
        private static ElectropherogramScaleCalculator Calculate(double minScaleValue, double maxScaleValue, int decimalPlaces)
        {
            ElectropherogramScaleCalculator calculator = new ElectropherogramScaleCalculator();
            calculator.MaxScaleValue = maxScaleValue;
            calculator.MinScaleValue = minScaleValue;
            calculator.DecimalPlaces = decimalPlaces;
            typeof(ElectropherogramScaleCalculator)
                .GetMethod("UpdateScalingPointsAndExponent", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(calculator, null);
            return calculator;
        }
    }
}
