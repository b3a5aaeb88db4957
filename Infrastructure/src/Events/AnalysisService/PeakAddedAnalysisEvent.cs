using Welrevia.ObjectModel.Models.Utilities.Analysis;
using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

namespace Welrevia.Infrastructure.Events.AnalysisService
{
    /// <summary>
    /// Composite Applicationフレームワークを使用したアプリケーションのモデル層からのPeak検出イベントのクラス
    /// （（Analysis処理ためのイベント、サンプルの値をグラフで表示したら、計算したPEAKの値を表示するためのイベント）
    /// </summary>
    public class PeakAddedAnalysisEvent : WelreviaEventBase<PeakAddedAnalysisEventArgument>
    {
        /// <summary>
        /// inside of constructor, Subscribe this instance into EventAggregator.
        /// </summary>
        public PeakAddedAnalysisEvent()
        {
        }
    }
}
