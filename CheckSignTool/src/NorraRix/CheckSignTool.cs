namespace NorraRix
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Collections.Generic;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using Welrevia.CommonServices.Persistence;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Utils;

    /// <summary>
    /// The Check Sign Tool application is expected to be the first instance of a Welrevia domain
    /// class that is executed within the context of a .NET application.
    /// It is responsible for executing the call to the signer dll.
    /// </summary>
    [LicenseProvider(typeof(Licensing.DesignTimeLicenseProvider))]
    public class CheckSignTool : IDisposable
    {
        /// <summary>
        /// The signature begin tag.
        /// </summary>
        private const string SignatureBeginTag = @"<!--";

        /// <summary>
        /// The manifest begin tag.
        /// </summary>
        private const string ManifestBeginTag = @"<";

        /// <summary>
        /// The manifest end tag.
        /// </summary>
        private const string ManifestEndTag = @">";

        /// <summary>
        /// The signature end tag.
        /// </summary>
        private const string SignatureEndTag = @"-->";

        /// <summary>
        /// The manifest end element begin tag.
        /// </summary>
        private const string ManifestEndElementBeginTag = @"</";

        /// <summary>
        /// The manifest end element closing tag.
        /// </summary>
        private const string ManifestEndElementClosingTag = @">";

        /// <summary>
        /// The manifest empty element end tag.
        /// </summary>
        private const string ManifestEmptyElementEndTag = @"<";

        /// <summary>
        /// The signature empty element closing tag.
        /// </summary>
        private const string SignatureEmptyElementClosingTag = @"/>";

        /// <summary>
        /// Text File Extension without Dot.
        /// </summary>
        private const string TextFileExtension = "txt";

        /// <summary>
        /// The maximum number of trailing bytes searched for a signature.
        /// </summary>
        private const int ExpectedSignatureMaxLen = 120;

        /// <summary>
        /// The signer.
        /// </summary>
        private ISigner signer;

        /// <summary>
        /// The memory stream holding the content of the file being checked.
        /// </summary>
        private MemoryStream MemStreamClone;

        /// <summary>
        /// The replacement expression that extracts the signature from the end part.
        /// </summary>
        private static string ReplaceExpression;

        /// <summary>
        /// The regular expression matching an end part with a signature.
        /// </summary>
        private static Regex EndPartSignatureRegex;

        /// <summary>
        /// The regular expression matching an end part with the end of the manifest.
        /// </summary>
        private static Regex EndPartManifestRegex;

        /// <summary>
        /// A flag to determine whether the dispose method has already been called.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// The file extensions whose signature is kept in a separate text file.
        /// </summary>
        private string[] fileExtensionList;

        /// <summary>
        /// The signed file extensions.
        /// </summary>
        private string[] signedFileExtensions;

        /// <summary>
        /// The files with a valid signature.
        /// </summary>
        private List<string> filesVerified;

        /// <summary>
        /// The files with an invalid signature.
        /// </summary>
        private List<string> filesWithInvalidSignature;

        /// <summary>
        /// The files that could not be read.
        /// </summary>
        private List<string> filesFailtyEncoded;

        /// <summary>
        /// The file extensions to check, including the dot.
        /// </summary>
        private List<string> fileExtensionListWithDot;

        /// <summary>
        /// Gets or sets the signer.
        /// </summary>
        private ISigner Signer
        {
            get { return this.signer; }
            set { this.signer = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckSignTool"/> class: the signer, the memory stream, the
        /// result lists, the file extensions (the entities' extensions are checked; the extensions kept apart,
        /// ".dll" first, have their signature in a text file beside them) and the regular expressions that find
        /// the signature comment the signer writes.
        /// </summary>
        public CheckSignTool()
        {
            this.Signer = new Signer();
            this.MemStreamClone = new MemoryStream();
            this.filesVerified = new List<string>();
            this.filesWithInvalidSignature = new List<string>();
            this.filesFailtyEncoded = new List<string>();
            this.fileExtensionList = new[] { ".dll", ".exe" };
            this.signedFileExtensions = new EntityTypeHelper().GetFileExtensions().ToArray();
            this.fileExtensionListWithDot = this.signedFileExtensions.Concat(this.fileExtensionList).ToList();

            ReplaceExpression = "$3";
            EndPartSignatureRegex = new Regex(
                "^(.*)(" + SignatureBeginTag + "\\s*signature:)([A-Za-z0-9+/]+={0,2})(\\s*" + SignatureEndTag + ")(\\s*)$",
                RegexOptions.IgnoreCase);
            EndPartManifestRegex = new Regex(
                "^(" + ManifestEndElementBeginTag + "[^" + ManifestEndTag + "]*" + ManifestEndElementClosingTag + "|" + SignatureEmptyElementClosingTag + ")\\s*$");
        }

        #region Private Methods

        /// <summary>
        /// Extracts the signature.
        /// </summary>
        /// <param name="memStream">The memory stream.</param>
        /// <param name="xmlStreamBytePos">The position next to the document (out parameter).</param>
        /// <returns>The signature.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", Justification = "This parameter holds the next unprocessed position in the memory stream.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "Since we do not require detailed information regarding exception we just throw ApplicationException.")]
        protected string ExtractSignature(MemoryStream memStream, out int xmlStreamBytePos)
        {
            string signature;
            byte[] byteString = null;
            int maxEnd;
            string endPart = null;

            signature = string.Empty;
            byteString = memStream.GetBuffer();

            maxEnd = (int)memStream.Length;
            xmlStreamBytePos = maxEnd - 2;
            while (xmlStreamBytePos >= 0)
            {
                if (maxEnd - xmlStreamBytePos > ExpectedSignatureMaxLen)
                {
                    break;
                }

                endPart = Encoding.UTF8.GetString(byteString, xmlStreamBytePos, maxEnd - xmlStreamBytePos);
                if (EndPartSignatureRegex.IsMatch(endPart))
                {
                    signature = EndPartSignatureRegex.Replace(endPart, ReplaceExpression);
                    break;
                }
                else if (EndPartManifestRegex.IsMatch(endPart))
                {
                    throw new ApplicationException(@"No signature was found");
                }

                xmlStreamBytePos = xmlStreamBytePos - 1;
            }

            return signature;
        }

        /// <summary>
        /// Checks the signature.
        /// </summary>
        /// <param name="fullName">The file name.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We need to catch all exceptions while reading file.")]
        private void CheckSignature(string fullName)
        {
            string signature = string.Empty;

            if (!this.fileExtensionList.Contains(Path.GetExtension(fullName)))
            {
                try
                {
                    using (FileStream fileStream = new FileStream(fullName, FileMode.Open, FileAccess.Read))
                    using (XmlTextReader xmlReader = new XmlTextReader(fileStream))
                    {
                        xmlReader.XmlResolver = null;
                        while (xmlReader.Read())
                        {
                        }
                    }
                }
                catch (SystemException)
                {
                    this.filesFailtyEncoded.Add(fullName);
                    return;
                }
            }

            try
            {
                try
                {
                    using (FileStream fileStream = new FileStream(fullName, FileMode.Open, FileAccess.Read))
                    {
                        this.MemStreamClone.Seek(0, SeekOrigin.Begin);

                        /* Converting base64 string before checking the signature can fail 
                         * for some files having the length property in the end as an incorrect value 
                         * due to that if still have some unused bytes, we should set the length of 
                         * the memory stream for signature checking and the byte array to block cipher */
                        this.MemStreamClone.SetLength(fileStream.Length);
                        fileStream.Read(this.MemStreamClone.GetBuffer(), 0, (int)fileStream.Length);
                    }
                }
                catch (SystemException)
                {
                    this.filesWithInvalidSignature.Add(fullName);
                    return;
                }

                if (!this.fileExtensionList.Contains(Path.GetExtension(fullName)))
                {
                    byte[] byteString = this.MemStreamClone.GetBuffer();
                    int xmlStreamBytePos = 0;
                    try
                    {
                        signature = this.ExtractSignature(this.MemStreamClone, out xmlStreamBytePos);
                    }
                    catch (ApplicationException)
                    {
                        this.filesWithInvalidSignature.Add(fullName);
                        return;
                    }
                    catch (SystemException)
                    {
                        this.filesWithInvalidSignature.Add(fullName);
                        return;
                    }

                    try
                    {
                        byte[] signValue = Convert.FromBase64String(signature);
                        if (!this.Signer.CheckSign(byteString, 0, xmlStreamBytePos, signValue))
                        {
                            this.filesWithInvalidSignature.Add(fullName);
                            return;
                        }

                        this.filesVerified.Add(fullName);
                    }
                    catch (SystemException)
                    {
                        this.filesWithInvalidSignature.Add(fullName);
                        return;
                    }
                }
                else
                {
                    string sigFile = fullName + "." + TextFileExtension;

                    try
                    {
                        using (TextReader reader = new StreamReader(sigFile))
                        {
                            signature = reader.ReadLine();
                            reader.Close();
                        }
                    }
                    catch (SystemException)
                    {
                        this.filesWithInvalidSignature.Add(fullName);
                        return;
                    }

                    try
                    {
                        byte[] signValue = Convert.FromBase64String(signature);
                        if (!this.Signer.CheckSign(this.MemStreamClone.GetBuffer(), 0, (int)this.MemStreamClone.Length, signValue))
                        {
                            this.filesWithInvalidSignature.Add(fullName);
                            return;
                        }

                        this.filesVerified.Add(fullName);
                    }
                    catch (SystemException)
                    {
                        this.filesWithInvalidSignature.Add(fullName);
                        return;
                    }
                }
            }
            catch (SystemException)
            {
                this.filesWithInvalidSignature.Add(fullName);
                return;
            }
            finally
            {
                this.MemStreamClone.SetLength(0);
            }
        }

        /// <summary>
        /// Checks the files in directory.
        /// </summary>
        /// <param name="pathToCheck">The path to check.</param>
        private void CheckFilesInDirectory(string pathToCheck)
        {
            DirectoryInfo directoryCheck = new DirectoryInfo(pathToCheck);

            FileInfo[] fileinfoList = directoryCheck.GetFiles();

            IEnumerable<FileInfo> dllFilesRestricted = from file in fileinfoList
                where file.Name.EndsWith(this.fileExtensionList[0], StringComparison.CurrentCulture)
                                                       select file;

            foreach (FileInfo file in dllFilesRestricted)
            {
                this.CheckSignature(file.FullName);
            }

            IEnumerable<FileInfo> allOtherSigFiles = from file in fileinfoList
                                                     where this.fileExtensionListWithDot.Contains(Path.GetExtension(file.FullName))
                                                     where !file.Name.EndsWith(this.fileExtensionList[0], StringComparison.CurrentCulture)
                                                     select file;

            foreach (FileInfo file in allOtherSigFiles)
            {
                if (file.Name != @"CheckSignTool.jar")
                {
                    this.CheckSignature(file.FullName);
                }
            }

            foreach (DirectoryInfo directoryInfo in directoryCheck.GetDirectories())
            {
                string directoryPath = directoryInfo.FullName;
                if (directoryPath.Substring(directoryPath.Length - 4) != @".svn")
                {
                    Console.WriteLine("Processing '{0}'", directoryPath);
                    this.CheckFilesInDirectory(directoryPath);
                }
            }
        }

        /// <summary>
        /// Generates the output.
        /// </summary>
        private void GenerateOutput()
        {
            if (this.filesVerified.Count > 0)
            {
                Console.WriteLine();
                Console.WriteLine("Files with valid signature:");
                Console.WriteLine();
                foreach (var file in this.filesVerified)
                {
                    Console.WriteLine(file);
                }

                Console.WriteLine();
                Console.WriteLine();
            }

            if (this.filesWithInvalidSignature.Count > 0)
            {
                Console.WriteLine();
                Console.WriteLine("Files with invalid signature:");
                Console.WriteLine();
                foreach (var file in this.filesWithInvalidSignature)
                {
                    Console.WriteLine(file);
                }

                Console.WriteLine();
                Console.WriteLine();
            }

            if (this.filesFailtyEncoded.Count > 0)
            {
                Console.WriteLine();
                Console.WriteLine("Files failing otherwise:");
                Console.WriteLine();
                foreach (var file in this.filesFailtyEncoded)
                {
                    Console.WriteLine(file);
                }

                Console.WriteLine();
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Checks whether all files have been validated successfully.
        /// </summary>
        /// <returns>True if all files are valid.</returns>
        private bool allFilesValid()
        {
            var retVal = false;
            if (this.filesFailtyEncoded.Count == 0)
            {
                if (this.filesWithInvalidSignature.Count == 0)
                {
                    retVal = true;
                }
            }

            return retVal;
        }
        #endregion Private Methods

        #region Dispose
        /// <summary>
        /// Releases the resources of this instance.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Wrapper over no-disposable entity")]
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources of this instance.
        /// </summary>
        /// <param name="disposing">A value indicating whether the object instance is actually disposing.</param>
        /// <remarks>The method can be omitted as long as there are no members that hold unmanaged resources. 
        /// Regardless of <paramref name="disposing"/> do not call any public method from within this method.
        /// Release only unmanaged objects when disposing, for example file streams,
        /// database connections, native handles.</remarks>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (this.MemStreamClone != null)
                {
                    this.MemStreamClone.Dispose();
                }
            }

            this.disposed = true;
        }
        #endregion Dispose

        /// <summary>
        /// The application's entry point.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <returns>Service code:
        /// 0 Successful signing and checking
        /// 1 Error during check</returns>
        private static int Main(string[] args)
        {
            LicenseManager.Validate(typeof(CheckSignTool));
            if (args.Length >= 1)
            {
                string file = args[0];
                CheckSignTool tool = new CheckSignTool();

                if (File.Exists(file))
                {
                    tool.CheckSignature(file);
                    tool.GenerateOutput();
                    if (tool.allFilesValid())
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }

                if (Directory.Exists(file))
                {
                    tool.CheckFilesInDirectory(file);
                    tool.GenerateOutput();
                    if (tool.allFilesValid())
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }

                Console.WriteLine("Error: This is neither a file nor a directory");
                Console.WriteLine("Parameter: [filename]");

                return 1;
            }

            Console.WriteLine("Error: The required parameter is missing");
            Console.WriteLine("Parameter: [filename]");

            return 1;
        }
    }
}
