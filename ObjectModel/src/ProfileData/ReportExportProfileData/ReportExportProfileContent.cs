namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
	using System;
	using System.Xml.Serialization;
	using Welrevia.ObjectModel.BaseClasses;
	using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData.QCReportExportData;

	/// <summary>
	/// Base class for contained in <see cref="ReportExportProfile" />.
	/// This class is abstract since we want to support different kind of <see cref="ReportExportProfile" /> without changing interface.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(NormalReportExport))]
	[XmlInclude(typeof(QCInstReportExportConfiguration))]
	[XmlInclude(typeof(QCCartridgeReportExportConfiguration))]
	[XmlInclude(typeof(QCCartridgeDnaReportExportConfiguration))]
	[XmlInclude(typeof(QCCartridgeRnaReportExportConfiguration))]
	public abstract class ReportExportProfileContent : ModelBase
	{
		/// <summary>
		/// Prevents a default instance of the <see cref="ReportExportProfileContent" /> class from being created.
		/// </summary>
		protected ReportExportProfileContent()
		{
		}


		/// <summary>
		/// Deeps the clone.
		/// </summary>
		/// <returns>A deep clone of this instance.</returns>
		public virtual ReportExportProfileContent DeepClone()
		{
			return (ReportExportProfileContent)this.Clone();
		}
	}
}
