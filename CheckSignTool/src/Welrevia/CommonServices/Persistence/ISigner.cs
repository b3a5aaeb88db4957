namespace Welrevia.CommonServices.Persistence
{
    using System.Diagnostics.CodeAnalysis;
    using System.IO;

    /// <summary>
    /// Interface ISigner
    /// </summary>
    public interface ISigner
    {
        /// <summary>
        /// Computes the sign.
        /// </summary>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        /// <returns>Byte array.</returns>
        byte[] ComputeSign(byte[] inputBuffer, int offset, int count);

        /// <summary>
        /// Computes the sign.
        /// </summary>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <returns>Byte array.</returns>
        byte[] ComputeSign(byte[] inputBuffer);

        /// <summary>
        /// Computes the sign.
        /// </summary>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <returns>Byte array.</returns>
        byte[] ComputeSign(Stream inputBuffer);

        /// <summary>
        /// Checks the sign.
        /// </summary>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <param name="sign">The sign.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        /// <returns>Value of bool.</returns>
        bool CheckSign(byte[] inputBuffer, int offset, int count, byte[] sign);

        /// <summary>
        /// Checks the sign.
        /// </summary>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <param name="sign">The sign.</param>
        /// <returns>Value of bool.</returns>
        bool CheckSign(byte[] inputBuffer, byte[] sign);

        /// <summary>
        /// Checks the sign.
        /// </summary>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <param name="sign">The sign.</param>
        /// <returns>Value of bool.</returns>
        bool CheckSign(FileStream inputBuffer, byte[] sign);

        /// <summary>
        /// Extracts the signature.
        /// </summary>
        /// <param name="memStream">The mem stream.</param>
        /// <param name="xmlStreamBytePos">The output xmlStreamByte position.</param>
        /// <returns>Return string.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", Justification = "Interface must not changed now.")]
        string ExtractSignature(MemoryStream memStream, out int xmlStreamBytePos);
    }
}
