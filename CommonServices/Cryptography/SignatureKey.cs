namespace Welrevia.CommonServices.Cryptography
{
    /// <summary>
    /// The key material with which the program signs its own files (profiles, results, settings): the AES key
    /// that encrypts each file's MD5 hash is derived from it. It is the project's own and is kept here only.
    /// </summary>
    internal static class SignatureKey
    {
        /// <summary>
        /// The password the key is derived from.
        /// </summary>
        internal const string Password = "Welrevia.CommonServices.Persistence.Signer";

        /// <summary>
        /// The salt of the key derivation (at least 8 bytes).
        /// </summary>
        internal static readonly byte[] Salt = { 0x57, 0x65, 0x6c, 0x72, 0x65, 0x76, 0x69, 0x61, 0x2d, 0x53, 0x69, 0x67, 0x6e };

        /// <summary>
        /// The number of iterations of the key derivation.
        /// </summary>
        internal const int RoundCount = 1000;

        /// <summary>
        /// The AES key length in bits.
        /// </summary>
        internal const int KeyLength = 256;

        /// <summary>
        /// The AES block size in bits.
        /// </summary>
        internal const int BlockSize = 128;
    }
}
