using System.Windows.Media;

namespace Welrevia.Controls
{
    /// <summary>
    /// The interface for a electropherogram primitive
    /// </summary>
    /// <remarks>it is used as an abstract base class for electropherogram primitives but could be used for other interface based implementations</remarks>
    public interface IElectropherogramPrimitive
    {
        /// <summary>
        /// Gets the viewport.
        /// </summary>
        /// <value>The viewport.</value>
        ViewportBoundary Viewport { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is superposition electropherogram.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is superposition electropherogram; otherwise, <c>false</c>.
        /// </value>
        bool IsSuperpositionElectropherogram { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is Channel-Adjusted data type.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is Channel-Adjusted data type; otherwise, <c>false</c>.
        /// </value>
        bool IsCChannelElectropherogram { get; }

        /// <summary>
        /// Gets the parameter used to draw electropherogram line.
        /// </summary>
        /// <value>The line brush.</value>
        Brush LineBrush { get; }

        /// <summary>
        /// Gets the typeface.
        /// </summary>
        /// <value>The typeface.</value>
        Typeface TextTypeface { get; }

        /// <summary>
        /// Sets the new threshold.
        /// </summary>
        /// <param name="newThresholdValue">The new threshold value.</param>
        void SetNewThreshold(double newThresholdValue);

        /// <summary>
        /// Determines whether the specified sample data has testSample.
        /// </summary>
        /// <param name="testSample">The test sample.</param>
        /// <returns>
        /// <c>true</c> if [is foreground sample] [the specified test sample]; otherwise, <c>false</c>.
        /// </returns>
        bool IsForegroundSample(SampleData testSample);

        /// <summary>
        /// Updates the adjusted data points and calculates maximum values from source data points. This method is called from one or more Electropherograms elements.
        /// Call is necessary if data member of sample has changed.
        /// </summary>
        void UpdateDataViewportAutoScaleFromData();
    }
}
