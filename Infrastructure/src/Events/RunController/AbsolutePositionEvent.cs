using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;

namespace Welrevia.Infrastructure.Events.RunController
{
    /// <summary>
    /// Compositｅ Applicationフレームワークを使用したアプリケーションのイベント(マイクロティップのX,Y,Z座標通知)の基底クラス
    /// </summary>
    public class AbsolutePositionEvent : WelreviaEventBase<AbsolutePositionEventArgument>
    {
        /// <summary>
        /// inside of constructor, Subscribe this instance into EventAggregator.
        /// </summary>
        public AbsolutePositionEvent()
        {
        }
        
    }
}
