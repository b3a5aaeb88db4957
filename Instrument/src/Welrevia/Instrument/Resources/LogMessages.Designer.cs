namespace Welrevia.Instrument.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LogMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LogMessages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welrevia.Instrument.Resources.LogMessages", typeof(LogMessages).Assembly);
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

        public static string DetectorTestController_IVD_AcceptTestResultRequest {
            get {
                return ResourceManager.GetString("DetectorTestController_IVD_AcceptTestResultRequest", resourceCulture);
            }
        }
        
        public static string DetectorTestController_IVD_DetectorTestCanceled {
            get {
                return ResourceManager.GetString("DetectorTestController_IVD_DetectorTestCanceled", resourceCulture);
            }
        }
        
        public static string DetectorTestController_IVD_DetectorTestError {
            get {
                return ResourceManager.GetString("DetectorTestController_IVD_DetectorTestError", resourceCulture);
            }
        }
        
        public static string DetectorTestController_IVD_DetectorTestFailed {
            get {
                return ResourceManager.GetString("DetectorTestController_IVD_DetectorTestFailed", resourceCulture);
            }
        }
        
        public static string DetectorTestController_IVD_DetectorTestStarted {
            get {
                return ResourceManager.GetString("DetectorTestController_IVD_DetectorTestStarted", resourceCulture);
            }
        }
        
        public static string DetectorTestController_IVD_DetectorTestSucceeded {
            get {
                return ResourceManager.GetString("DetectorTestController_IVD_DetectorTestSucceeded", resourceCulture);
            }
        }
        
        public static string EmptyNitrogenGasBottleController_IVD_EmptyN2BottleAborted {
            get {
                return ResourceManager.GetString("EmptyNitrogenGasBottleController_IVD_EmptyN2BottleAborted", resourceCulture);
            }
        }
        
        public static string EmptyNitrogenGasBottleController_IVD_EmptyN2BottleCanceled {
            get {
                return ResourceManager.GetString("EmptyNitrogenGasBottleController_IVD_EmptyN2BottleCanceled", resourceCulture);
            }
        }
        
        public static string EmptyNitrogenGasBottleController_IVD_EmptyN2BottleError {
            get {
                return ResourceManager.GetString("EmptyNitrogenGasBottleController_IVD_EmptyN2BottleError", resourceCulture);
            }
        }
        
        public static string EmptyNitrogenGasBottleController_IVD_EmptyN2BottleFailedCartridgeWasNotRemoved {
            get {
                return ResourceManager.GetString("EmptyNitrogenGasBottleController_IVD_EmptyN2BottleFailedCartridgeWasNotRemoved", resourceCulture);
            }
        }
        
        public static string EmptyNitrogenGasBottleController_IVD_EmptyN2BottleStarted {
            get {
                return ResourceManager.GetString("EmptyNitrogenGasBottleController_IVD_EmptyN2BottleStarted", resourceCulture);
            }
        }
        
        public static string EmptyNitrogenGasBottleController_IVD_EmptyN2BottleSucceeded {
            get {
                return ResourceManager.GetString("EmptyNitrogenGasBottleController_IVD_EmptyN2BottleSucceeded", resourceCulture);
            }
        }
        
        public static string FilterCheckController_IVD_FilterCheckCanceled {
            get {
                return ResourceManager.GetString("FilterCheckController_IVD_FilterCheckCanceled", resourceCulture);
            }
        }
        
        public static string FilterCheckController_IVD_FilterCheckError {
            get {
                return ResourceManager.GetString("FilterCheckController_IVD_FilterCheckError", resourceCulture);
            }
        }
        
        public static string FilterCheckController_IVD_FilterCheckFailed {
            get {
                return ResourceManager.GetString("FilterCheckController_IVD_FilterCheckFailed", resourceCulture);
            }
        }
        
        public static string FilterCheckController_IVD_FilterCheckFailedCartridgeWasNotRemoved {
            get {
                return ResourceManager.GetString("FilterCheckController_IVD_FilterCheckFailedCartridgeWasNotRemoved", resourceCulture);
            }
        }
        
        public static string FilterCheckController_IVD_FilterCheckPassed {
            get {
                return ResourceManager.GetString("FilterCheckController_IVD_FilterCheckPassed", resourceCulture);
            }
        }
        
        public static string FilterCheckController_IVD_FilterCheckStarted {
            get {
                return ResourceManager.GetString("FilterCheckController_IVD_FilterCheckStarted", resourceCulture);
            }
        }
        
        public static string FilterCheckController_IVD_GelInTissueConfirmation {
            get {
                return ResourceManager.GetString("FilterCheckController_IVD_GelInTissueConfirmation", resourceCulture);
            }
        }
        
        public static string FilterCheckController_IVD_InsertTissueRequest {
            get {
                return ResourceManager.GetString("FilterCheckController_IVD_InsertTissueRequest", resourceCulture);
            }
        }
        
        public static string FilterCheckController_IVD_PurgeHeardConfirmation {
            get {
                return ResourceManager.GetString("FilterCheckController_IVD_PurgeHeardConfirmation", resourceCulture);
            }
        }
        
        public static string FilterCheckController_IVD_RemoveCartridgeRequest {
            get {
                return ResourceManager.GetString("FilterCheckController_IVD_RemoveCartridgeRequest", resourceCulture);
            }
        }
        
        public static string FilterCheckController_IVD_RemoveTissueRequest {
            get {
                return ResourceManager.GetString("FilterCheckController_IVD_RemoveTissueRequest", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_AutoCalibrationNotPossible {
            get {
                return ResourceManager.GetString("HardwareStatusController_AutoCalibrationNotPossible", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_CalibrationDataCouldNotBeRead {
            get {
                return ResourceManager.GetString("HardwareStatusController_CalibrationDataCouldNotBeRead", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_CartridgeInserted {
            get {
                return ResourceManager.GetString("HardwareStatusController_CartridgeInserted", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_CartridgeRemoved {
            get {
                return ResourceManager.GetString("HardwareStatusController_CartridgeRemoved", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_ErrorMessage {
            get {
                return ResourceManager.GetString("HardwareStatusController_ErrorMessage", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_ErrorMessage_Connecting {
            get {
                return ResourceManager.GetString("HardwareStatusController_ErrorMessage_Connecting", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_ErrorMessage_Disconnecting {
            get {
                return ResourceManager.GetString("HardwareStatusController_ErrorMessage_Disconnecting", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_ErrorMessage_Latch {
            get {
                return ResourceManager.GetString("HardwareStatusController_ErrorMessage_Latch", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_ErrorMessage_ReadId {
            get {
                return ResourceManager.GetString("HardwareStatusController_ErrorMessage_ReadId", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_ErrorMessage_Unlatch {
            get {
                return ResourceManager.GetString("HardwareStatusController_ErrorMessage_Unlatch", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_ErrorMessage_WriteId {
            get {
                return ResourceManager.GetString("HardwareStatusController_ErrorMessage_WriteId", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_ExpirationDateMissing {
            get {
                return ResourceManager.GetString("HardwareStatusController_ExpirationDateMissing", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_InstrumentConnected {
            get {
                return ResourceManager.GetString("HardwareStatusController_InstrumentConnected", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_InstrumentDisconnected {
            get {
                return ResourceManager.GetString("HardwareStatusController_InstrumentDisconnected", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_InstrumentStatusChanged {
            get {
                return ResourceManager.GetString("HardwareStatusController_InstrumentStatusChanged", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_InvalidComPortSetting {
            get {
                return ResourceManager.GetString("HardwareStatusController_InvalidComPortSetting", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_ListOfComPortsNotPopulated {
            get {
                return ResourceManager.GetString("HardwareStatusController_ListOfComPortsNotPopulated", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_LogCartridge {
            get {
                return ResourceManager.GetString("HardwareStatusController_LogCartridge", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_LogInstrumentStatus1 {
            get {
                return ResourceManager.GetString("HardwareStatusController_LogInstrumentStatus1", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_LogInstrumentStatus2 {
            get {
                return ResourceManager.GetString("HardwareStatusController_LogInstrumentStatus2", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_LogRevision {
            get {
                return ResourceManager.GetString("HardwareStatusController_LogRevision", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_SetInstrumentId {
            get {
                return ResourceManager.GetString("HardwareStatusController_SetInstrumentId", resourceCulture);
            }
        }
        
        public static string HardwareStatusController_UnknownCartridgeShortcut {
            get {
                return ResourceManager.GetString("HardwareStatusController_UnknownCartridgeShortcut", resourceCulture);
            }
        }
        
        public static string LeakageTestController_InitializeStateMachine_LeakageTestCanceled {
            get {
                return ResourceManager.GetString("LeakageTestController_InitializeStateMachine_LeakageTestCanceled", resourceCulture);
            }
        }
        
        public static string LeakageTestController_IVD_ChangeInternalN2SupplyRequest {
            get {
                return ResourceManager.GetString("LeakageTestController_IVD_ChangeInternalN2SupplyRequest", resourceCulture);
            }
        }
        
        public static string LeakageTestController_IVD_InsertExternalN2SupplyInputTubingRequest {
            get {
                return ResourceManager.GetString("LeakageTestController_IVD_InsertExternalN2SupplyInputTubingRequest", resourceCulture);
            }
        }
        
        public static string LeakageTestController_IVD_InternalExternalN2SupplyRequest {
            get {
                return ResourceManager.GetString("LeakageTestController_IVD_InternalExternalN2SupplyRequest", resourceCulture);
            }
        }
        
        public static string LeakageTestController_IVD_LeakageTestCanceledDuringPressureTest {
            get {
                return ResourceManager.GetString("LeakageTestController_IVD_LeakageTestCanceledDuringPressureTest", resourceCulture);
            }
        }
        
        public static string LeakageTestController_IVD_LeakageTestError {
            get {
                return ResourceManager.GetString("LeakageTestController_IVD_LeakageTestError", resourceCulture);
            }
        }
        
        public static string LeakageTestController_IVD_LeakageTestFailure {
            get {
                return ResourceManager.GetString("LeakageTestController_IVD_LeakageTestFailure", resourceCulture);
            }
        }
        
        public static string LeakageTestController_IVD_LeakageTestStarted {
            get {
                return ResourceManager.GetString("LeakageTestController_IVD_LeakageTestStarted", resourceCulture);
            }
        }
        
        public static string LeakageTestController_IVD_LeakageTestSucceeded {
            get {
                return ResourceManager.GetString("LeakageTestController_IVD_LeakageTestSucceeded", resourceCulture);
            }
        }
        
        public static string LeakageTestController_IVD_RemoveExternalN2SupplyInputTubingRequest {
            get {
                return ResourceManager.GetString("LeakageTestController_IVD_RemoveExternalN2SupplyInputTubingRequest", resourceCulture);
            }
        }

        public static string LongPurgeController_IVD_LongPurgeAborted {
            get {
                return ResourceManager.GetString("LongPurgeController_IVD_LongPurgeAborted", resourceCulture);
            }
        }
        
        public static string LongPurgeController_IVD_LongPurgeCanceled {
            get {
                return ResourceManager.GetString("LongPurgeController_IVD_LongPurgeCanceled", resourceCulture);
            }
        }
        
        public static string LongPurgeController_IVD_LongPurgeError {
            get {
                return ResourceManager.GetString("LongPurgeController_IVD_LongPurgeError", resourceCulture);
            }
        }
        
        public static string LongPurgeController_IVD_LongPurgeFailureNoCartridgeInserted {
            get {
                return ResourceManager.GetString("LongPurgeController_IVD_LongPurgeFailureNoCartridgeInserted", resourceCulture);
            }
        }
        
        public static string LongPurgeController_IVD_LongPurgeStarted {
            get {
                return ResourceManager.GetString("LongPurgeController_IVD_LongPurgeStarted", resourceCulture);
            }
        }
        
        public static string LongPurgeController_IVD_LongPurgeSucceeded {
            get {
                return ResourceManager.GetString("LongPurgeController_IVD_LongPurgeSucceeded", resourceCulture);
            }
        }
        
        public static string MaintenanceService_AbortExecution {
            get {
                return ResourceManager.GetString("MaintenanceService_AbortExecution", resourceCulture);
            }
        }
        
        public static string MaintenanceService_CancelMotorTeaching {
            get {
                return ResourceManager.GetString("MaintenanceService_CancelMotorTeaching", resourceCulture);
            }
        }
        
        public static string MaintenanceService_EmptyN2Bottle {
            get {
                return ResourceManager.GetString("MaintenanceService_EmptyN2Bottle", resourceCulture);
            }
        }
        
        public static string MaintenanceService_ExecuteAction {
            get {
                return ResourceManager.GetString("MaintenanceService_ExecuteAction", resourceCulture);
            }
        }
        
        public static string MaintenanceService_ExecuteFirmwareCommand {
            get {
                return ResourceManager.GetString("MaintenanceService_ExecuteFirmwareCommand", resourceCulture);
            }
        }
        
        public static string MaintenanceService_ExecuteInstrumentCommand {
            get {
                return ResourceManager.GetString("MaintenanceService_ExecuteInstrumentCommand", resourceCulture);
            }
        }
        
        public static string MaintenanceService_GetInstrumentCommandNames {
            get {
                return ResourceManager.GetString("MaintenanceService_GetInstrumentCommandNames", resourceCulture);
            }
        }
        
        public static string MaintenanceService_GetMotorCoordinates {
            get {
                return ResourceManager.GetString("MaintenanceService_GetMotorCoordinates", resourceCulture);
            }
        }
        
        public static string MaintenanceService_InitMotorTeaching {
            get {
                return ResourceManager.GetString("MaintenanceService_InitMotorTeaching", resourceCulture);
            }
        }
        
        public static string MaintenanceService_LatchCartridge {
            get {
                return ResourceManager.GetString("MaintenanceService_LatchCartridge", resourceCulture);
            }
        }
        
        public static string MaintenanceService_Load {
            get {
                return ResourceManager.GetString("MaintenanceService_Load", resourceCulture);
            }
        }
        
        public static string MaintenanceService_LongPurge {
            get {
                return ResourceManager.GetString("MaintenanceService_LongPurge", resourceCulture);
            }
        }
        
        public static string MaintenanceService_MoveMotorStep {
            get {
                return ResourceManager.GetString("MaintenanceService_MoveMotorStep", resourceCulture);
            }
        }
        
        public static string MaintenanceService_MoveToHome {
            get {
                return ResourceManager.GetString("MaintenanceService_MoveToHome", resourceCulture);
            }
        }
        
        public static string MaintenanceService_MoveToMotorPosition {
            get {
                return ResourceManager.GetString("MaintenanceService_MoveToMotorPosition", resourceCulture);
            }
        }
        
        public static string MaintenanceService_MoveToVerticalPosition {
            get {
                return ResourceManager.GetString("MaintenanceService_MoveToVerticalPosition", resourceCulture);
            }
        }
        
        public static string MaintenanceService_NegativeMotorCoordinates {
            get {
                return ResourceManager.GetString("MaintenanceService_NegativeMotorCoordinates", resourceCulture);
            }
        }
        
        public static string MaintenanceService_OnResponse {
            get {
                return ResourceManager.GetString("MaintenanceService_OnResponse", resourceCulture);
            }
        }
        
        public static string MaintenanceService_Park {
            get {
                return ResourceManager.GetString("MaintenanceService_Park", resourceCulture);
            }
        }
        
        public static string MaintenanceService_PositionNotSupported {
            get {
                return ResourceManager.GetString("MaintenanceService_PositionNotSupported", resourceCulture);
            }
        }
        
        public static string MaintenanceService_Purge {
            get {
                return ResourceManager.GetString("MaintenanceService_Purge", resourceCulture);
            }
        }
        
        public static string MaintenanceService_PurgeFilterCheck {
            get {
                return ResourceManager.GetString("MaintenanceService_PurgeFilterCheck", resourceCulture);
            }
        }
        
        public static string MaintenanceService_ReadCurrentAbsolutePosition {
            get {
                return ResourceManager.GetString("MaintenanceService_ReadCurrentAbsolutePosition", resourceCulture);
            }
        }
        
        public static string MaintenanceService_ReadMotorCoordinates {
            get {
                return ResourceManager.GetString("MaintenanceService_ReadMotorCoordinates", resourceCulture);
            }
        }
        
        public static string MaintenanceService_SetHeight {
            get {
                return ResourceManager.GetString("MaintenanceService_SetHeight", resourceCulture);
            }
        }
        
        public static string MaintenanceService_SetMotorTeachingValues {
            get {
                return ResourceManager.GetString("MaintenanceService_SetMotorTeachingValues", resourceCulture);
            }
        }
        
        public static string MaintenanceService_UnlatchCartridge {
            get {
                return ResourceManager.GetString("MaintenanceService_UnlatchCartridge", resourceCulture);
            }
        }
        
        public static string MovementCheckController_IVD_MovementCheckCanceled {
            get {
                return ResourceManager.GetString("MovementCheckController_IVD_MovementCheckCanceled", resourceCulture);
            }
        }
        
        public static string MovementCheckController_IVD_MovementCheckError {
            get {
                return ResourceManager.GetString("MovementCheckController_IVD_MovementCheckError", resourceCulture);
            }
        }
        
        public static string MovementCheckController_IVD_MovementCheckFailed {
            get {
                return ResourceManager.GetString("MovementCheckController_IVD_MovementCheckFailed", resourceCulture);
            }
        }
        
        public static string MovementCheckController_IVD_MovementCheckStarted {
            get {
                return ResourceManager.GetString("MovementCheckController_IVD_MovementCheckStarted", resourceCulture);
            }
        }
        
        public static string MovementCheckController_IVD_MovementCheckSucceeded {
            get {
                return ResourceManager.GetString("MovementCheckController_IVD_MovementCheckSucceeded", resourceCulture);
            }
        }
        
        public static string PurgeController_IVD_PurgeAborted {
            get {
                return ResourceManager.GetString("PurgeController_IVD_PurgeAborted", resourceCulture);
            }
        }
        
        public static string PurgeController_IVD_PurgeCanceled {
            get {
                return ResourceManager.GetString("PurgeController_IVD_PurgeCanceled", resourceCulture);
            }
        }
        
        public static string PurgeController_IVD_PurgeError {
            get {
                return ResourceManager.GetString("PurgeController_IVD_PurgeError", resourceCulture);
            }
        }
        
        public static string PurgeController_IVD_PurgeFailureNoCartridgeInserted {
            get {
                return ResourceManager.GetString("PurgeController_IVD_PurgeFailureNoCartridgeInserted", resourceCulture);
            }
        }
        
        public static string PurgeController_IVD_PurgeStarted {
            get {
                return ResourceManager.GetString("PurgeController_IVD_PurgeStarted", resourceCulture);
            }
        }
        
        public static string PurgeController_IVD_PurgeSucceeded {
            get {
                return ResourceManager.GetString("PurgeController_IVD_PurgeSucceeded", resourceCulture);
            }
        }
        
        public static string RunControllerAdapter_ResponseForAbortedRequestIgnored {
            get {
                return ResourceManager.GetString("RunControllerAdapter_ResponseForAbortedRequestIgnored", resourceCulture);
            }
        }
        
        public static string TestService_AbortExecution {
            get {
                return ResourceManager.GetString("TestService_AbortExecution", resourceCulture);
            }
        }
        
        public static string TestService_BuildUpInternalPressure {
            get {
                return ResourceManager.GetString("TestService_BuildUpInternalPressure", resourceCulture);
            }
        }
        
        public static string TestService_CheckPressure {
            get {
                return ResourceManager.GetString("TestService_CheckPressure", resourceCulture);
            }
        }
        
        public static string TestService_CloseMainValve {
            get {
                return ResourceManager.GetString("TestService_CloseMainValve", resourceCulture);
            }
        }
        
        public static string TestService_CopyToTroubleshootFolder {
            get {
                return ResourceManager.GetString("TestService_CopyToTroubleshootFolder", resourceCulture);
            }
        }
        
        public static string TestService_InitialMoveToHome {
            get {
                return ResourceManager.GetString("TestService_InitialMoveToHome", resourceCulture);
            }
        }
        
        public static string TestService_MovementCheckError {
            get {
                return ResourceManager.GetString("TestService_MovementCheckError", resourceCulture);
            }
        }
        
        public static string TestService_MovementCheckPerformed {
            get {
                return ResourceManager.GetString("TestService_MovementCheckPerformed", resourceCulture);
            }
        }
        
        public static string TestService_OpenMainValve {
            get {
                return ResourceManager.GetString("TestService_OpenMainValve", resourceCulture);
            }
        }
        
        public static string TestService_OpenPurgeValve {
            get {
                return ResourceManager.GetString("TestService_OpenPurgeValve", resourceCulture);
            }
        }
        
        public static string TestService_PressureTest {
            get {
                return ResourceManager.GetString("TestService_PressureTest", resourceCulture);
            }
        }
        
        public static string TestService_SystemTestSaved {
            get {
                return ResourceManager.GetString("TestService_SystemTestSaved", resourceCulture);
            }
        }
    }
}
