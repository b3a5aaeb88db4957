using System;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.OrderData
{
    /// <summary>
    /// Encapsulates physical sample and information. Object exists for a unique (ColumnId,RowId) combination. 
    /// If WelreVia infoplate is physically inserted into a sample cartridge, these objects will obtain set of (ColumnId, RowId).
    /// </summary>
    [Serializable]
    public class PhysicalSample : ModelBase
    {
        #region File Scope Data Members    
        private const int SampleInfoMaximalLength = 30;        
        private ColumnId columnId;
        private RowId rowId;
        private SampleInfo sampleInfo;
        private bool isSampleInfoTextValid;
        #endregion

        /// <summary>
        /// Initializes a new instance of the PhysicalSample class
        /// </summary>
        public PhysicalSample()
        {
            this.ColumnId = ColumnId.Column1;
            this.isSampleInfoTextValid = true;
        }

        /// <summary>
        /// Gets or sets the sample inlet number.
        /// </summary>
        public ColumnId ColumnId
        {
            get
            {
                return this.columnId;
            }
            set
            {
                if (this.columnId != value)
                {
                    this.columnId = value;
                    this.OnPropertyChanged("ColumnId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the sample inlet's row id.
        /// </summary>
        public RowId RowId
        {
            get
            {
                return this.rowId;
            }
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
        /// Gets or sets sample information object
        /// </summary>
        public SampleInfo SampleInfo
        {
            get
            {
                return this.sampleInfo;
            }

            set
            {
                if (this.sampleInfo != value)
                {
                    this.sampleInfo = value;
                    this.IsSampleInfoTextValid = sampleInfo.InfoText.Length <= SampleInfoMaximalLength;
                    this.OnPropertyChanged("SampleInfo");
                }
            }
        }

        /// <summary>
        /// Gets or sets the flag that controls whether SampleInfo.InfoText is valid or not
        /// </summary> 
        public bool IsSampleInfoTextValid
        {
            get
            {
                return this.isSampleInfoTextValid;
            }

            set
            {
                if (this.isSampleInfoTextValid != value)
                {
                    this.isSampleInfoTextValid = value;
                    this.OnPropertyChanged("IsSampleInfoTextValid");
                }
            }
        }

        /// <summary>
        /// Fully deep clones itself
        /// </summary>
        /// <returns>Cloned instance</returns>
        public PhysicalSample DeepClone()
        {
            return (PhysicalSample)this.Clone();
        }

        /// <summary>
        /// Validate complex object
        /// </summary>
        /// <param name="results">Ref to ValidationResults to which any error descriptions are to be appended(if failed check)</param>
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            if (this.SampleInfo != null)
            {
                results.AddAllResults(this.SampleInfo.Validate());
            }
        }
    }
}
