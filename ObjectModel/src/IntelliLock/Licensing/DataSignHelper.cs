/*
 * Wraps two byte-array operations around LicenseRuntime.Validate, each run under the
 * LicenseRuntime.SyncRoot lock. VerifySignature turns Validate's result into a boolean.
 * DecryptData reads its output from the shared _manRes field after Validate returns.
 */
using System;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace IntelliLock.Licensing
{
    internal class DataSignHelper
    {
        /// <summary>
        /// Output buffer filled during DecryptData. It is reset to an empty array before each call,
        /// so if Validate leaves it unset the caller gets an empty array rather than an earlier
        /// result.
        /// </summary>
        internal static byte[] _manRes = new byte[0];

        public static Boolean VerifySignature(byte[] signedDataAsByteArray)
        {
            object objLockCritSect;

            // Taking SyncRoot serialises this Validate call with the other Validate calls in these
            // classes.
            System.Threading.Monitor.Enter(objLockCritSect = LicenseRuntime.SyncRoot);
            try
            {
                LicenseRuntime s = new LicenseRuntime();
                // The arguments match DecryptData's except that the last two booleans are swapped.
                // A non-null result counts as a valid signature.
                if (s.Validate(null, typeof(IntelliLock.Licensing.EvaluationMonitor), null, true, false, false, false,
                             "", "", signedDataAsByteArray, false, true, false) != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(objLockCritSect);
            }

        }

        public static byte[] DecryptData(byte[] encryptedManagedResourceAsByteArray)
        {
            _manRes = new byte[0];

            object objLockCritSect;

            System.Threading.Monitor.Enter(objLockCritSect = LicenseRuntime.SyncRoot);
            try
            {
                LicenseRuntime s = new LicenseRuntime();
                s.Validate(null, typeof(IntelliLock.Licensing.EvaluationMonitor), null, true, false, false, false,
                         "", "", encryptedManagedResourceAsByteArray, false, false, true);
            }
            finally
            {
                System.Threading.Monitor.Exit(objLockCritSect);
            }
            // Returns whatever Validate placed in _manRes during the call above.
            return _manRes;
        }
    }
}
