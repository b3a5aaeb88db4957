namespace Welrevia.ObjectModel.Models.ResultData.QCResultData
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation;

    /// <summary>
    /// The result of a quality control run: the detector test and the QC values per channel.
    /// </summary>
    [Serializable]
    public class QCResult : Result
    {
        private ResultDetectorTest resultDetectorTest;
        private QCResultDetail qCResultDetail;

        /// <summary>
        /// Initializes a new instance of the <see cref="QCResult"/> class.
        /// </summary>
        public QCResult()
        {
        }

        /// <summary>
        /// Gets or sets the result of the detector test.
        /// </summary>
        public ResultDetectorTest ResultDetectorTest
        {
            get { return this.resultDetectorTest; }

            set
            {
                if (this.resultDetectorTest != value)
                {
                    this.resultDetectorTest = value;
                    this.OnPropertyChanged("ResultDetectorTest");
                }
            }
        }

        /// <summary>
        /// Gets or sets the QC values per channel.
        /// </summary>
        public QCResultDetail QCResultDetail
        {
            get { return this.qCResultDetail; }

            set
            {
                if (this.qCResultDetail != value)
                {
                    this.qCResultDetail = value;
                    this.OnPropertyChanged("QCResultDetail");
                }
            }
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            if (this.ResultDetectorTest != null)
            {
                results.AddAllResults(this.ResultDetectorTest.Validate());
            }

            if (this.QCResultDetail != null)
            {
                results.AddAllResults(this.QCResultDetail.Validate());
            }
        }
    }
}
