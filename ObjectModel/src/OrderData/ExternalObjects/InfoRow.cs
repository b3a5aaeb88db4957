/*
 * Models one row of an info plate as a change-notifying model: its RowId, a label limited to
 * MaxLabelLength characters, a label height validated to 0–254, and a list of physical samples
 * kept out of XML serialization. Each setter stores the new value and calls OnPropertyChanged with
 * the property's name only when the value differs, so reassigning an equal value raises nothing.
 */
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility.Collections;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.OrderData.ExternalObjects
{
    /// <summary>
    /// Encapsulates a row on WelreVia InfoPlate.
    /// </summary>
    public sealed partial class InfoRow : ModelBase
    {
        /// <summary>
        /// Also the upper bound of the RowLabel length validator, so changing it changes which
        /// labels pass: with 12, a 12-character label passes and a 13-character one fails.
        /// </summary>
        public const int MaxLabelLength = 12;

        #region File Scope Data Members
        private RowId rowId;
        private string rowLabel;
        private int labelHeight;
        #endregion

        /// <summary>
        /// Gets or sets the row id 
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
        /// Gets of sets the row label.
        /// </summary>
        [StringLengthValidator(0, MaxLabelLength, MessageTemplateResourceName = "InfoPlate_RowLabelLength", MessageTemplateResourceType = typeof(Messages))]
        public string RowLabel
        {
            get
            {
                return this.rowLabel;
            }
            set
            {
                if (this.rowLabel != value)
                {
                    this.rowLabel = value;
                    this.OnPropertyChanged("RowLabel");
                }
            }
        }

        /// <summary>
        /// Gets of sets the label height (mm).
        /// </summary>
        [RangeValidator(0, 254, MessageTemplateResourceName = "InfoPlate_RowLabelHeight", MessageTemplateResourceType = typeof(Messages))]
        public int LabelHeight
        {
            get
            {
                return this.labelHeight;
            }
            set
            {
                // The validator's bounds are both inclusive, so 0 and 254 pass and -1 or 255 fail,
                // but the setter stores any int; failures appear only when the object is
                // validated.
                if (this.labelHeight != value)
                {
                    this.labelHeight = value;
                    this.OnPropertyChanged("LabelHeight");
                }
            }
        }

        /// <summary>
        /// XmlIgnore keeps the sample list out of XML serialization, and the private setter means
        /// only InfoRow's own code can assign the list.
        /// </summary>
        [XmlIgnore]
        public WelreviaObservableList<PhysicalSample> PhysicalSamples
        {
            get;
            private set;
        }
    }
}
