using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.Process
{
    /// <summary>
    /// Composite Applicationフレームワークを使用したアプリケーションのモデル層からプロセス処理開始通知イベントのクラス
    /// </summary>
    public class ProcessStartedEvent : WelreviaEventBase<EmptyEventArgument>
    {
        /// <summary>
        /// inside of constructor, Subscribe this instance into EventAggregator.
        /// </summary>
        public ProcessStartedEvent()
        {
        }
    }

    /// <summary>
    /// Composite Applicationフレームワークを使用したアプリケーションのモデル層からのプロセス停止イベントのクラス
    /// </summary>
    public class ProcessAbortedEvent : WelreviaEventBase<ProcessAbortedEventArgument>
    {
        /// <summary>
        /// inside of constructor, Subscribe this instance into EventAggregator.
        /// </summary>
        public ProcessAbortedEvent()
        {
        }
    }

    /// <summary>
    /// Composite Applicationフレームワークを使用したアプリケーションのモデル層からのプロセスの校正待ちイベントのクラス
    /// </summary>
    public class CalibrationWaitingForAcceptanceEvent : WelreviaEventBase<CalibrationWaitingForAcceptanceEventArgument>
    {
        /// <summary>
        /// inside of constructor, Subscribe this instance into EventAggregator.
        /// </summary>
        public CalibrationWaitingForAcceptanceEvent()
        {
        }

      
    }
}
