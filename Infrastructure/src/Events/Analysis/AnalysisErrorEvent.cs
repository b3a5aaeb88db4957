using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

namespace Welrevia.Infrastructure.Events.Analysis
{
    /// <summary>
    /// Compositｅ Applicationフレームワークを使用したアプリケーションのモデル層からのAnalysisベースイベントのクラス
    /// </summary>
    public class AnalysisErrorEvent : WelreviaEventBase<AnalysisErrorEventArgument>
    {
        /// <summary>
        /// inside of constructor, Subscribe this instance into EventAggregator.
        /// </summary>
        public AnalysisErrorEvent()
        {
        }
    }
}
