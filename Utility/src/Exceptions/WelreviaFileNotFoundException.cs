using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// WelreviaExceptionを継承した
    /// WelreviaFileNotFoundExceptionのクラス
    /// </summary>
    [Serializable()]
    public class WelreviaFileNotFoundException : WelreviaException
    {
        /// <summary>
        /// WelreviaFileNotFoundExceptionのコンストラクタ
        /// </summary>
        public WelreviaFileNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// WelreviaFileNotFoundExceptionのコンストラクタ
        /// </summary>
        /// <param name="serializationInfo">シリアル化可能オブジェクト</param>
        /// <param name="streamingContext">ストリーム</param>
        protected WelreviaFileNotFoundException(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        /// <summary>
        /// WelreviaFileNotFoundExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public WelreviaFileNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// WelreviaFileNotFoundExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="innerException">発生した例外</param>
        public WelreviaFileNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
