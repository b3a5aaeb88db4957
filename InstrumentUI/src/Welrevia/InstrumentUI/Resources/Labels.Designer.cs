namespace Welrevia.InstrumentUI.Resources {
    using System.Diagnostics;

    #pragma warning disable 1591

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
        public class Labels {
            
            private static global::System.Resources.ResourceManager resourceMan;
            
            private static global::System.Globalization.CultureInfo resourceCulture;
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Labels() {
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welrevia.InstrumentUI.Resources.Labels", typeof(Labels).Assembly);
                        resourceMan = temp;
                    }
                    return resourceMan;
                }
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static global::System.Globalization.CultureInfo Culture {
                get {
                    return resourceCulture;
                }
                set {
                    resourceCulture = value;
                }
            }
            
            public static string Calibration_FinishCalibration_btn {
                get {
                    return ResourceManager.GetString("Calibration_FinishCalibration_btn", resourceCulture);
                }
            }
            
            public static string Calibration_StartCalibration_btn {
                get {
                    return ResourceManager.GetString("Calibration_StartCalibration_btn", resourceCulture);
                }
            }
            
            public static string Calibration_StopCalibration_btn {
                get {
                    return ResourceManager.GetString("Calibration_StopCalibration_btn", resourceCulture);
                }
            }
            
            public static string CalibrationDialog_Confirmation_CalibrationAborted_Body {
                get {
                    return ResourceManager.GetString("CalibrationDialog_Confirmation_CalibrationAborted_Body", resourceCulture);
                }
            }
            
            public static string CalibrationDialog_Confirmation_CalibrationAborted_Header {
                get {
                    return ResourceManager.GetString("CalibrationDialog_Confirmation_CalibrationAborted_Header", resourceCulture);
                }
            }
            
            public static string CalibrationView_Cartridge_ID_Label {
                get {
                    return ResourceManager.GetString("CalibrationView_Cartridge_ID_Label", resourceCulture);
                }
            }
            
            public static string CalibrationView_EstimatedTimeLeft_Lbl {
                get {
                    return ResourceManager.GetString("CalibrationView_EstimatedTimeLeft_Lbl", resourceCulture);
                }
            }
            
            public static string CalibrationView_ResultTable_Header_Area {
                get {
                    return ResourceManager.GetString("CalibrationView_ResultTable_Header_Area", resourceCulture);
                }
            }
            
            public static string CalibrationView_ResultTable_Header_CalibrationFactor {
                get {
                    return ResourceManager.GetString("CalibrationView_ResultTable_Header_CalibrationFactor", resourceCulture);
                }
            }
            
            public static string CalibrationView_ResultTable_Header_Channel {
                get {
                    return ResourceManager.GetString("CalibrationView_ResultTable_Header_Channel", resourceCulture);
                }
            }
            
            public static string CalibrationView_ResultTable_Header_Passed {
                get {
                    return ResourceManager.GetString("CalibrationView_ResultTable_Header_Passed", resourceCulture);
                }
            }
            
            public static string CalibrationView_ResultTable_HeaderReducedView_Channel {
                get {
                    return ResourceManager.GetString("CalibrationView_ResultTable_HeaderReducedView_Channel", resourceCulture);
                }
            }
            
            public static string CalibrationView_ShowElectropherogramOverview {
                get {
                    return ResourceManager.GetString("CalibrationView_ShowElectropherogramOverview", resourceCulture);
                }
            }
            
            public static string CalibrationView_ShowGelImageOverview {
                get {
                    return ResourceManager.GetString("CalibrationView_ShowGelImageOverview", resourceCulture);
                }
            }
            
            public static string CalibrationView_VerificationResult_Failed {
                get {
                    return ResourceManager.GetString("CalibrationView_VerificationResult_Failed", resourceCulture);
                }
            }
            
            public static string CalibrationView_VerificationResult_Passed {
                get {
                    return ResourceManager.GetString("CalibrationView_VerificationResult_Passed", resourceCulture);
                }
            }
            
            public static string CalibrationViewModel_CalibrationColumnPrefix {
                get {
                    return ResourceManager.GetString("CalibrationViewModel_CalibrationColumnPrefix", resourceCulture);
                }
            }
            
            public static string ChangeInstrumentIdPage_Body {
                get {
                    return ResourceManager.GetString("ChangeInstrumentIdPage_Body", resourceCulture);
                }
            }
            
            public static string ChangeInstrumentIdPage_Title {
                get {
                    return ResourceManager.GetString("ChangeInstrumentIdPage_Title", resourceCulture);
                }
            }
            
            public static string CompleteCheckPage_Body {
                get {
                    return ResourceManager.GetString("CompleteCheckPage_Body", resourceCulture);
                }
            }
            
            public static string CompleteCheckPage_Title {
                get {
                    return ResourceManager.GetString("CompleteCheckPage_Title", resourceCulture);
                }
            }
            
            public static string DetectorTest_Aborted_Body {
                get {
                    return ResourceManager.GetString("DetectorTest_Aborted_Body", resourceCulture);
                }
            }
            
            public static string DetectorTest_Aborted_Header {
                get {
                    return ResourceManager.GetString("DetectorTest_Aborted_Header", resourceCulture);
                }
            }
            
            public static string DetectorTest_AcceptTestResults_Body {
                get {
                    return ResourceManager.GetString("DetectorTest_AcceptTestResults_Body", resourceCulture);
                }
            }
            
            public static string DetectorTest_AcceptTestResults_Header {
                get {
                    return ResourceManager.GetString("DetectorTest_AcceptTestResults_Header", resourceCulture);
                }
            }
            
            public static string DetectorTest_DetectorTestInProgress_Body {
                get {
                    return ResourceManager.GetString("DetectorTest_DetectorTestInProgress_Body", resourceCulture);
                }
            }
            
            public static string DetectorTest_DetectorTestInProgress_Header {
                get {
                    return ResourceManager.GetString("DetectorTest_DetectorTestInProgress_Header", resourceCulture);
                }
            }
            
            public static string DetectorTest_Error_Header {
                get {
                    return ResourceManager.GetString("DetectorTest_Error_Header", resourceCulture);
                }
            }
            
            public static string DetectorTest_Failure_Body {
                get {
                    return ResourceManager.GetString("DetectorTest_Failure_Body", resourceCulture);
                }
            }
            
            public static string DetectorTest_Failure_Header {
                get {
                    return ResourceManager.GetString("DetectorTest_Failure_Header", resourceCulture);
                }
            }
            
            public static string DetectorTest_StartInformation_Body {
                get {
                    return ResourceManager.GetString("DetectorTest_StartInformation_Body", resourceCulture);
                }
            }
            
            public static string DetectorTest_StartInformation_Header {
                get {
                    return ResourceManager.GetString("DetectorTest_StartInformation_Header", resourceCulture);
                }
            }
            
            public static string DetectorTest_Success_Body {
                get {
                    return ResourceManager.GetString("DetectorTest_Success_Body", resourceCulture);
                }
            }
            
            public static string DetectorTest_Success_Header {
                get {
                    return ResourceManager.GetString("DetectorTest_Success_Header", resourceCulture);
                }
            }
            
            public static string DetectorTest_Title {
                get {
                    return ResourceManager.GetString("DetectorTest_Title", resourceCulture);
                }
            }
            
            public static string EmptyN2Bottle_Canceled_Body {
                get {
                    return ResourceManager.GetString("EmptyN2Bottle_Canceled_Body", resourceCulture);
                }
            }
            
            public static string EmptyN2Bottle_Canceled_Header {
                get {
                    return ResourceManager.GetString("EmptyN2Bottle_Canceled_Header", resourceCulture);
                }
            }
            
            public static string EmptyN2Bottle_Failure_CartridgeNotRemoved {
                get {
                    return ResourceManager.GetString("EmptyN2Bottle_Failure_CartridgeNotRemoved", resourceCulture);
                }
            }
            
            public static string EmptyN2Bottle_Failure_Header {
                get {
                    return ResourceManager.GetString("EmptyN2Bottle_Failure_Header", resourceCulture);
                }
            }
            
            public static string EmptyN2Bottle_Initial_Body {
                get {
                    return ResourceManager.GetString("EmptyN2Bottle_Initial_Body", resourceCulture);
                }
            }
            
            public static string EmptyN2Bottle_Initial_Header {
                get {
                    return ResourceManager.GetString("EmptyN2Bottle_Initial_Header", resourceCulture);
                }
            }
            
            public static string EmptyN2Bottle_Success_Body {
                get {
                    return ResourceManager.GetString("EmptyN2Bottle_Success_Body", resourceCulture);
                }
            }
            
            public static string EmptyN2Bottle_Success_Header {
                get {
                    return ResourceManager.GetString("EmptyN2Bottle_Success_Header", resourceCulture);
                }
            }
            
            public static string EmptyN2BottlePage_Title {
                get {
                    return ResourceManager.GetString("EmptyN2BottlePage_Title", resourceCulture);
                }
            }
            
            public static string FilterCheck_Cancelled_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_Cancelled_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_Cancelled_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_Cancelled_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_Error_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_Error_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_Failure_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_Failure_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_Failure_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_Failure_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_FailureCartridgeNotRemoved_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_FailureCartridgeNotRemoved_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_FailureCartridgeNotRemoved_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_FailureCartridgeNotRemoved_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_FilterCloggedGelOnTissueInformation_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_FilterCloggedGelOnTissueInformation_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_FilterCloggedGelOnTissueInformation_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_FilterCloggedGelOnTissueInformation_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_FilterCloggedInformation_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_FilterCloggedInformation_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_FilterCloggedInformation_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_FilterCloggedInformation_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_GelInTissueConfirmation_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_GelInTissueConfirmation_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_GelInTissueConfirmation_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_GelInTissueConfirmation_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_GoingToStartPurgeInformation_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_GoingToStartPurgeInformation_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_GoingToStartPurgeInformation_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_GoingToStartPurgeInformation_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_InsertTissueRequest_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_InsertTissueRequest_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_InsertTissueRequest_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_InsertTissueRequest_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_PurgeHeardConfirmation_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_PurgeHeardConfirmation_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_PurgeHeardConfirmation_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_PurgeHeardConfirmation_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_RemoveTissueRequest_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_RemoveTissueRequest_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_RemoveTissueRequest_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_RemoveTissueRequest_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_StartFilterCheck_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_StartFilterCheck_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_StartFilterCheck_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_StartFilterCheck_Header", resourceCulture);
                }
            }
            
            public static string FilterCheck_Success_Body {
                get {
                    return ResourceManager.GetString("FilterCheck_Success_Body", resourceCulture);
                }
            }
            
            public static string FilterCheck_Success_Header {
                get {
                    return ResourceManager.GetString("FilterCheck_Success_Header", resourceCulture);
                }
            }
            
            public static string FilterCheckPage_Title {
                get {
                    return ResourceManager.GetString("FilterCheckPage_Title", resourceCulture);
                }
            }
            
            public static string FinishCalibrationDialog_AcceptCalibrationOption {
                get {
                    return ResourceManager.GetString("FinishCalibrationDialog_AcceptCalibrationOption", resourceCulture);
                }
            }
            
            public static string FinishCalibrationDialog_AcceptCalibrationQuestion {
                get {
                    return ResourceManager.GetString("FinishCalibrationDialog_AcceptCalibrationQuestion", resourceCulture);
                }
            }
            
            public static string FinishCalibrationDialog_CalibrationNotSuccessful {
                get {
                    return ResourceManager.GetString("FinishCalibrationDialog_CalibrationNotSuccessful", resourceCulture);
                }
            }
            
            public static string FinishCalibrationDialog_DiscardCalibrationOption {
                get {
                    return ResourceManager.GetString("FinishCalibrationDialog_DiscardCalibrationOption", resourceCulture);
                }
            }
            
            public static string FinishCalibrationDialog_NumberOfChannelsLabel {
                get {
                    return ResourceManager.GetString("FinishCalibrationDialog_NumberOfChannelsLabel", resourceCulture);
                }
            }
            
            public static string FinishCalibrationDialog_NumberOfPassedChannels {
                get {
                    return ResourceManager.GetString("FinishCalibrationDialog_NumberOfPassedChannels", resourceCulture);
                }
            }
            
            public static string FinishCalibrationDialog_RepeatCalibrationMessage {
                get {
                    return ResourceManager.GetString("FinishCalibrationDialog_RepeatCalibrationMessage", resourceCulture);
                }
            }
            
            public static string InstrumentEnvironment_StatusInformation {
                get {
                    return ResourceManager.GetString("InstrumentEnvironment_StatusInformation", resourceCulture);
                }
            }
            
            public static string InstrumentEnvironmentTab_Calibration {
                get {
                    return ResourceManager.GetString("InstrumentEnvironmentTab_Calibration", resourceCulture);
                }
            }
            
            public static string InstrumentEnvironmentTab_Logging {
                get {
                    return ResourceManager.GetString("InstrumentEnvironmentTab_Logging", resourceCulture);
                }
            }
            
            public static string InstrumentEnvironmentTab_Maintenance {
                get {
                    return ResourceManager.GetString("InstrumentEnvironmentTab_Maintenance", resourceCulture);
                }
            }
            
            public static string InstrumentEnvironmentTab_SystemCheck {
                get {
                    return ResourceManager.GetString("InstrumentEnvironmentTab_SystemCheck", resourceCulture);
                }
            }
            
            public static string InstrumentEnvironmentTab_Terminal {
                get {
                    return ResourceManager.GetString("InstrumentEnvironmentTab_Terminal", resourceCulture);
                }
            }
            
            public static string LeakageTest_Canceled_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_Canceled_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_Canceled_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_Canceled_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_ChangeInternalN2Supply_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_ChangeInternalN2Supply_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_ChangeInternalN2Supply_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_ChangeInternalN2Supply_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_CheckPressureExternal_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_CheckPressureExternal_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_CheckPressureExternal_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_CheckPressureExternal_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_CheckPressureInternal_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_CheckPressureInternal_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_CheckPressureInternal_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_CheckPressureInternal_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_CompleteSuccess_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_CompleteSuccess_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_CompleteSuccess_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_CompleteSuccess_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_Error_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_Error_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_External_btn {
                get {
                    return ResourceManager.GetString("LeakageTest_External_btn", resourceCulture);
                }
            }
            
            public static string LeakageTest_Failure_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_Failure_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_InsertExternalN2SupplyInputTubing_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_InsertExternalN2SupplyInputTubing_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_InsertExternalN2SupplyInputTubing_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_InsertExternalN2SupplyInputTubing_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_Internal_btn {
                get {
                    return ResourceManager.GetString("LeakageTest_Internal_btn", resourceCulture);
                }
            }
            
            public static string LeakageTest_InternalExternalN2Supply_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_InternalExternalN2Supply_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_InternalExternalN2Supply_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_InternalExternalN2Supply_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_Part1Running_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_Part1Running_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_Part1Running_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_Part1Running_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_Part2Running_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_Part2Running_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_Part2Running_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_Part2Running_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_PressureBuildUpInternal_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_PressureBuildUpInternal_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_PressureBuildUpInternal_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_PressureBuildUpInternal_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_PressureTestCanceled_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_PressureTestCanceled_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_PressureTestCancelled_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_PressureTestCancelled_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_RemoveExternalN2InputTubing_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_RemoveExternalN2InputTubing_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_RemoveExternalN2InputTubing_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_RemoveExternalN2InputTubing_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_StartInformation_Body {
                get {
                    return ResourceManager.GetString("LeakageTest_StartInformation_Body", resourceCulture);
                }
            }
            
            public static string LeakageTest_StartInformation_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_StartInformation_Header", resourceCulture);
                }
            }
            
            public static string LeakageTest_Success_Header {
                get {
                    return ResourceManager.GetString("LeakageTest_Success_Header", resourceCulture);
                }
            }
            
            public static string LeakageTestPage_Title {
                get {
                    return ResourceManager.GetString("LeakageTestPage_Title", resourceCulture);
                }
            }
            
            public static string LoggingView_cbCritical {
                get {
                    return ResourceManager.GetString("LoggingView_cbCritical", resourceCulture);
                }
            }
            
            public static string LoggingView_cbErrors {
                get {
                    return ResourceManager.GetString("LoggingView_cbErrors", resourceCulture);
                }
            }
            
            public static string LoggingView_cbInfo {
                get {
                    return ResourceManager.GetString("LoggingView_cbInfo", resourceCulture);
                }
            }
            
            public static string LoggingView_cbInstruments {
                get {
                    return ResourceManager.GetString("LoggingView_cbInstruments", resourceCulture);
                }
            }
            
            public static string LoggingView_cbIvd {
                get {
                    return ResourceManager.GetString("LoggingView_cbIvd", resourceCulture);
                }
            }
            
            public static string LoggingView_cbOthers {
                get {
                    return ResourceManager.GetString("LoggingView_cbOthers", resourceCulture);
                }
            }
            
            public static string LoggingView_cbPersitence {
                get {
                    return ResourceManager.GetString("LoggingView_cbPersitence", resourceCulture);
                }
            }
            
            public static string LoggingView_cbServices {
                get {
                    return ResourceManager.GetString("LoggingView_cbServices", resourceCulture);
                }
            }
            
            public static string LoggingView_cbTrace {
                get {
                    return ResourceManager.GetString("LoggingView_cbTrace", resourceCulture);
                }
            }
            
            public static string LoggingView_cbUsers {
                get {
                    return ResourceManager.GetString("LoggingView_cbUsers", resourceCulture);
                }
            }
            
            public static string LoggingView_cbViews {
                get {
                    return ResourceManager.GetString("LoggingView_cbViews", resourceCulture);
                }
            }
            
            public static string LoggingView_cbWarnings {
                get {
                    return ResourceManager.GetString("LoggingView_cbWarnings", resourceCulture);
                }
            }
            
            public static string LongPurge_Aborted_Body {
                get {
                    return ResourceManager.GetString("LongPurge_Aborted_Body", resourceCulture);
                }
            }
            
            public static string LongPurge_Aborted_Header {
                get {
                    return ResourceManager.GetString("LongPurge_Aborted_Header", resourceCulture);
                }
            }
            
            public static string LongPurge_Canceled_Body {
                get {
                    return ResourceManager.GetString("LongPurge_Canceled_Body", resourceCulture);
                }
            }
            
            public static string LongPurge_Canceled_Header {
                get {
                    return ResourceManager.GetString("LongPurge_Canceled_Header", resourceCulture);
                }
            }
            
            public static string LongPurge_Error_Header {
                get {
                    return ResourceManager.GetString("LongPurge_Error_Header", resourceCulture);
                }
            }
            
            public static string LongPurge_Initial_Body {
                get {
                    return ResourceManager.GetString("LongPurge_Initial_Body", resourceCulture);
                }
            }
            
            public static string LongPurge_Initial_Header {
                get {
                    return ResourceManager.GetString("LongPurge_Initial_Header", resourceCulture);
                }
            }
            
            public static string LongPurge_Initial_Warning {
                get {
                    return ResourceManager.GetString("LongPurge_Initial_Warning", resourceCulture);
                }
            }
            
            public static string LongPurge_InProgress_Body {
                get {
                    return ResourceManager.GetString("LongPurge_InProgress_Body", resourceCulture);
                }
            }
            
            public static string LongPurge_InProgress_Header {
                get {
                    return ResourceManager.GetString("LongPurge_InProgress_Header", resourceCulture);
                }
            }
            
            public static string LongPurge_InsertCartridge_Body {
                get {
                    return ResourceManager.GetString("LongPurge_InsertCartridge_Body", resourceCulture);
                }
            }
            
            public static string LongPurge_InsertCartridge_Header {
                get {
                    return ResourceManager.GetString("LongPurge_InsertCartridge_Header", resourceCulture);
                }
            }
            
            public static string LongPurge_MovingToHomePositionBody {
                get {
                    return ResourceManager.GetString("LongPurge_MovingToHomePositionBody", resourceCulture);
                }
            }
            
            public static string LongPurge_MovingToHomePositionHeader {
                get {
                    return ResourceManager.GetString("LongPurge_MovingToHomePositionHeader", resourceCulture);
                }
            }
            
            public static string LongPurge_NoCartridgeInsertedFailure_Body {
                get {
                    return ResourceManager.GetString("LongPurge_NoCartridgeInsertedFailure_Body", resourceCulture);
                }
            }
            
            public static string LongPurge_NoCartridgeInsertedFailure_Header {
                get {
                    return ResourceManager.GetString("LongPurge_NoCartridgeInsertedFailure_Header", resourceCulture);
                }
            }
            
            public static string LongPurge_Success_Body {
                get {
                    return ResourceManager.GetString("LongPurge_Success_Body", resourceCulture);
                }
            }
            
            public static string LongPurge_Success_Header {
                get {
                    return ResourceManager.GetString("LongPurge_Success_Header", resourceCulture);
                }
            }
            
            public static string LongPurgePage_Title {
                get {
                    return ResourceManager.GetString("LongPurgePage_Title", resourceCulture);
                }
            }
            
            public static string Maintenance_Header_Subtitle_lbl {
                get {
                    return ResourceManager.GetString("Maintenance_Header_Subtitle_lbl", resourceCulture);
                }
            }
            
            public static string Maintenance_Header_Title_lbl {
                get {
                    return ResourceManager.GetString("Maintenance_Header_Title_lbl", resourceCulture);
                }
            }
            
            public static string Maintenance_TroubleShootingFolder_btn {
                get {
                    return ResourceManager.GetString("Maintenance_TroubleShootingFolder_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingPage_Title {
                get {
                    return ResourceManager.GetString("MotorTeachingPage_Title", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_A_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_A_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_BUF_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_BUF_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_Cancel_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_Cancel_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_CancelConfirmationBody {
                get {
                    return ResourceManager.GetString("MotorTeachingView_CancelConfirmationBody", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_CancelConfirmationHeader {
                get {
                    return ResourceManager.GetString("MotorTeachingView_CancelConfirmationHeader", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_D_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_D_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_Down_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_Down_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_H_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_H_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_Height_lbl {
                get {
                    return ResourceManager.GetString("MotorTeachingView_Height_lbl", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_Init_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_Init_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_LatchCartridge_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_LatchCartridge_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_M1_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_M1_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_M2_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_M2_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_Marker1_lbl {
                get {
                    return ResourceManager.GetString("MotorTeachingView_Marker1_lbl", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_MoveHorizontal_lbl {
                get {
                    return ResourceManager.GetString("MotorTeachingView_MoveHorizontal_lbl", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_MoveHorizontalBack_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_MoveHorizontalBack_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_MoveHorizontalForward_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_MoveHorizontalForward_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_MoveToPosition_lbl {
                get {
                    return ResourceManager.GetString("MotorTeachingView_MoveToPosition_lbl", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_MoveVertical_lbl {
                get {
                    return ResourceManager.GetString("MotorTeachingView_MoveVertical_lbl", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_MoveVerticalDown_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_MoveVerticalDown_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_MoveVerticalUp_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_MoveVerticalUp_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_PositionsSaved_msg {
                get {
                    return ResourceManager.GetString("MotorTeachingView_PositionsSaved_msg", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_PositionsSavedCaption_msg {
                get {
                    return ResourceManager.GetString("MotorTeachingView_PositionsSavedCaption_msg", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_SampleRowD_lbl {
                get {
                    return ResourceManager.GetString("MotorTeachingView_SampleRowD_lbl", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_SavePositions_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_SavePositions_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_SetPositions_lbl {
                get {
                    return ResourceManager.GetString("MotorTeachingView_SetPositions_lbl", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_SetPosX_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_SetPosX_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_SetPosXM1_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_SetPosXM1_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_SetPosZ_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_SetPosZ_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_Start_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_Start_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_Steps_lbl {
                get {
                    return ResourceManager.GetString("MotorTeachingView_Steps_lbl", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_UnlatchCartridge_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_UnlatchCartridge_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_Up_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_Up_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_WI_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_WI_btn", resourceCulture);
                }
            }
            
            public static string MotorTeachingView_WP_btn {
                get {
                    return ResourceManager.GetString("MotorTeachingView_WP_btn", resourceCulture);
                }
            }
            
            public static string MovementCheck_BackSensor {
                get {
                    return ResourceManager.GetString("MovementCheck_BackSensor", resourceCulture);
                }
            }
            
            public static string MovementCheck_Canceled_Body {
                get {
                    return ResourceManager.GetString("MovementCheck_Canceled_Body", resourceCulture);
                }
            }
            
            public static string MovementCheck_Canceled_Header {
                get {
                    return ResourceManager.GetString("MovementCheck_Canceled_Header", resourceCulture);
                }
            }
            
            public static string MovementCheck_Direction {
                get {
                    return ResourceManager.GetString("MovementCheck_Direction", resourceCulture);
                }
            }
            
            public static string MovementCheck_DownSensor {
                get {
                    return ResourceManager.GetString("MovementCheck_DownSensor", resourceCulture);
                }
            }
            
            public static string MovementCheck_Error_Header {
                get {
                    return ResourceManager.GetString("MovementCheck_Error_Header", resourceCulture);
                }
            }
            
            public static string MovementCheck_FailureCartridgeNotRemoved_Body {
                get {
                    return ResourceManager.GetString("MovementCheck_FailureCartridgeNotRemoved_Body", resourceCulture);
                }
            }
            
            public static string MovementCheck_FailureCartridgeNotRemoved_Header {
                get {
                    return ResourceManager.GetString("MovementCheck_FailureCartridgeNotRemoved_Header", resourceCulture);
                }
            }
            
            public static string MovementCheck_FrontSensor {
                get {
                    return ResourceManager.GetString("MovementCheck_FrontSensor", resourceCulture);
                }
            }
            
            public static string MovementCheck_MovingTo {
                get {
                    return ResourceManager.GetString("MovementCheck_MovingTo", resourceCulture);
                }
            }
            
            public static string MovementCheck_NextStepTriggeredAutomatically {
                get {
                    return ResourceManager.GetString("MovementCheck_NextStepTriggeredAutomatically", resourceCulture);
                }
            }
            
            public static string MovementCheck_OverallStepResult {
                get {
                    return ResourceManager.GetString("MovementCheck_OverallStepResult", resourceCulture);
                }
            }
            
            public static string MovementCheck_OverallStepResult_False {
                get {
                    return ResourceManager.GetString("MovementCheck_OverallStepResult_False", resourceCulture);
                }
            }
            
            public static string MovementCheck_OverallStepResult_True {
                get {
                    return ResourceManager.GetString("MovementCheck_OverallStepResult_True", resourceCulture);
                }
            }
            
            public static string MovementCheck_Position {
                get {
                    return ResourceManager.GetString("MovementCheck_Position", resourceCulture);
                }
            }
            
            public static string MovementCheck_SensorResult_False {
                get {
                    return ResourceManager.GetString("MovementCheck_SensorResult_False", resourceCulture);
                }
            }
            
            public static string MovementCheck_SensorResult_True {
                get {
                    return ResourceManager.GetString("MovementCheck_SensorResult_True", resourceCulture);
                }
            }
            
            public static string MovementCheck_SensorType {
                get {
                    return ResourceManager.GetString("MovementCheck_SensorType", resourceCulture);
                }
            }
            
            public static string MovementCheck_UpSensor {
                get {
                    return ResourceManager.GetString("MovementCheck_UpSensor", resourceCulture);
                }
            }
            
            public static string MovementCheck_WaitingForFirstMovementInformation {
                get {
                    return ResourceManager.GetString("MovementCheck_WaitingForFirstMovementInformation", resourceCulture);
                }
            }
            
            public static string MovementCheck_WaitingForHome {
                get {
                    return ResourceManager.GetString("MovementCheck_WaitingForHome", resourceCulture);
                }
            }
            
            public static string MovementCheckPage_Title {
                get {
                    return ResourceManager.GetString("MovementCheckPage_Title", resourceCulture);
                }
            }
            
            public static string Purge_Aborted_Body {
                get {
                    return ResourceManager.GetString("Purge_Aborted_Body", resourceCulture);
                }
            }
            
            public static string Purge_Aborted_Header {
                get {
                    return ResourceManager.GetString("Purge_Aborted_Header", resourceCulture);
                }
            }
            
            public static string Purge_Canceled_Body {
                get {
                    return ResourceManager.GetString("Purge_Canceled_Body", resourceCulture);
                }
            }
            
            public static string Purge_Canceled_Header {
                get {
                    return ResourceManager.GetString("Purge_Canceled_Header", resourceCulture);
                }
            }
            
            public static string Purge_Error_Header {
                get {
                    return ResourceManager.GetString("Purge_Error_Header", resourceCulture);
                }
            }
            
            public static string Purge_Initial_Body {
                get {
                    return ResourceManager.GetString("Purge_Initial_Body", resourceCulture);
                }
            }
            
            public static string Purge_Initial_Header {
                get {
                    return ResourceManager.GetString("Purge_Initial_Header", resourceCulture);
                }
            }
            
            public static string Purge_Initial_Warning {
                get {
                    return ResourceManager.GetString("Purge_Initial_Warning", resourceCulture);
                }
            }
            
            public static string Purge_InsertCartridge_Body {
                get {
                    return ResourceManager.GetString("Purge_InsertCartridge_Body", resourceCulture);
                }
            }
            
            public static string Purge_InsertCartridge_Header {
                get {
                    return ResourceManager.GetString("Purge_InsertCartridge_Header", resourceCulture);
                }
            }
            
            public static string Purge_MovingToHomePositionBody {
                get {
                    return ResourceManager.GetString("Purge_MovingToHomePositionBody", resourceCulture);
                }
            }
            
            public static string Purge_MovingToHomePositionHeader {
                get {
                    return ResourceManager.GetString("Purge_MovingToHomePositionHeader", resourceCulture);
                }
            }
            
            public static string Purge_NoCartridgeInsertedFailure_Body {
                get {
                    return ResourceManager.GetString("Purge_NoCartridgeInsertedFailure_Body", resourceCulture);
                }
            }
            
            public static string Purge_NoCartridgeInsertedFailure_Header {
                get {
                    return ResourceManager.GetString("Purge_NoCartridgeInsertedFailure_Header", resourceCulture);
                }
            }
            
            public static string Purge_Success_Body {
                get {
                    return ResourceManager.GetString("Purge_Success_Body", resourceCulture);
                }
            }
            
            public static string Purge_Success_Header {
                get {
                    return ResourceManager.GetString("Purge_Success_Header", resourceCulture);
                }
            }
            
            public static string PurgePage_Title {
                get {
                    return ResourceManager.GetString("PurgePage_Title", resourceCulture);
                }
            }
            
            public static string ServiceEnvironment_InstrumentEnvironmentViewModel_DisplayName {
                get {
                    return ResourceManager.GetString("ServiceEnvironment_InstrumentEnvironmentViewModel_DisplayName", resourceCulture);
                }
            }
            
            public static string SystemCheck_Abort_btn {
                get {
                    return ResourceManager.GetString("SystemCheck_Abort_btn", resourceCulture);
                }
            }
            
            public static string SystemCheck_Cancel_btn {
                get {
                    return ResourceManager.GetString("SystemCheck_Cancel_btn", resourceCulture);
                }
            }
            
            public static string SystemCheck_ConnectionLost_ForcesCompleteCheckReset_ErrorMessage {
                get {
                    return ResourceManager.GetString("SystemCheck_ConnectionLost_ForcesCompleteCheckReset_ErrorMessage", resourceCulture);
                }
            }
            
            public static string SystemCheck_ConnectionLost_ForcesCompleteCheckReset_ErrorMessage_Title {
                get {
                    return ResourceManager.GetString("SystemCheck_ConnectionLost_ForcesCompleteCheckReset_ErrorMessage_Title", resourceCulture);
                }
            }
            
            public static string SystemCheck_ConnectionLost_ForcesReset_ErrorMessage {
                get {
                    return ResourceManager.GetString("SystemCheck_ConnectionLost_ForcesReset_ErrorMessage", resourceCulture);
                }
            }
            
            public static string SystemCheck_ConnectionLost_ForcesReset_ErrorMessage_Ttile {
                get {
                    return ResourceManager.GetString("SystemCheck_ConnectionLost_ForcesReset_ErrorMessage_Ttile", resourceCulture);
                }
            }
            
            public static string SystemCheck_Continue_btn {
                get {
                    return ResourceManager.GetString("SystemCheck_Continue_btn", resourceCulture);
                }
            }
            
            public static string SystemCheck_Done_btn {
                get {
                    return ResourceManager.GetString("SystemCheck_Done_btn", resourceCulture);
                }
            }
            
            public static string SystemCheck_HardwareInitBody {
                get {
                    return ResourceManager.GetString("SystemCheck_HardwareInitBody", resourceCulture);
                }
            }
            
            public static string SystemCheck_HardwareInitHeader {
                get {
                    return ResourceManager.GetString("SystemCheck_HardwareInitHeader", resourceCulture);
                }
            }
            
            public static string SystemCheck_Header_Subtitle_lbl {
                get {
                    return ResourceManager.GetString("SystemCheck_Header_Subtitle_lbl", resourceCulture);
                }
            }
            
            public static string SystemCheck_Header_Title_lbl {
                get {
                    return ResourceManager.GetString("SystemCheck_Header_Title_lbl", resourceCulture);
                }
            }
            
            public static string SystemCheck_MoreStepsAhead {
                get {
                    return ResourceManager.GetString("SystemCheck_MoreStepsAhead", resourceCulture);
                }
            }
            
            public static string SystemCheck_No_btn {
                get {
                    return ResourceManager.GetString("SystemCheck_No_btn", resourceCulture);
                }
            }
            
            public static string SystemCheck_OK_btn {
                get {
                    return ResourceManager.GetString("SystemCheck_OK_btn", resourceCulture);
                }
            }
            
            public static string SystemCheck_Restart_btn {
                get {
                    return ResourceManager.GetString("SystemCheck_Restart_btn", resourceCulture);
                }
            }
            
            public static string SystemCheck_Start_btn {
                get {
                    return ResourceManager.GetString("SystemCheck_Start_btn", resourceCulture);
                }
            }
            
            public static string SystemCheck_StopCompleteCheck_btn {
                get {
                    return ResourceManager.GetString("SystemCheck_StopCompleteCheck_btn", resourceCulture);
                }
            }
            
            public static string SystemCheck_TroubleShootingFolder_btn {
                get {
                    return ResourceManager.GetString("SystemCheck_TroubleShootingFolder_btn", resourceCulture);
                }
            }
            
            public static string SystemCheck_Yes_btn {
                get {
                    return ResourceManager.GetString("SystemCheck_Yes_btn", resourceCulture);
                }
            }
            
            public static string TerminalView_CmdType_ActionCommands {
                get {
                    return ResourceManager.GetString("TerminalView_CmdType_ActionCommands", resourceCulture);
                }
            }
            
            public static string TerminalView_CmdType_DirectCommands {
                get {
                    return ResourceManager.GetString("TerminalView_CmdType_DirectCommands", resourceCulture);
                }
            }
            
            public static string TerminalView_CmdType_LowLevelCommands {
                get {
                    return ResourceManager.GetString("TerminalView_CmdType_LowLevelCommands", resourceCulture);
                }
            }
            
            public static string TerminalView_CmdType_None {
                get {
                    return ResourceManager.GetString("TerminalView_CmdType_None", resourceCulture);
                }
            }
            
            public static string TerminalView_ConfirmDialog_Message {
                get {
                    return ResourceManager.GetString("TerminalView_ConfirmDialog_Message", resourceCulture);
                }
            }
            
            public static string TerminalView_ConfirmDialog_Title {
                get {
                    return ResourceManager.GetString("TerminalView_ConfirmDialog_Title", resourceCulture);
                }
            }
            
            public static string TerminalView_NextAction_AbortExecution {
                get {
                    return ResourceManager.GetString("TerminalView_NextAction_AbortExecution", resourceCulture);
                }
            }
            
            public static string TerminalView_NextAction_AbortingExecution {
                get {
                    return ResourceManager.GetString("TerminalView_NextAction_AbortingExecution", resourceCulture);
                }
            }
            
            public static string TerminalView_NextAction_SendToInstrument {
                get {
                    return ResourceManager.GetString("TerminalView_NextAction_SendToInstrument", resourceCulture);
                }
            }
            
            public static string TroubleShootingFolder_dgLoggingInfoHeader {
                get {
                    return ResourceManager.GetString("TroubleShootingFolder_dgLoggingInfoHeader", resourceCulture);
                }
            }
            
            public static string TroubleShootingFolder_dgResultsHeader {
                get {
                    return ResourceManager.GetString("TroubleShootingFolder_dgResultsHeader", resourceCulture);
                }
            }
            
            public static string TroubleShootingFolder_lblEndDate {
                get {
                    return ResourceManager.GetString("TroubleShootingFolder_lblEndDate", resourceCulture);
                }
            }
            
            public static string TroubleshootingFolder_lblHeader {
                get {
                    return ResourceManager.GetString("TroubleshootingFolder_lblHeader", resourceCulture);
                }
            }
            
            public static string TroubleShootingFolder_lblLogPeriod {
                get {
                    return ResourceManager.GetString("TroubleShootingFolder_lblLogPeriod", resourceCulture);
                }
            }
            
            public static string TroubleShootingFolder_lblStartDate {
                get {
                    return ResourceManager.GetString("TroubleShootingFolder_lblStartDate", resourceCulture);
                }
            }
            
            public static string WorfklowStep_Purging_Body {
                get {
                    return ResourceManager.GetString("WorfklowStep_Purging_Body", resourceCulture);
                }
            }
            
            public static string WorkflowStep_EstimatedTimeLeft {
                get {
                    return ResourceManager.GetString("WorkflowStep_EstimatedTimeLeft", resourceCulture);
                }
            }
            
            public static string WorkflowStep_Latching_Body {
                get {
                    return ResourceManager.GetString("WorkflowStep_Latching_Body", resourceCulture);
                }
            }
            
            public static string WorkflowStep_Latching_Header {
                get {
                    return ResourceManager.GetString("WorkflowStep_Latching_Header", resourceCulture);
                }
            }
            
            public static string WorkflowStep_Purging_Header {
                get {
                    return ResourceManager.GetString("WorkflowStep_Purging_Header", resourceCulture);
                }
            }
            
            public static string WorkflowStep_RemoveCartridgeRequest_Body {
                get {
                    return ResourceManager.GetString("WorkflowStep_RemoveCartridgeRequest_Body", resourceCulture);
                }
            }
            
            public static string WorkflowStep_RemoveCartridgeRequest_Header {
                get {
                    return ResourceManager.GetString("WorkflowStep_RemoveCartridgeRequest_Header", resourceCulture);
                }
            }
            
            public static string WorkflowStep_Unlatching_Body {
                get {
                    return ResourceManager.GetString("WorkflowStep_Unlatching_Body", resourceCulture);
                }
            }
            
            public static string WorkflowStep_Unlatching_Header {
                get {
                    return ResourceManager.GetString("WorkflowStep_Unlatching_Header", resourceCulture);
                }
            }
        }
    #pragma warning restore 1591
}
