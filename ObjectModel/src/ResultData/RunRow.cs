namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// One row of a run plate with its samples.
    /// </summary>
    [Serializable]
    public class RunRow : ModelBase
    {
        private RowId rowId;
        private readonly WelreviaObservableList<RunSample> runSamples;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunRow"/> class.
        /// </summary>
        public RunRow()
        {
            this.runSamples = new WelreviaObservableList<RunSample>(new List<RunSample>());
        }

        /// <summary>
        /// Gets or sets the row.
        /// </summary>
        public RowId RowId
        {
            get { return this.rowId; }

            set
            {
                if (this.rowId != value)
                {
                    this.rowId = value;
                    this.OnPropertyChanged("RowId");
                }
            }
        }

        /// <summary>
        /// Gets the samples of the row.
        /// </summary>
        public WelreviaObservableList<RunSample> RunSamples
        {
            get { return this.runSamples; }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="RunRow"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public RunRow DeepClone()
        {
            return (RunRow)this.Clone();
        }

        /// <summary>
        /// Gets the sample of the given column.
        /// </summary>
        /// <param name="columnId">The column.</param>
        /// <returns>The sample, or null if the row has none in the column.</returns>
        public RunSample GetSampleByColumnId(ColumnId columnId)
        {
            foreach (RunSample sample in this.RunSamples)
            {
                if (sample.ColumnId == columnId)
                {
                    return sample;
                }
            }

            return null;
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            foreach (RunSample sample in this.RunSamples)
            {
                results.AddAllResults(sample.Validate());
            }
        }
    }
}
