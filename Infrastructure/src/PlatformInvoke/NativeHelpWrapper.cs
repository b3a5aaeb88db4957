/*
 * Shows help through HH1InteropNativeMethods calls. Initialize must run first: it resolves the
 * help file, preferring a culture-specific folder, and stores that file with a default topic.
 * ShowHelp, ShowHelpContents and ShowHelpIndex do nothing when no file was found. ShowHelpTopic
 * builds a file-and-topic string with the Labels.helpTopicShortInterSplit separator and falls back
 * to the defaults for empty arguments.
 */
using System;
using System.Globalization;
using System.IO;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Resources;

namespace Welrevia.Infrastructure.PlatformInvoke
{
    public class NativeHelpWrapper : IHelpWrapper
    {
        #region Public Methods
        
        public string DefaultHelpFile
        {
            get { return m_defaultHelpFile; }
            private set { m_defaultHelpFile = value; }
        }

        public string DefaultTopic
        {
            get { return m_defaultTopic; }
            private set { m_defaultTopic = value; }
        }

        public void Initialize( string helpPath, string helpFile, string helpTopic )
        {
            DefaultHelpFile = FindLocalPath( helpPath, helpFile );
            DefaultTopic = helpTopic;
        }

        public void ShowHelp()
        {
            if (null != DefaultHelpFile)
            {
                HH1InteropNativeMethods.HtmlHelp_DisplayTopic( 0, DefaultHelpFile );
            }
        }

        public void ShowHelpTopic( string topicId )
        {
            ShowHelpTopic( topicId, DefaultHelpFile );
        }

        /// <summary>
        /// An empty topicId uses DefaultTopic, and ".htm" is appended unless it is already there in
        /// any letter case, so "Intro" becomes "Intro.htm". Unlike the other display methods, this
        /// one has no null check on the help file.
        /// </summary>
        public void ShowHelpTopic( string topicId, string fileName )
        {
            if (string.IsNullOrEmpty( topicId ))
            {
                topicId = DefaultTopic;
            }

            if (!topicId.EndsWith( ".htm", StringComparison.OrdinalIgnoreCase ))
            {
                topicId += ".htm";
            }

            if (string.IsNullOrEmpty( fileName ))
            {
                fileName = DefaultHelpFile;
            }
            HH1InteropNativeMethods.HtmlHelp_DisplayTopic( 0, (fileName + Labels.helpTopicShortInterSplit + topicId) );
        }
        
        public void ShowHelpContents()
        {
            if (null != DefaultHelpFile)
            {
                HH1InteropNativeMethods.HtmlHelp_DisplayTOC( 0, DefaultHelpFile );
            }
        }
        
        public void ShowHelpIndex( string start )
        {
            if (null != DefaultHelpFile)
            {
                HH1InteropNativeMethods.HtmlHelp_DisplayIndex( 0, DefaultHelpFile, start );
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The language tag is appended directly to basePath, so basePath needs a trailing
        /// separator. For basePath "Help\" under de-DE, the probe order is Help\de-DE\file, then
        /// Help\de\file, then Help\file. Returns null when none of those exist.
        /// </summary>
        private string FindLocalPath( string basePath, string fileName )
        {
            CultureInfo culture = System.Globalization.CultureInfo.CurrentUICulture;
            string localPath = Path.Combine( basePath + culture.IetfLanguageTag, fileName );
            if (File.Exists( localPath ))
            {
                return localPath;
            }
            localPath = Path.Combine( basePath + culture.Parent.IetfLanguageTag, fileName );
            if (File.Exists( localPath ))
            {
                return localPath;
            }
            localPath = Path.Combine( basePath, fileName );
            if (File.Exists( localPath ))
            {
                return localPath;
            }
            return null;
        }
        #endregion

        #region Private Data
        private string m_defaultHelpFile;
        private string m_defaultTopic;
        #endregion

    }
}
