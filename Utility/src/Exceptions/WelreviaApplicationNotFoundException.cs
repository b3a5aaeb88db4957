using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// WelreviaUserExceptionを継承した
    /// WelreviaApplicationNotFoundExceptionのクラス
    /// </summary>
    [Serializable()]
    public class WelreviaApplicationNotFoundException : WelreviaUserException
    {
        /// <summary>
        /// WelreviaApplicationNotFoundExceptionのコンストラクタ
        /// </summary>
        public WelreviaApplicationNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// WelreviaApplicationNotFoundExceptionのコンストラクタ
        /// </summary>
        /// <param name="serializationInfo">シリアル化可能オブジェクト</param>
        /// <param name="streamingContext">ストリーム</param>
        protected WelreviaApplicationNotFoundException(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        /// <summary>
        /// WelreviaApplicationNotFoundExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public WelreviaApplicationNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// WelreviaApplicationNotFoundExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="innerException">発生した例外</param>
        public WelreviaApplicationNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
