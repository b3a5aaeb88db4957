/*
 * Holds the export settings for a QC cartridge report: whether to show the material number and the
 * material lot number, plus a common configuration object. Each setter stores the value and raises
 * a property-change notification through the base class only when the value actually changes, so
 * assigning the same value again raises no event.
 */
using Welrevia.ObjectModel.BaseClasses;
using System;

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData.QCReportExportData
{
    [Serializable]
    public class QCCartridgeReportExportConfiguration : ModelBase
    {
        private bool showMaterialNumber;
        private bool showMaterialLotNumber;
        private QCReportExportConfigurationCommon reportExportConfigurationCommon;

        public QCCartridgeReportExportConfiguration()
        {
            // Created in the constructor so a new instance starts with a non-null common
            // configuration, though the setter can still replace it with null.
            this.reportExportConfigurationCommon = new QCReportExportConfigurationCommon();
        }

        public bool ShowMaterialLotNumber
        {
            get
            {
                return this.showMaterialLotNumber;
            }
            set
            {
                if (this.showMaterialLotNumber != value)
                {
                    this.showMaterialLotNumber = value;
                    this.OnPropertyChanged("ShowMaterialLotNumber");
                }
            }
        }

        public bool ShowMaterialNumber
        {
            get
            {
                return this.showMaterialNumber;
            }
            set
            {
                if (this.showMaterialNumber != value)
                {
                    this.showMaterialNumber = value;
                    this.OnPropertyChanged("ShowMaterialNumber");
                }
            }
        }

        public QCReportExportConfigurationCommon ReportExportConfigurationCommon
        {
            get
            {
                return this.reportExportConfigurationCommon;
            }
            set
            {
                // Compares by reference, so assigning a different object with equal contents still
                // raises the notification.
                if (!object.ReferenceEquals(this.reportExportConfigurationCommon, value))
                {
                    this.reportExportConfigurationCommon = value;
                    this.OnPropertyChanged("ReportExportConfigurationCommon");
                }
            }
        }

        public QCCartridgeReportExportConfiguration DeepClone()
        {
            // Casts the base Clone result explicitly, which throws InvalidCastException if that
            // result is not this type.
            return (QCCartridgeReportExportConfiguration)Clone();
        }
    }
}
