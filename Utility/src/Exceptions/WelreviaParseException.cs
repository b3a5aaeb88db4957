using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// WelreviaExceptionを継承した
    /// WelreviaParseExceptionのクラス
    /// </summary>
    [Serializable()]
    public class WelreviaParseException : WelreviaException
    {
        /// <summary>
        /// WelreviaParseExceptionのコンストラクタ
        /// </summary>
        public WelreviaParseException()
            : base()
        {
        }

        /// <summary>
        /// WelreviaParseExceptionのコンストラクタ
        /// </summary>
        /// <param name="serializationInfo">シリアル化可能オブジェクト</param>
        /// <param name="streamingContext">ストリーム</param>
        protected WelreviaParseException(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        /// <summary>
        /// WelreviaParseExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public WelreviaParseException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// WelreviaParseExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="innerException">発生した例外</param>
        public WelreviaParseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
