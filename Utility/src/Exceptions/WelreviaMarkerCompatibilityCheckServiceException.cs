using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// WelreviaExceptionを継承した
    /// WelreviaMarkerCompatibilityCheckServiceExceptionのクラス
    /// </summary>
    [Serializable()]
    public class WelreviaMarkerCompatibilityCheckServiceException : WelreviaException
    {
        /// <summary>
        /// WelreviaMarkerCompatibilityCheckServiceExceptionのコンストラクタ
        /// </summary>
        public WelreviaMarkerCompatibilityCheckServiceException()
            : base()
        {
        }

        /// <summary>
        /// WelreviaMarkerCompatibilityCheckServiceExceptionのコンストラクタ
        /// </summary>
        /// <param name="serializationInfo">シリアル化可能オブジェクト</param>
        /// <param name="streamingContext">ストリーム</param>
        protected WelreviaMarkerCompatibilityCheckServiceException(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        /// <summary>
        /// WelreviaMarkerCompatibilityCheckServiceExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public WelreviaMarkerCompatibilityCheckServiceException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// WelreviaMarkerCompatibilityCheckServiceExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="innerException">発生した例外</param>
        public WelreviaMarkerCompatibilityCheckServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
