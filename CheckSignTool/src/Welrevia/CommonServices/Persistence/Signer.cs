#define CODE_ANALYSIS
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;
using Welrevia.CommonServices.Cryptography;

namespace Welrevia.CommonServices.Persistence
{
    internal class Signer : ISigner, IDisposable
    {
       private MD5 _hashProvider = null;
       private AesManaged _aesProvider = null;

       private int _roundCounts;
       private int _keyLength;
       private Rfc2898DeriveBytes _deriveBytes;
       private int _blockSize;
       private Boolean _isDisposed = false;

       private static Regex _CommentRegEx;
       private static Regex _CDataRegEx;


       /// <summary>
       /// Initializes a new instance of the <see cref="Signer"/> class: the MD5 hash provider and the AES
       /// provider whose key and vector are derived from the <see cref="SignatureKey"/>.
       /// </summary>
       public Signer()
        {
            _roundCounts = SignatureKey.RoundCount;
            _keyLength = SignatureKey.KeyLength;
            _blockSize = SignatureKey.BlockSize;
            _deriveBytes = new Rfc2898DeriveBytes(SignatureKey.Password, SignatureKey.Salt, _roundCounts);
            _hashProvider = MD5.Create();
            _aesProvider = new AesManaged();
            _aesProvider.KeySize = _keyLength;
            _aesProvider.BlockSize = _blockSize;
            _aesProvider.Key = _deriveBytes.GetBytes(_keyLength / 8);
            _aesProvider.IV = _deriveBytes.GetBytes(_blockSize / 8);
        }

       ~Signer()
        {
            Dispose(false);
        }
        
        private byte[] EncryptHashSum(byte[] hashSum)
        {
            ICryptoTransform enryptor = _aesProvider.CreateEncryptor();

            // Call TransformFinalBlock to encrypt the entire hashSum
            return enryptor.TransformFinalBlock(hashSum, 0,
                                                hashSum.Length);

        }

        /// <summary>
        /// compare two signatures.
        /// </summary>
        /// <param name="sign1"></param>
        /// <param name="sign2"></param>
        /// <returns>true if equal.</returns>
        private bool AreSignEqual(byte[] sign1, byte[] sign2)
        {
            bool equal = false;
            if (sign1.Length == sign2.Length)
            {
                // equal by default.
                equal = true;
                for (int i = 0; i < sign1.Length; i++)
                {
                    if (sign1[i] != sign2[i])
                    {
                        equal = false;
                        break;
                    }
                }
            }
            return equal;
        }

        #region ISigner Members

        /// <summary>
        /// compute signature from inputBuffer.
        /// </summary>
        /// <param name="inputBuffer">input buffer.</param>
        /// <param name="offset">offset.</param>
        /// <param name="count">length to read.</param>
        /// <returns>sign.</returns>
        public Byte[] ComputeSign(Byte[] inputBuffer, int offset, int count)
        {
            Byte[] sign = _hashProvider.ComputeHash(inputBuffer, offset, count);
            return this.EncryptHashSum(sign);
        }

        /// <summary>
        /// compute signature from inputBuffer.
        /// </summary>
        /// <param name="inputBuffer">input buffer.</param>
        /// <returns>sign.</returns>
        public Byte[] ComputeSign(Byte[] inputBuffer)
        {
            return ComputeSign(inputBuffer, 0, inputBuffer.Length);
        }

        /// <summary>
        /// compute signature from inputBuffer.
        /// </summary>
        /// <param name="inputBuffer">input stream.</param>
        /// <returns>sign.</returns>
        public Byte[] ComputeSign(Stream inputBuffer)
        {
            Byte[] sign = _hashProvider.ComputeHash(inputBuffer);
            return this.EncryptHashSum(sign);
        }

        /// <summary>
        /// checks signature.
        /// </summary>
        /// <param name="inputBuffer">inputBuffer.</param>
        /// <param name="offset">offset.</param>
        /// <param name="count">length to check.</param>
        /// <param name="sign">signature.</param>
        /// <returns>true if match, false otherwise.</returns>
        public bool CheckSign(Byte[] inputBuffer, int offset, int count
                              , Byte[] sign)
        {
            Byte[] ourSign = this.ComputeSign(inputBuffer, offset , count);
            return this.AreSignEqual(ourSign, sign);
        }

        /// <summary>
        /// checks signature.
        /// </summary>
        /// <param name="inputBuffer">input buffer.</param>
        /// <param name="sign">signature.</param>
        /// <returns>true if match, false otherwise.</returns>
        public bool CheckSign(Byte[] inputBuffer, Byte[] sign)
        {
            return CheckSign(inputBuffer, 0, inputBuffer.Length, sign);
        }

        /// <summary>
        /// checks signature.
        /// </summary>
        /// <param name="inputBuffer">input stream.</param>
        /// <param name="sign">signature.</param>
        /// <returns>true if match, false otherwise.</returns>
        public bool CheckSign(FileStream inputBuffer, Byte[] sign)
        {
            Byte[] ourSign = this.ComputeSign(inputBuffer);
            return this.AreSignEqual(ourSign, sign);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", Justification="This parameter holds the next unprocessed position in the memory stream.")]
        public string ExtractSignature(MemoryStream memStream, out int xmlStreamBytePos)
        {
                // works embedded in the memStream.
                string sign = string.Empty;
                
                // get byte[] from memStream.
                byte[] buffer = memStream.GetBuffer();

                int streamLength = (int)memStream.Length;
                xmlStreamBytePos = streamLength - 2;
                string currentString;

                while (xmlStreamBytePos >= 0)
                {
                    if (streamLength - xmlStreamBytePos > 120)
                    {
                        // Optimistic at 60 - but worst-case are clrf x 26 - this outer loop is not required, but improves performance...
                        break;
                    }
                    currentString = System.Text.Encoding.UTF8.GetString(buffer, xmlStreamBytePos, streamLength - xmlStreamBytePos);
                    if (CommentRegEx.IsMatch(currentString))
                    {
                        sign = CommentRegEx.Replace(currentString, GetCommentReplacePattern());
                        break;
                    }
                    if (CDataRegEx.IsMatch(currentString))
                    {
                        // CData section and the substring was processed atomically - break out with no result...
                        break;
                    }
                    xmlStreamBytePos--;
                }

                return sign;
        }

        #endregion

        #region IDisposable Members

        static private Regex CommentRegEx
        {
            get
            {
                if (_CommentRegEx == null)
                {
                    string pattern = "^(.*)(<!--\\s*signature:)([A-Za-z0-9+/]+={0,2})(\\s*-->)(\\s*)$";
                    _CommentRegEx = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                }
                return _CommentRegEx;
            }
        }

        static private string GetCommentReplacePattern()
        {
            return "$3";
        }
        
        static private Regex CDataRegEx
        {
            get
            {
                if (_CDataRegEx == null)
                {
                    string pattern = "(<!\\s*\\[CDATA.*\\]\\s*>)";
                    _CDataRegEx = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                }
                return _CDataRegEx;
            }
        }
      
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    _aesProvider.Clear();
                    _hashProvider.Clear();
                }
            }
            _isDisposed = true;
        }

        #endregion
    }
}
