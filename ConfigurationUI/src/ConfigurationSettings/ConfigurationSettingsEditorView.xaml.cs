using Welrevia.Infrastructure.BaseClasses;
using System.ComponentModel;
using System.Windows;
using Welrevia.ObjectModel.Models.SystemSettings;
using Welrevia.Controls;
using System.Windows.Controls;

namespace Welrevia.ConfigurationUI.ConfigurationSettings
{       
    /// <summary>
    /// The Configuration Settings Editor View  
    /// </summary>
    [LicenseProvider(typeof(iCFXCAGQcK2p8IyoU6.snd5hxL6SKiL9H8g8w))]
    public partial class ConfigurationSettingsEditorView : WelreviaViewBase, IConfigurationSettingsEditorView        
    {
        /// <summary>
        /// Constructor
        /// </summary>		
        public ConfigurationSettingsEditorView()
        {
            //Validate the license
            LicenseManager.Validate(typeof(ConfigurationSettingsEditorView));
            //InitializeComponent
            InitializeComponent();
        }

        /// <summary>
        /// This method is used to hide the ApplicationData root folder used in platform only. 
        /// It is required for full control over data tree & editing
        /// </summary>
        /// <param name="dg">The directory data grid</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1302:DoNotHardcodeLocaleSpecificStrings", Justification = "Root Data path is known as Application Data.")]
        private void HideAppDataRow(WelreviaDataGrid dg)
        {
            if (dg != null)
            {
                foreach (DirectoryTableEntry Folder in dg.Items)
                {
                    if (Folder.DirectoryType == Settings.RootData)
                    {
                        DataGridRow Row = (DataGridRow)dg.ItemContainerGenerator.ContainerFromItem(Folder);
                        if (Row != null)
                        {
                            Row.Height = 0;
                            Row.Visibility = Visibility.Hidden;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On size change of the Data Grid, the ApplicationData root folder is hidden along with its sub folder
        /// </summary>
        private void DgDirectoryGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            WelreviaDataGrid dg = (WelreviaDataGrid)sender;
            this.HideAppDataRow(dg);
        }

    }
}
