using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.Maintenance
{
    /// <summary>
    /// Compositｅ Applicationフレームワークを使用したアプリケーションのモデル層からメンテナンス画面のモーターをティーチング処理終了合図対するイベントのクラス
    /// </summary>
    public class InitMotorTeachingEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        /// <summary>
        ///  inside of constructor, Subscribe this instance into EventAggregator.
        /// </summary>
        public InitMotorTeachingEndEvent()
        {
        }
    }
}
