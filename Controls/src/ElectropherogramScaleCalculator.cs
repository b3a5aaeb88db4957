namespace Welrevia.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    using Welrevia.Utility.Exceptions;
    using Welrevia.Controls.Resources;
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// Takes a min and max scale value and calculates the scaling points.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public class ElectropherogramScaleCalculator : DependencyObject
    {
        #region Private Member Variables

        /// <summary>
        /// The translate x screen position
        /// </summary>
        private readonly double _translateX = default(double);

        /// <summary>
        /// The translate y screen position
        /// </summary>
        private readonly double _translateY = default(double);

        #endregion

        #region Public Constants

        /// <summary>
        /// The minimum scale points in the scale
        /// </summary>
        public const int MinScalePointCountDefault = 3;

        /// <summary>
        /// The maximum scale points in the scale
        /// </summary>
        public const int MaxScalePointCountDefault = 8;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramScaleCalculator"/> class.
        /// </summary>
        public ElectropherogramScaleCalculator()
        {
            LicenseManager.Validate(typeof(ElectropherogramScaleCalculator));
        }

        #endregion

        #region Dependency Properties

        /// <summary>
        /// The minimum scale value
        /// </summary>
        public static readonly DependencyProperty MinScaleValueProperty = DependencyProperty.Register(
            "MinScaleValue",
            typeof(double),
            typeof(ElectropherogramScaleCalculator),
            new PropertyMetadata(
                0.0,
                new PropertyChangedCallback(OnMinScaleValueChanged),
                new CoerceValueCallback(CoerceMinScaleValue)));

        /// <summary>
        /// Gets or sets the MinScaleValue property.
        /// </summary>
        public double MinScaleValue
        {
            get { return (double)GetValue(MinScaleValueProperty); }
            set { SetValue(MinScaleValueProperty, value); }
        }

        /// <summary>
        /// Handles changes to the MinScaleValue property.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event args</param>
        private static void OnMinScaleValueChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramScaleCalculator electropherogramScaleCalculator = sender as ElectropherogramScaleCalculator;
            if (electropherogramScaleCalculator != null)
            {
                electropherogramScaleCalculator.UpdateScalingPointsAndExponent();
            }
        }

        /// <summary>
        /// Coerce the MinScaleValue
        /// </summary>
        /// <param name="dependencyObject">dependency object</param>
        /// <param name="value">The incoming value</param>
        /// <returns>The coereced value</returns>
        private static object CoerceMinScaleValue(DependencyObject dependencyObject, object value)
        {
            ElectropherogramScaleCalculator electropherogramScaleCalculator = (ElectropherogramScaleCalculator)dependencyObject;
            double newValue = (double)value;

            if (newValue > electropherogramScaleCalculator.MaxScaleValue)
            {
                return electropherogramScaleCalculator.MaxScaleValue;
            }

            return newValue;
        }

        /// <summary>
        /// The max scale value
        /// </summary>
        public static readonly DependencyProperty MaxScaleValueProperty = DependencyProperty.Register(
            "MaxScaleValue",
            typeof(double),
            typeof(ElectropherogramScaleCalculator),
            new PropertyMetadata(
                0.0,
                new PropertyChangedCallback(OnMaxScaleValueChanged),
                new CoerceValueCallback(CoerceMaxScaleValue)));

        /// <summary>
        /// Gets or sets the MaxScaleValue property.
        /// </summary>
        public double MaxScaleValue
        {
            get { return (double)GetValue(MaxScaleValueProperty); }
            set { SetValue(MaxScaleValueProperty, value); }
        }

        /// <summary>
        /// Handles changes to the MaxScaleValue property.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event args</param>
        private static void OnMaxScaleValueChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramScaleCalculator electropherogramScaleCalculator = sender as ElectropherogramScaleCalculator;
            if (electropherogramScaleCalculator != null)
            {
                electropherogramScaleCalculator.CoerceValue(MinScaleValueProperty);
                electropherogramScaleCalculator.UpdateScalingPointsAndExponent();
            }
        }

        /// <summary>
        /// Coerce the MaxScaleValue
        /// </summary>
        /// <param name="dependencyObject">dependency object</param>
        /// <param name="value">The incoming value</param>
        /// <returns>The coereced value</returns>
        private static object CoerceMaxScaleValue(DependencyObject dependencyObject, object value)
        {
            ElectropherogramScaleCalculator electropherogramScaleCalculator = (ElectropherogramScaleCalculator)dependencyObject;
            double newValue = (double)value;

            if (newValue < electropherogramScaleCalculator.MinScaleValue)
            {
                return electropherogramScaleCalculator.MinScaleValue;
            }

            return newValue;
        }

        /// <summary>
        /// The min count
        /// </summary>
        public static readonly DependencyProperty MinScalePointCountProperty = DependencyProperty.Register(
            "MinScalePointCount",
            typeof(int),
            typeof(ElectropherogramScaleCalculator),
            new PropertyMetadata(
                MinScalePointCountDefault,
                new PropertyChangedCallback(OnMinScalePointCountChanged),
                new CoerceValueCallback(CoerceMinScalePointCount)));

        /// <summary>
        /// Gets or sets the MinScalePointCount property.
        /// </summary>
        public int MinScalePointCount
        {
            get { return (int)GetValue(MinScalePointCountProperty); }
            set { SetValue(MinScalePointCountProperty, value); }
        }

        /// <summary>
        /// Handles changes to the MinScalePointCount property.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event args</param>
        private static void OnMinScalePointCountChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramScaleCalculator electropherogramScaleCalculator = sender as ElectropherogramScaleCalculator;
            if (electropherogramScaleCalculator != null)
            {
                electropherogramScaleCalculator.UpdateScalingPointsAndExponent();
            }
        }

        /// <summary>
        /// Coerce the MinScalePointCount
        /// </summary>
        /// <param name="dependencyObject">dependency object</param>
        /// <param name="value">The incoming value</param>
        /// <returns>The coereced value</returns>
        private static object CoerceMinScalePointCount(DependencyObject dependencyObject, object value)
        {
            ElectropherogramScaleCalculator electropherogramScaleCalculator = (ElectropherogramScaleCalculator)dependencyObject;
            int newValue = (int)value;

            if (newValue > electropherogramScaleCalculator.MaxScalePointCount)
            {
                return electropherogramScaleCalculator.MaxScalePointCount;
            }

            return newValue;
        }

        /// <summary>
        /// The max count
        /// </summary>
        public static readonly DependencyProperty MaxScalePointCountProperty = DependencyProperty.Register(
            "MaxScalePointCount",
            typeof(int),
            typeof(ElectropherogramScaleCalculator),
            new PropertyMetadata(
                MaxScalePointCountDefault,
                new PropertyChangedCallback(OnMaxScalePointCountChanged),
                new CoerceValueCallback(CoerceMaxScalePointCount)));

        /// <summary>
        /// Gets or sets the MaxScalePointCount property.
        /// </summary>
        public int MaxScalePointCount
        {
            get { return (int)GetValue(MaxScalePointCountProperty); }
            set { SetValue(MaxScalePointCountProperty, value); }
        }

        /// <summary>
        /// Handles changes to the MaxScalePointCount property.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event args</param>
        private static void OnMaxScalePointCountChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramScaleCalculator electropherogramScaleCalculator = (ElectropherogramScaleCalculator)sender;
            if (electropherogramScaleCalculator != null)
            {
                electropherogramScaleCalculator.CoerceValue(MinScalePointCountProperty);
                electropherogramScaleCalculator.UpdateScalingPointsAndExponent();
            }
        }

        /// <summary>
        /// Coerce the MaxScalePointCount
        /// </summary>
        /// <param name="dependencyObject">dependency object</param>
        /// <param name="value">The incoming value</param>
        /// <returns>The coereced value</returns>
        private static object CoerceMaxScalePointCount(DependencyObject dependencyObject, object value)
        {
            ElectropherogramScaleCalculator electropherogramScaleCalculator = (ElectropherogramScaleCalculator)dependencyObject;
            int newValue = (int)value;

            if (newValue < electropherogramScaleCalculator.MinScalePointCount)
            {
                return electropherogramScaleCalculator.MinScalePointCount;
            }

            return newValue;
        }

        /// <summary>
        /// The scale exponent property
        /// </summary>
        public static readonly DependencyProperty ScaleExponentProperty = DependencyProperty.Register(
            "ScaleExponent",
            typeof(int),
            typeof(ElectropherogramScaleCalculator),
            new PropertyMetadata(0));

        /// <summary>
        /// Gets the ScaleExponent property.
        /// </summary>
        public int ScaleExponent
        {
            get { return (int)GetValue(ScaleExponentProperty); }
            private set { SetValue(ScaleExponentProperty, value); }
        }

        /// <summary>
        /// The scaling points property
        /// </summary>
        public static readonly DependencyProperty ScalingPointsProperty = DependencyProperty.Register(
            "ScalingPoints",
            typeof(IList<double>),
            typeof(ElectropherogramScaleCalculator),
            new PropertyMetadata(new ObservableCollection<double>()));

        /// <summary>
        /// Gets the ScalingPoints property.
        /// </summary>
        public IList<double> ScalingPoints
        {
            get { return (IList<double>)GetValue(ScalingPointsProperty); }
            private set { SetValue(ScalingPointsProperty, value); }
        }

        /// <summary>
        /// The decimal places property
        /// </summary>
        public static readonly DependencyProperty DecimalPlacesProperty = DependencyProperty.Register(
            "DecimalPlaces",
            typeof(int),
            typeof(ElectropherogramScaleCalculator),
            new PropertyMetadata(3, new PropertyChangedCallback(OnDecimalPlacesChanged)));

        /// <summary>
        /// Gets or sets the DecimalPlaces property.
        /// </summary>
        public int DecimalPlaces
        {
            get { return (int)GetValue(DecimalPlacesProperty); }
            set { SetValue(DecimalPlacesProperty, value); }
        }

        /// <summary>
        /// Handles changes to the DecimalPlaces property.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event args</param>
        private static void OnDecimalPlacesChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            ElectropherogramScaleCalculator electropherogramScaleCalculator = sender as ElectropherogramScaleCalculator;
            if (electropherogramScaleCalculator != null)
            {
                electropherogramScaleCalculator.UpdateScalingPointsAndExponent();
            }
        }

        #endregion

        #region Scale Calculations

        /// <summary>
        /// Updates scaling points and exponent.
        /// </summary>
        private void UpdateScalingPointsAndExponent()
        {
            IList<double> newScalingPoints = new ObservableCollection<double>();
            if (MinScalePointCount <= 0 || MaxScalePointCount <= 0 || MinScaleValue == MaxScaleValue)
            {
                ScaleExponent = 0;
                ScalingPoints = newScalingPoints;
                return;
            }

            int exponent = GetExponent(MinScaleValue, MaxScaleValue, MinScalePointCount);
            double minScalePoint = Math.Ceiling(MinScaleValue / Math.Pow(10, exponent));
            double maxScalePoint = Math.Floor(MaxScaleValue / Math.Pow(10, exponent));

            bool newScalingPointsCreated = FillScalingPoints(newScalingPoints, (int)minScalePoint, (int)maxScalePoint);
            if (!newScalingPointsCreated)
            {
                newScalingPoints.Add(minScalePoint);
                newScalingPoints.Add(maxScalePoint);
            }

            double decimalPlaceExponent = 1.0;
            int decimalPlaceScaleOffset = 0;
            if (exponent < 0 && DecimalPlaces > 0)
            {
                decimalPlaceScaleOffset = Math.Min(exponent * (-1), DecimalPlaces);
                decimalPlaceExponent = Math.Pow(.1, decimalPlaceScaleOffset);

                for (int i = 0; i < newScalingPoints.Count; i++)
                {
                    double scalingPointValue = newScalingPoints[i];
                    newScalingPoints[i] = scalingPointValue * decimalPlaceExponent;
                }
            }

            ScaleExponent = exponent + decimalPlaceScaleOffset;
            ScalingPoints = newScalingPoints;
        }

        /// <summary>
        /// Fills the scaling points.
        /// </summary>
        /// <param name="newScalingPoints">New scaling points.</param>
        /// <param name="minScalingPointValue">Min scaling point value.</param>
        /// <param name="maxScalingPointValue">Max scaling point value.</param>
        private bool FillScalingPoints(IList<double> newScalingPoints, int minScalingPointValue, int maxScalingPointValue)
        {
            int incrementValue = -1;
            for (int powerOfTen = 1; powerOfTen < (maxScalingPointValue - minScalingPointValue); powerOfTen *= 10)
            {
                int decrementedValue = maxScalingPointValue - minScalingPointValue;
                int doubleDecrementedValue = (maxScalingPointValue - minScalingPointValue) / 2;
                int fiveDecrementedValue = (maxScalingPointValue - minScalingPointValue) / 5;
                if (decrementedValue <= (MaxScalePointCount - 1) * powerOfTen)
                {
                    incrementValue = powerOfTen;
                    break;
                }

                if (doubleDecrementedValue <= (MaxScalePointCount - 1) * powerOfTen)
                {
                    incrementValue = 2 * powerOfTen;
                    break;
                }

                if (fiveDecrementedValue <= (MaxScalePointCount - 1) * powerOfTen)
                {
                    incrementValue = 5 * powerOfTen;
                    break;
                }
            }

            if (incrementValue == -1)
            {
                return false;
            }

            for (int scalingPointValue = minScalingPointValue; scalingPointValue <= maxScalingPointValue; scalingPointValue += incrementValue)
            {
                newScalingPoints.Add(scalingPointValue);
            }

            return true;
        }

        #endregion

        #region Public Helpers

        /// <summary>
        /// Returns the exponent (for the min and max scaling points) which will be used to denote the scaling points.
        /// </summary>
        /// <param name="minScaleValue">The min scale value.</param>
        /// <param name="maxScaleValue">The max scale value.</param>
        /// <param name="minPointCount">The min point count.</param>
        /// <returns>The exponent.</returns>
        public static int GetExponent(double minScaleValue, double maxScaleValue, int minPointCount)
        {
            if (minScaleValue >= maxScaleValue)
            {
                throw new WelreviaException(Messages.ElectropherogramScaleCalculator_ExceptionMinScaleHigherThanMaxScale);
            }

            double minScalePoint = Math.Ceiling(minScaleValue);
            double maxScalePoint = Math.Floor(maxScaleValue);

            int exponent = 0;
            while (minScalePoint > maxScalePoint ||
                ((maxScalePoint - minScalePoint) + 1) < minPointCount)
            {
                exponent++;
                minScalePoint = Math.Ceiling(minScaleValue * Math.Pow(10, exponent));
                maxScalePoint = Math.Floor(maxScaleValue * Math.Pow(10, exponent));
            }

            return exponent * (-1);
        }

        /// <summary>
        /// Gets the data point which will be displayed on the scale.
        /// </summary>
        /// <param name="scaleLinePoint">The scale line point.</param>
        /// <returns>The data point</returns>
        public double GetDataPoint(double scaleLinePoint)
        {
            return scaleLinePoint * (Math.Pow(10, ScaleExponent));
        }

        /// <summary>
        /// Calculates the scale point counts from width.
        /// </summary>
        public void CalculateScalePointCountsFromWidth(SizeChangedInfo sizeInfo)
        {
            if (sizeInfo.NewSize.Width < 40)
            {
                MinScalePointCount = 0;
                MaxScalePointCount = 0;
                return;
            }

            if (sizeInfo.NewSize.Width < 100)
            {
                MinScalePointCount = 1;
                MaxScalePointCount = 2;
                return;
            }

            if (sizeInfo.NewSize.Width < 160)
            {
                MinScalePointCount = 2;
                MaxScalePointCount = 3;
                return;
            }

            int calculatedValue = (int)(sizeInfo.NewSize.Width / 80);
            MinScalePointCount = Math.Max(calculatedValue, MinScalePointCountDefault);
            MaxScalePointCount = Math.Max(calculatedValue * 2, 4);
        }

        /// <summary>
        /// Calculates the scale point counts from height.
        /// </summary>
        public void CalculateScalePointCountsFromHeight(SizeChangedInfo sizeInfo)
        {
            if (sizeInfo.NewSize.Height < 10)
            {
                MinScalePointCount = 0;
                MaxScalePointCount = 0;
                return;
            }

            if (sizeInfo.NewSize.Height < 30)
            {
                MinScalePointCount = 1;
                MaxScalePointCount = 2;
                return;
            }

            if (sizeInfo.NewSize.Height < 60)
            {
                MinScalePointCount = 2;
                MaxScalePointCount = 3;
                return;
            }

            int calculatedValue = (int)Math.Round(sizeInfo.NewSize.Height / 40, MidpointRounding.ToEven);
            MinScalePointCount = Math.Max(calculatedValue, MinScalePointCountDefault);
            MaxScalePointCount = Math.Max(calculatedValue * 2, 4);
        }

        /// <summary>
        /// Calculates the transform x.
        /// </summary>
        /// <param name="transformGroup">Transform group.</param>
        /// <param name="visualSize">The visual rect.</param>
        public void CalculateTransformX(TransformGroup transformGroup, Rect visualSize)
        {
            double diff = MaxScaleValue - MinScaleValue;
            ScaleTransform widthTransform = new ScaleTransform(visualSize.Width / diff, 1);
            transformGroup.Children.Add(widthTransform);
            TranslateTransform translatePositionTransform = new TranslateTransform((-1 * MinScaleValue * visualSize.Width) / diff, _translateY);
            transformGroup.Children.Add(translatePositionTransform);
        }

        /// <summary>
        /// Calculates the transform y.
        /// </summary>
        /// <param name="transformGroup">Transform group.</param>
        /// <param name="visualSize">The sisual rect.</param>
        public void CalculateTransformY(TransformGroup transformGroup, Rect visualSize)
        {
            double diff = MaxScaleValue - MinScaleValue;
            ScaleTransform heightTransform = new ScaleTransform(1, visualSize.Height / diff);
            transformGroup.Children.Add(heightTransform);
            TranslateTransform translatePositionTransform = new TranslateTransform(_translateX, (-1 * MinScaleValue * visualSize.Height) / diff);
            transformGroup.Children.Add(translatePositionTransform);

            MatrixTransform invertTransform = new MatrixTransform(1, 0, 0, -1, 0, visualSize.Height);
            transformGroup.Children.Add(invertTransform);
        }

        #endregion
    }
}
