namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData
{
  using System;

  /// <summary>Contains instruction for a DNA type QC analysis on cartridge level.</summary>
  [Serializable]
  public class QCAnalysisCartridgeDna : QCAnalysisCartridge
  {
    /// <summary>Initializes a new instance of the <see cref="QCAnalysisCartridgeDna" /> class.</summary>
    public QCAnalysisCartridgeDna()
    {
    }
  }
}
