using Welrevia.ObjectModel.Models.Utilities.Analysis;
using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

namespace Welrevia.Infrastructure.Events.Analysis.AnalysisService
{
    /// <summary>
    /// Compositｅ Applicationフレームワークを使用したアプリケーションのモデル層からのResult検出イベントのクラス
    /// （（Analysis処理ためのイベント、サンプルの値をグラフで表示したら、計算したResultの値を表示するためのイベント）
    /// </summary>
    public class ResultAnalysisStatusEvent : WelreviaEventBase<ResultAnalysisStatusEventArgument>
    {
        /// <summary>
        /// inside of constructor, Subscribe this instance into EventAggregator.
        /// </summary>
        public ResultAnalysisStatusEvent()
        {
        }
    }
}
