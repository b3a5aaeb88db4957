namespace Welrevia.ProcessUI.Resources {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LogMessages {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LogMessages() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Welrevia.ProcessUI.Resources.LogMessages", typeof(LogMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string ProcessEnvironment_LogProcessAborted {
            get {
                return ResourceManager.GetString("ProcessEnvironment_LogProcessAborted", resourceCulture);
            }
        }
        
        public static string ProcessEnvironment_SampleInfo_IVD_Reset {
            get {
                return ResourceManager.GetString("ProcessEnvironment_SampleInfo_IVD_Reset", resourceCulture);
            }
        }
        
        public static string ProcessProfileWizard_IVD_AlignmentMarkerCheckConfirmation {
            get {
                return ResourceManager.GetString("ProcessProfileWizard_IVD_AlignmentMarkerCheckConfirmation", resourceCulture);
            }
        }
        
        public static string ProcessProfileWizard_IVD_SampleRowCheckConfirmation {
            get {
                return ResourceManager.GetString("ProcessProfileWizard_IVD_SampleRowCheckConfirmation", resourceCulture);
            }
        }
        
        public static string ProcessProfileWizard_IVD_SizeMarkerCheckConfirmation {
            get {
                return ResourceManager.GetString("ProcessProfileWizard_IVD_SizeMarkerCheckConfirmation", resourceCulture);
            }
        }
        
        public static string ProcessProfileWizard_IVD_SkippedAlignmentMarkerCheckConfirmation {
            get {
                return ResourceManager.GetString("ProcessProfileWizard_IVD_SkippedAlignmentMarkerCheckConfirmation", resourceCulture);
            }
        }
        
        public static string ProcessProfileWizard_IVD_SkippedSampleRowCheckConfirmation {
            get {
                return ResourceManager.GetString("ProcessProfileWizard_IVD_SkippedSampleRowCheckConfirmation", resourceCulture);
            }
        }
        
        public static string ProcessProfileWizard_IVD_SkippedSizeMarkerCheckConfirmation {
            get {
                return ResourceManager.GetString("ProcessProfileWizard_IVD_SkippedSizeMarkerCheckConfirmation", resourceCulture);
            }
        }
        
        public static string ProcessProfileWizardViewModel_IVD_ChangeInstrumentId_LogFailedServiceCall {
            get {
                return ResourceManager.GetString("ProcessProfileWizardViewModel_IVD_ChangeInstrumentId_LogFailedServiceCall", resourceCulture);
            }
        }
        
        public static string ProcessProfileWizardViewModel_IVD_ChangeInstrumentId_LogStartServiceCall {
            get {
                return ResourceManager.GetString("ProcessProfileWizardViewModel_IVD_ChangeInstrumentId_LogStartServiceCall", resourceCulture);
            }
        }
        
        public static string ProcessProfileWizardViewModel_IVD_ChangeInstrumentId_LogSuccessfulServiceCall {
            get {
                return ResourceManager.GetString("ProcessProfileWizardViewModel_IVD_ChangeInstrumentId_LogSuccessfulServiceCall", resourceCulture);
            }
        }
        
        public static string StatusInformationViewModel_InconsistentCartridgeData_LogMessage {
            get {
                return ResourceManager.GetString("StatusInformationViewModel_InconsistentCartridgeData_LogMessage", resourceCulture);
            }
        }
    }
}
