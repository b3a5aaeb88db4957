/*
 * Declares a service that runs binary peak calling over chosen samples of a result against a
 * definition table, with a separate permission query.
 */
using Welrevia.ObjectModel.Models.InterfaceObjects;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.ResultData;

namespace Welrevia.Infrastructure.Interfaces.Analysis
{
    public interface IDnaBinaryPeakCallingService : IService
    {
        DnaBinaryPeakResultTable RunDnaBinaryPeakCalling(BinaryPeakDefinitionTable definitionTable, Result result,
            System.Collections.Generic.IEnumerable<SampleCoordinatesInResult> samples);

        bool CanUserRunDnaBinaryPeakCalling();
    }
}
