/*
 * Defines the abstract base for analysis instruction profiles. The XmlInclude list registers the
 * QC, calibration and DNA/RNA analysis subtypes, so XmlSerializer can handle them through a
 * MarkerProfile-typed member.
 */
using System;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.BaseClasses;
using System.Xml.Serialization;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    [Serializable]
    [XmlInclude( typeof( QCAnalysisInstrument ) )]
    [XmlInclude( typeof( QCAnalysisCartridgeDna ) )]
    [XmlInclude( typeof( QCAnalysisCartridgeRna ) )]
    [XmlInclude(typeof(CalibrationAnalysis))]
    [XmlInclude(typeof(AnalysisDna))]
    [XmlInclude(typeof(AnalysisRna))]
    public abstract class MarkerProfile : ModelBase
    {
        /// <summary>
        /// Protected default constructor for serialization
        /// </summary>
        protected MarkerProfile()
        {
        }

        /// <summary>
        /// Does nothing by default; subclasses may override it.
        /// </summary>
        public virtual void ClearUnusedData() { }
    }
}
