namespace Welrevia.ProcessUI.Resources
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Messages
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
            LicenseManager.Validate(typeof(Messages));
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("Welrevia.ProcessUI.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed saving order..
        /// </summary>
        public static string DetectorTest_FailedSave {
            get {
                return ResourceManager.GetString("DetectorTest_FailedSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No alignment markers available..
        /// </summary>
        public static string MethodTable_EmptyTable {
            get {
                return ResourceManager.GetString("MethodTable_EmptyTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detector test for run {0} data directory &lt;{1}&gt;.
        /// </summary>
        public static string OrderView_DetectorTest_Title_lbl {
            get {
                return ResourceManager.GetString("OrderView_DetectorTest_Title_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while checking the PlateId..
        /// </summary>
        public static string OrderView_ErrorCheckingPlateId {
            get {
                return ResourceManager.GetString("OrderView_ErrorCheckingPlateId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not check if marker tables were modified..
        /// </summary>
        public static string OrderView_ErrorCheckMarkerModification {
            get {
                return ResourceManager.GetString("OrderView_ErrorCheckMarkerModification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get alignment markers..
        /// </summary>
        public static string OrderView_ErrorGetAlignmentMarkers {
            get {
                return ResourceManager.GetString("OrderView_ErrorGetAlignmentMarkers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marker could not be found in the database..
        /// </summary>
        public static string OrderView_ErrorGetMarker {
            get {
                return ResourceManager.GetString("OrderView_ErrorGetMarker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get reference marker tables.
        ///Run was not started..
        /// </summary>
        public static string OrderView_ErrorGetReferenceMarkerTables {
            get {
                return ResourceManager.GetString("OrderView_ErrorGetReferenceMarkerTables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get size markers..
        /// </summary>
        public static string OrderView_ErrorGetSizeMarkers {
            get {
                return ResourceManager.GetString("OrderView_ErrorGetSizeMarkers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error retrieving cartridge information..
        /// </summary>
        public static string OrderView_ErrorRetrievingCartridgeInformation {
            get {
                return ResourceManager.GetString("OrderView_ErrorRetrievingCartridgeInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error retrieving instrument status..
        /// </summary>
        public static string OrderView_ErrorRetrievingInstrumentStatus {
            get {
                return ResourceManager.GetString("OrderView_ErrorRetrievingInstrumentStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not retrieve last aligment marker..
        /// </summary>
        public static string OrderView_ErrorRetrievingLastAlignmentMarker {
            get {
                return ResourceManager.GetString("OrderView_ErrorRetrievingLastAlignmentMarker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected size marker and alignment marker do not fit.
        ///A valid run protocol was not created..
        /// </summary>
        public static string OrderView_ErrorSelectedSizeAndAlignmentMarkerDoNotFit {
            get {
                return ResourceManager.GetString("OrderView_ErrorSelectedSizeAndAlignmentMarkerDoNotFit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not store last used alignment marker!.
        /// </summary>
        public static string OrderView_ErrorStoringLastAlignmentMarker {
            get {
                return ResourceManager.GetString("OrderView_ErrorStoringLastAlignmentMarker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error during Detector test..
        /// </summary>
        public static string OrderView_ErrorWhileExecutingDetectorTest {
            get {
                return ResourceManager.GetString("OrderView_ErrorWhileExecutingDetectorTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while retrieving plate id generation setting..
        /// </summary>
        public static string OrderView_ErrorWhileRetrievingPlateIdGenerationSettings {
            get {
                return ResourceManager.GetString("OrderView_ErrorWhileRetrievingPlateIdGenerationSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error retrieving serial number from instrument..
        /// </summary>
        public static string OrderView_ErrorWhileRetrievingSerialNumber {
            get {
                return ResourceManager.GetString("OrderView_ErrorWhileRetrievingSerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while retrieving settings for buffer lot ids..
        /// </summary>
        public static string OrderView_ErrorWhileRetrievingSettingsForBufferLotIds {
            get {
                return ResourceManager.GetString("OrderView_ErrorWhileRetrievingSettingsForBufferLotIds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while retrieving settings for marker lot ids..
        /// </summary>
        public static string OrderView_ErrorWhileRetrievingSettingsForMarkerLotIds {
            get {
                return ResourceManager.GetString("OrderView_ErrorWhileRetrievingSettingsForMarkerLotIds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while retrieving settings for sample information..
        /// </summary>
        public static string OrderView_ErrorWhileRetrievingSettingsForSampleInformation {
            get {
                return ResourceManager.GetString("OrderView_ErrorWhileRetrievingSettingsForSampleInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error during terminating Detector test..
        /// </summary>
        public static string OrderView_ErrorWhileTerminatingDetectorTest {
            get {
                return ResourceManager.GetString("OrderView_ErrorWhileTerminatingDetectorTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial number is set to &apos;Not yet read&apos; which is not a valid serial number. Please enter a valid serial number or correct the serial number issue on the instrument..
        /// </summary>
        public static string OrderView_SerialNumberNotYetReadFromInstrument {
            get {
                return ResourceManager.GetString("OrderView_SerialNumberNotYetReadFromInstrument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial number is invalid. Please provide a valid 9-digit serial number..
        /// </summary>
        public static string OrderView_Validation_ProvidedSerialNumberInvalid {
            get {
                return ResourceManager.GetString("OrderView_Validation_ProvidedSerialNumberInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more injection times are invalid. Please change the invalid entries to valid entries..
        /// </summary>
        public static string PlateDefinitionViewModel_InjectionTimeInvalid {
            get {
                return ResourceManager.GetString("PlateDefinitionViewModel_InjectionTimeInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process succesfully completed..
        /// </summary>
        public static string ProcessCompletedSuccesfully {
            get {
                return ResourceManager.GetString("ProcessCompletedSuccesfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order execution failed..
        /// </summary>
        public static string ProcessEnvironment_OrderExecutionFailed {
            get {
                return ResourceManager.GetString("ProcessEnvironment_OrderExecutionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process finished with warnings..
        /// </summary>
        public static string ProcessEnvironment_ProcessFinishedWarningsCaption {
            get {
                return ResourceManager.GetString("ProcessEnvironment_ProcessFinishedWarningsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to start order. See log for details..
        /// </summary>
        public static string ProcessProfileWizard_OrderExecutionFailed {
            get {
                return ResourceManager.GetString("ProcessProfileWizard_OrderExecutionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start order not valid:.
        /// </summary>
        public static string ProcessProfileWizard_OrderInvalidError_Header {
            get {
                return ResourceManager.GetString("ProcessProfileWizard_OrderInvalidError_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample information not imported. Error during import..
        /// </summary>
        public static string SampleInformation_ErrorDuringImport {
            get {
                return ResourceManager.GetString("SampleInformation_ErrorDuringImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed loading sample information..
        /// </summary>
        public static string SampleInformation_FailedLoad {
            get {
                return ResourceManager.GetString("SampleInformation_FailedLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        public static string SampleInformationView_ContextMenu_Clear_mnu {
            get {
                return ResourceManager.GetString("SampleInformationView_ContextMenu_Clear_mnu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Copy.
        /// </summary>
        public static string SampleInformationView_ContextMenu_Copy_mnu {
            get {
                return ResourceManager.GetString("SampleInformationView_ContextMenu_Copy_mnu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Paste.
        /// </summary>
        public static string SampleInformationView_ContextMenu_Paste_mnu {
            get {
                return ResourceManager.GetString("SampleInformationView_ContextMenu_Paste_mnu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not connect to instrument. Unplug and plug in the USB-cable to the instrument and try again..
        /// </summary>
        public static string StatusInformationView_CouldNotConnectToInstrument {
            get {
                return ResourceManager.GetString("StatusInformationView_CouldNotConnectToInstrument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not latch cartridge. Move cartridge back to default position by pressing the cartridge back button. View details in the QGD log..
        /// </summary>
        public static string StatusInformationView_CouldNotLatchCartridge {
            get {
                return ResourceManager.GetString("StatusInformationView_CouldNotLatchCartridge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not move to load buffer position. Please try again. If the error remains, restart the instrument. Please view details in the QGD log..
        /// </summary>
        public static string StatusInformationView_CouldNotMoveToLoadBufferPosition {
            get {
                return ResourceManager.GetString("StatusInformationView_CouldNotMoveToLoadBufferPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not move to waterpark position. If the needles are in the reservoirs, move cartridge back to default position by pressing the cartridge back button. Otherwise, try again by pushing the Go to needle service position again. Please view details in the QGD log..
        /// </summary>
        public static string StatusInformationView_CouldNotMoveToWaterparkPosition {
            get {
                return ResourceManager.GetString("StatusInformationView_CouldNotMoveToWaterparkPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not unlatch cartridge. Please try again. If the error remains, restart the instrument. Please view details in the QGD log..
        /// </summary>
        public static string StatusInformationView_CouldNotUnlatchCartridge {
            get {
                return ResourceManager.GetString("StatusInformationView_CouldNotUnlatchCartridge", resourceCulture);
            }
        }
    }
}
