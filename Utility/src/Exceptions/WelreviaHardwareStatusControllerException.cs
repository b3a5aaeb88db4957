using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// WelreviaExceptionを継承した
    /// WelreviaHardwareStatusControllerExceptionのクラス
    /// </summary>
    [Serializable()]
    public class WelreviaHardwareStatusControllerException : WelreviaException
    {
        /// <summary>
        /// WelreviaHardwareStatusControllerExceptionのコンストラクタ
        /// </summary>
        public WelreviaHardwareStatusControllerException()
            : base()
        {
        }

        /// <summary>
        /// WelreviaHardwareStatusControllerExceptionのコンストラクタ
        /// </summary>
        /// <param name="serializationInfo">シリアル化可能オブジェクト</param>
        /// <param name="streamingContext">ストリーム</param>
        protected WelreviaHardwareStatusControllerException(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        /// <summary>
        /// WelreviaHardwareStatusControllerExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public WelreviaHardwareStatusControllerException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// WelreviaHardwareStatusControllerExceptionのコンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="innerException">発生した例外</param>
        public WelreviaHardwareStatusControllerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
