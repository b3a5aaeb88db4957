using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// WelreviaExceptionを継承した
    /// WelreviaInvalidUserDataPathExceptionのクラス
    /// </summary>
    [Serializable()]
    public class WelreviaInvalidUserDataPathException : WelreviaException
    {
        /// <summary>
        /// WelreviaInvalidUserDataPathExceptionのコンストラクタ
        /// </summary>
        public WelreviaInvalidUserDataPathException()
            : base()
        {
        }

        /// <summary>
        /// WelreviaInvalidUserDataPathExceptionのコンストラクタ
        /// </summary>
        /// <param name="serializationInfo">シリアル化可能オブジェクト</param>
        /// <param name="streamingContext">ストリーム</param>
        protected WelreviaInvalidUserDataPathException(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        /// <summary>
        /// WelreviaInvalidUserDataPathExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public WelreviaInvalidUserDataPathException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// WelreviaInvalidUserDataPathExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="innerException">発生した例外</param>
        public WelreviaInvalidUserDataPathException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
