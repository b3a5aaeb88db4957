namespace Licensing
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml;
    using Interop;
    using IntelliLock.Licensing;

    /// <summary>
    /// The IntelliLock runtime: reads the licence where <see cref="IntelliLock.Licensing.License"/> looks for it
    /// (file beside the assembly, common application data, registry), checks its signature with the public key
    /// that the protection step puts into the string table, keeps its status in
    /// <see cref="EvaluationMonitor.GetCurrentLicense"/>, and grants a component licence only when that status
    /// is <see cref="LicenseStatus.Licensed"/>.
    /// </summary>
    /// <remarks>
    /// A licence is an XML document <c>&lt;License&gt;…&lt;Signature&gt;BASE64&lt;/Signature&gt;&lt;/License&gt;</c>,
    /// signed (RSA, SHA-1) over the document without its Signature element. Optional data travel Base64-encoded
    /// in a <c>Data</c> element.
    /// </remarks>
    public class DesignTimeLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// The name of the licence file.
        /// </summary>
        internal const string LicenseFileName = "Welrevia.license";

        /// <summary>
        /// The registry key below the registry root.
        /// </summary>
        internal const string RegistrySubKey = "Welrevia";

        /// <summary>
        /// The offset of the public key (RSA key XML) in the string table.
        /// </summary>
        private const int PublicKeyOffset = 10400;

        /// <summary>
        /// The offset of the storage key in the string table.
        /// </summary>
        private const int StorageKeyOffset = 10420;

        /// <summary>
        /// The lock of all licence operations.
        /// </summary>
        internal static readonly object SyncRoot = new object();

        /// <summary>
        /// The bytes of the licence loaded last.
        /// </summary>
        internal static byte[] LicenseBytes = new byte[0];

        /// <summary>
        /// The key and salt that protect the stored licence record.
        /// </summary>
        internal static string StorageKey = string.Empty;

        internal static string StorageSalt = "Welrevia.IntelliLock";

        private static bool initialized;

        /// <summary>
        /// Grants a licence for the component when the program's licence has status <see cref="LicenseStatus.Licensed"/>.
        /// </summary>
        /// <returns>The licence, or null when there is none and <paramref name="allowExceptions"/> is false.</returns>
        /// <exception cref="LicenseException">There is no valid licence and <paramref name="allowExceptions"/> is true.</exception>
        public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            LicenseStatus status;
            lock (SyncRoot)
            {
                if (EvaluationMonitor.GetCurrentLicense().GetStatus() == LicenseStatus.NotChecked)
                {
                    this.ValidateLicense(context, type, instance, allowExceptions, false, false, false, string.Empty, string.Empty, null, false, false, false);
                }

                status = EvaluationMonitor.GetCurrentLicense().GetStatus();
            }

            if (status == LicenseStatus.Licensed)
            {
                return new GrantedLicense(type);
            }

            if (allowExceptions)
            {
                throw new LicenseException(type, instance, "Welrevia is not licensed (licence status: " + status + "). A valid IntelliLock licence is needed to run " + type.FullName + ".");
            }

            return null;
        }

        /// <summary>
        /// Runs one licence operation.
        /// </summary>
        /// <param name="context">The licence context, or null.</param>
        /// <param name="type">The type asking.</param>
        /// <param name="instance">The instance asking, or null.</param>
        /// <param name="allowExceptions">Unused: the operations report through their result.</param>
        /// <param name="loadLicense">Load the licence from <paramref name="licenseFile"/> or <paramref name="data"/>.</param>
        /// <param name="deactivate">Deactivate the licence; the result goes to <see cref="License_DeActivator.DeactivationResult"/>.</param>
        /// <param name="reactivate">Reactivate with the deactivated licence <paramref name="deactivationData"/>.</param>
        /// <param name="deactivationData">The deactivated licence, or the licence to deactivate.</param>
        /// <param name="licenseFile">The path of a licence file to load.</param>
        /// <param name="data">Licence bytes to load, or signed data to verify or decrypt.</param>
        /// <param name="persist">Unused.</param>
        /// <param name="verifySignature">Only verify the signature of <paramref name="data"/>.</param>
        /// <param name="decrypt">Verify <paramref name="data"/> and put its content into <see cref="DataSignHelper.DecryptedData"/>.</param>
        /// <returns>The current licence when the operation succeeded, otherwise null.</returns>
        internal object ValidateLicense(LicenseContext context, Type type, object instance, bool allowExceptions, bool loadLicense, bool deactivate, bool reactivate, string deactivationData, string licenseFile, byte[] data, bool persist, bool verifySignature, bool decrypt)
        {
            EnsureInitialized();
            IntelliLock.Licensing.License current = EvaluationMonitor.GetCurrentLicense();

            if (verifySignature || decrypt)
            {
                XmlDocument signed = ReadSigned(data == null ? string.Empty : Encoding.UTF8.GetString(data));
                if (signed == null)
                {
                    return null;
                }

                if (decrypt)
                {
                    XmlNode payload = signed.DocumentElement.SelectSingleNode("Data");
                    DataSignHelper.DecryptedData = payload == null ? new byte[0] : Convert.FromBase64String(payload.InnerText);
                }

                return current;
            }

            if (deactivate)
            {
                License_DeActivator.DeactivationResult = current.GetStatus() == LicenseStatus.Licensed ? Encoding.UTF8.GetString(LicenseBytes) : string.Empty;
                return current;
            }

            if (reactivate)
            {
                return ReadSigned(deactivationData) == null ? null : current;
            }

            string text;
            if (loadLicense)
            {
                text = data != null ? Encoding.UTF8.GetString(data) : (File.Exists(licenseFile) ? File.ReadAllText(licenseFile) : string.Empty);
            }
            else
            {
                text = current.ReadStoredLicense();
            }

            LicenseStatus status = string.IsNullOrEmpty(text) ? LicenseStatus.LicenseFileNotFound
                : ReadSigned(text) == null ? LicenseStatus.InvalidSignature : LicenseStatus.Licensed;
            current.SetStatus(status);
            current.SetLastStatus(status);
            current.SetIsValidated(status == LicenseStatus.Licensed);
            current.SetLocation(LicenseLocation.HDD);
            if (status == LicenseStatus.Licensed)
            {
                LicenseBytes = Encoding.UTF8.GetBytes(text);
                if (loadLicense)
                {
                    current.PersistLicense(text);
                }
            }

            return status == LicenseStatus.Licensed ? current : null;
        }

        /// <summary>
        /// Reads the string table once.
        /// </summary>
        internal static void EnsureInitialized()
        {
            if (!initialized)
            {
                StorageKey = ProcessMemory.DecodeStringAt(StorageKeyOffset);
                initialized = true;
            }
        }

        /// <summary>
        /// Tells whether the licence is kept for the whole machine rather than for the user.
        /// </summary>
        internal static bool UseLocalMachine()
        {
            return ProcessMemory.HasMarkerAt(113);
        }

        /// <summary>
        /// Reads a licence file; empty when it does not exist.
        /// </summary>
        internal static string ReadLicenseFile(string folder, string fileName)
        {
            string path = Path.Combine(folder, fileName);
            return File.Exists(path) ? File.ReadAllText(path, Encoding.Unicode) : string.Empty;
        }

        /// <summary>
        /// Writes a licence file.
        /// </summary>
        internal static void WriteLicenseFile(string folder, string fileName, string content)
        {
            File.WriteAllText(Path.Combine(folder, fileName), content, Encoding.Unicode);
        }

        /// <summary>
        /// Reads the bytes of a file.
        /// </summary>
        internal static byte[] ReadFileBytes(string path)
        {
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// Returns the current licence with the hardware details the flags leave out removed.
        /// </summary>
        internal static string GetLicenseFileWithoutHardwareInfo(bool enableIpAddress, bool enableHostname, bool enableHardDriveInfo, bool enableMotherBoardInfo, bool removeServerDetails, bool removeHardwareLockDetails)
        {
            XmlDocument document = ReadSigned(Encoding.UTF8.GetString(LicenseBytes));
            if (document == null)
            {
                return string.Empty;
            }

            string[] names = { "IpAddress", "Hostname", "HardDrive", "MotherBoard", "Server", "HardwareLock" };
            bool[] remove = { !enableIpAddress, !enableHostname, !enableHardDriveInfo, !enableMotherBoardInfo, removeServerDetails, removeHardwareLockDetails };
            for (int i = 0; i < names.Length; i++)
            {
                XmlNode node = document.DocumentElement.SelectSingleNode(names[i]);
                if (remove[i] && node != null)
                {
                    document.DocumentElement.RemoveChild(node);
                }
            }

            return document.OuterXml;
        }

        /// <summary>
        /// Shows a message of the licence runtime.
        /// </summary>
        internal static void ShowMessage(string message)
        {
            Console.Error.WriteLine(message);
        }

        /// <summary>
        /// Parses a signed licence document and checks its signature.
        /// </summary>
        /// <returns>The document, or null when it is not a licence or its signature does not verify.</returns>
        private static XmlDocument ReadSigned(string text)
        {
            string publicKey = ProcessMemory.DecodeStringAt(PublicKeyOffset);
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(publicKey))
            {
                return null;
            }

            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(text);
                XmlNode signature = document.DocumentElement.SelectSingleNode("Signature");
                if (document.DocumentElement.Name != "License" || signature == null)
                {
                    return null;
                }

                byte[] signatureBytes = Convert.FromBase64String(signature.InnerText);
                document.DocumentElement.RemoveChild(signature);
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(publicKey);
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(document.DocumentElement.OuterXml), new SHA1CryptoServiceProvider(), signatureBytes) ? document : null;
                }
            }
            catch (XmlException)
            {
                return null;
            }
            catch (FormatException)
            {
                return null;
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        /// <summary>
        /// The names under which the licence is stored.
        /// </summary>
        internal static class StorageNames
        {
            internal static readonly string DefaultProductName = "Welrevia";

            internal static readonly string RegistryRoot = @"Software\";

            internal static readonly string CommonDataFolder = Path.DirectorySeparatorChar + "Welrevia" + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// A stored licence with its revision, protected with the storage key (AES).
        /// </summary>
        internal class LicenseRecord
        {
            internal LicenseRecord()
            {
                this.LicenseText = string.Empty;
            }

            /// <summary>
            /// Gets or sets the revision; the newest stored record wins.
            /// </summary>
            internal int Revision { get; set; }

            /// <summary>
            /// Gets or sets the licence text.
            /// </summary>
            internal string LicenseText { get; set; }

            /// <summary>
            /// Reads a stored record; an unreadable record leaves this one empty.
            /// </summary>
            internal void Load(string stored, string key, string salt)
            {
                if (string.IsNullOrEmpty(stored))
                {
                    return;
                }

                using (Aes aes = CreateAes(key, salt))
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] cipher = Convert.FromBase64String(stored);
                    string[] parts = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length)).Split(new[] { '\n' }, 2);
                    this.Revision = int.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture);
                    this.LicenseText = parts[1];
                }
            }

            /// <summary>
            /// Writes the record with the next revision.
            /// </summary>
            internal string Serialize(string key, string salt)
            {
                this.Revision++;
                using (Aes aes = CreateAes(key, salt))
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] plain = Encoding.UTF8.GetBytes(this.Revision.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\n" + this.LicenseText);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
                }
            }

            private static Aes CreateAes(string key, string salt)
            {
                Aes aes = Aes.Create();
                using (SHA256 sha = SHA256.Create())
                {
                    aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key + salt));
                }

                using (MD5 md5 = MD5.Create())
                {
                    aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(salt));
                }

                return aes;
            }
        }

        /// <summary>
        /// The licence granted to a component.
        /// </summary>
        private sealed class GrantedLicense : System.ComponentModel.License
        {
            private readonly string licenseKey;

            public GrantedLicense(Type type)
            {
                this.licenseKey = type.FullName;
            }

            public override string LicenseKey
            {
                get { return this.licenseKey; }
            }

            public override void Dispose()
            {
            }
        }
    }
}
