/*
 * Declares starting analysis of a QC result under given instructions, which returns a long, and
 * aborting by a long handle id.
 */
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.ResultData.QCResultData;

namespace Welrevia.Infrastructure.Interfaces.Analysis
{
    public interface IQCService : IService
    {
        long AnalyzeQCResult(QCResult result, AnalysisInstructions profile);

        void Abort(long handleId);
    }

}
