using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

using Welrevia.Utility.Exceptions;

namespace Welrevia.Utility
{
    public sealed class Print
    {
        private static bool testMode = false;

        /// <summary>
        /// Private constructor means no instances; all members are static.
        /// </summary>
        private Print()
        {
        }


        /// <summary>
        /// Get or Sets the TestMode to make sure no file will be print out during testing
        /// </summary>
        public static bool IsTestMode
        {
            get
            {
                return testMode;
            }

            set
            {
                testMode = value;
            }
        }


        /// <summary>
        /// Prints out a document specified by its file name.
        /// </summary>
        /// <param name="fileName">The file name of the file to be printed.</param>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands",
            Justification = "Not a security risk here.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "TRNM this is correct")]
        public static void PrintDocument(string fileName)
        {
            // In test mode the method returns at once without checking the file, so a missing file
            // never throws here.
            if (!IsTestMode) // Let's make sure we don't acctully print out anything during unit testing
            {
                if (!File.Exists(fileName))
                {
                    throw new WelreviaFileNotFoundException();
                }

                // The Win32Exception handler must stay ahead of the general one, or those failures
                // would surface as print errors.
                try
                {
                    System.Diagnostics.Process pd = new System.Diagnostics.Process();
                    pd.StartInfo.FileName = fileName; 
                    // The "Print" verb hands the file to whichever application is registered to
                    // print its type.
                    pd.StartInfo.Verb = "Print";
                    pd.StartInfo.CreateNoWindow = true;
                    pd.Start();
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    // Only the message is kept; the original exception is not attached.
                    throw new WelreviaApplicationNotFoundException(ex.Message);
                }
                catch (Exception ex)
                {
                    throw new WelreviaPrintException(ex.Message, ex);
                }
            }
        }
    }
}
