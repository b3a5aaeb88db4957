using Welrevia.Controls;
using Welrevia.Utility.Collections;

namespace Welrevia.ProcessUI.PreviewVisualization
{
    ///<summary>
    ///Defines a read-only data contextes to preview views.
    ///</summary>
    public interface IPreviewDataContext
    {
        /// <summary>
        /// Returns the computed sample data
        /// </summary>
        WelreviaObservableTransactionalList<SampleData> Samples { get; }

        /// <summary>
        /// Returns/sets the current viewport (time bounds only).
        /// </summary>
        ViewportBoundary CurrentViewport { get; set; }

        /// <summary>
        /// Returns true if the separation time adjustment can be executed.
        /// </summary>
        bool CanExecuteSeparationTimeAdjustment { get; }

        /// <summary>
        /// Returns/sets the value for seperation time adjustment.
        /// </summary>
        double SeparationTimeAdjustment { get; set; }

        /// <summary>
        /// Applies the the pending separation time adjustment.
        /// </summary>
        void ApplySeparationTimeAdjustment();
    }
}
