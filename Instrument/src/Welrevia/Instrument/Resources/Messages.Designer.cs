namespace Welrevia.Instrument.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen R dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::iCFXCAGQcK2p8IyoU6.snd5hxL6SKiL9H8g8w))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welrevia.Instrument.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Device not ready (afbi device unplugged/disconnected) ähnelt.
        /// </summary>
        public static string DetectorTest_DeviceNotReady {
            get {
                return ResourceManager.GetString("DetectorTest_DeviceNotReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ungültige Länge Kartuschen-ID ähnelt.
        /// </summary>
        public static string HardwareStatusController_CartridgeIdWrongLength {
            get {
                return ResourceManager.GetString("HardwareStatusController_CartridgeIdWrongLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execution error during calling of firmware command ähnelt.
        /// </summary>
        public static string HardwareStatusController_ExecutionError {
            get {
                return ResourceManager.GetString("HardwareStatusController_ExecutionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Instrument ID is too long ähnelt.
        /// </summary>
        public static string HardwareStatusController_InstrumentIdTooLong {
            get {
                return ResourceManager.GetString("HardwareStatusController_InstrumentIdTooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wrong Cartridge ID format ähnelt.
        /// </summary>
        public static string HardwareStatusController_WrongCartridgeIdFormat {
            get {
                return ResourceManager.GetString("HardwareStatusController_WrongCartridgeIdFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cartridge door is open ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_CARTRIDGE_DOOR_OPEN {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_CARTRIDGE_DOOR_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The command expects more time to be executed ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_COMMAND_TIMEOUT {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_COMMAND_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Corrupt status ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_CORRUPT_DATA {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_CORRUPT_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Device busy ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_DEVICE_BUSY {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_DEVICE_BUSY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Device not available ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_DEVICE_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_DEVICE_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die High Voltage error ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_HIGHVOLTAGE_ERROR {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_HIGHVOLTAGE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Invalid command ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_INVALID_COMMAND {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_INVALID_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Invalid parameter ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_INVALID_PARAMETER {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_INVALID_PARAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Callback not registered ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_MISSING_CALLBACK {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_MISSING_CALLBACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Movement failed ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_MOVEMENT_FAILED {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_MOVEMENT_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No calibration runs are available ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_NO_CALIBRATION_RUNS {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_NO_CALIBRATION_RUNS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Missing parameter cartridge key ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_NO_CARTRIDGE_KEY {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_NO_CARTRIDGE_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No error ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_NO_ERROR {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_NO_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No regular runs are available ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_NO_REGULAR_RUNS {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_NO_REGULAR_RUNS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PMT Spannungs-Error ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_PMTVOLTAGE_ERROR {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_PMTVOLTAGE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sample door is open ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_SAMPLE_DOOR_OPEN {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_SAMPLE_DOOR_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sensor malfunction ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_SENSOR_MALFUNCTION {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_SENSOR_MALFUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unexpected response from firmware ähnelt.
        /// </summary>
        public static string INSTRUMENTCORE_ERR_UNEXPECTED_RESPONSE {
            get {
                return ResourceManager.GetString("INSTRUMENTCORE_ERR_UNEXPECTED_RESPONSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leakage test failed ähnelt.
        /// </summary>
        public static string LeakageTest_Failure {
            get {
                return ResourceManager.GetString("LeakageTest_Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die To fix this, you need to fix the master kit. First make sure you insert a new cartridge and PAR len ähnelt.
        /// </summary>
        public static string LeakageTest_SuccessPart1 {
            get {
                return ResourceManager.GetString("LeakageTest_SuccessPart1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die To avoid the leakage test failing, first make sure you insert a new cartridge before you start the test ähnelt.
        /// </summary>
        public static string LeakageTest_SuccessPart2 {
            get {
                return ResourceManager.GetString("LeakageTest_SuccessPart2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abort execution ähnelt.
        /// </summary>
        public static string MaintenanceFunction_AbortExecution {
            get {
                return ResourceManager.GetString("MaintenanceFunction_AbortExecution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Empty N2 Bottle ähnelt.
        /// </summary>
        public static string MaintenanceFunction_EmptyN2Bottle {
            get {
                return ResourceManager.GetString("MaintenanceFunction_EmptyN2Bottle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execute Action ähnelt.
        /// </summary>
        public static string MaintenanceFunction_ExecuteAction {
            get {
                return ResourceManager.GetString("MaintenanceFunction_ExecuteAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execute Firmware Command ähnelt.
        /// </summary>
        public static string MaintenanceFunction_ExecuteFirmwareCommand {
            get {
                return ResourceManager.GetString("MaintenanceFunction_ExecuteFirmwareCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execute Instrument Command ähnelt.
        /// </summary>
        public static string MaintenanceFunction_ExecuteInstrumentCommand {
            get {
                return ResourceManager.GetString("MaintenanceFunction_ExecuteInstrumentCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Get Instrument Command Names ähnelt.
        /// </summary>
        public static string MaintenanceFunction_GetInstrumentCommandNames {
            get {
                return ResourceManager.GetString("MaintenanceFunction_GetInstrumentCommandNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Get motor coordinates ähnelt.
        /// </summary>
        public static string MaintenanceFunction_GetMotorCoordinates {
            get {
                return ResourceManager.GetString("MaintenanceFunction_GetMotorCoordinates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Init motor teaching ähnelt.
        /// </summary>
        public static string MaintenanceFunction_InitMotorTeaching {
            get {
                return ResourceManager.GetString("MaintenanceFunction_InitMotorTeaching", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Latch cartridge ähnelt.
        /// </summary>
        public static string MaintenanceFunction_LatchCartridge {
            get {
                return ResourceManager.GetString("MaintenanceFunction_LatchCartridge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Load ähnelt.
        /// </summary>
        public static string MaintenanceFunction_Load {
            get {
                return ResourceManager.GetString("MaintenanceFunction_Load", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Long Purge ähnelt.
        /// </summary>
        public static string MaintenanceFunction_LongPurge {
            get {
                return ResourceManager.GetString("MaintenanceFunction_LongPurge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Move motor (define steps) ähnelt.
        /// </summary>
        public static string MaintenanceFunction_MoveMotorStep {
            get {
                return ResourceManager.GetString("MaintenanceFunction_MoveMotorStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execute / Abort HOME Movement ähnelt.
        /// </summary>
        public static string MaintenanceFunction_MoveToHome {
            get {
                return ResourceManager.GetString("MaintenanceFunction_MoveToHome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Move to motor position ähnelt.
        /// </summary>
        public static string MaintenanceFunction_MoveToMotorPosition {
            get {
                return ResourceManager.GetString("MaintenanceFunction_MoveToMotorPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Move to vertical position 0 ähnelt.
        /// </summary>
        public static string MaintenanceFunction_MoveToVerticalPosition_0 {
            get {
                return ResourceManager.GetString("MaintenanceFunction_MoveToVerticalPosition_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Move to vertical position 1 ähnelt.
        /// </summary>
        public static string MaintenanceFunction_MoveToVerticalPosition_1 {
            get {
                return ResourceManager.GetString("MaintenanceFunction_MoveToVerticalPosition_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Move to vertical position 2 ähnelt.
        /// </summary>
        public static string MaintenanceFunction_MoveToVerticalPosition_2 {
            get {
                return ResourceManager.GetString("MaintenanceFunction_MoveToVerticalPosition_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die None ähnelt.
        /// </summary>
        public static string MaintenanceFunction_None {
            get {
                return ResourceManager.GetString("MaintenanceFunction_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Park ähnelt.
        /// </summary>
        public static string MaintenanceFunction_Park {
            get {
                return ResourceManager.GetString("MaintenanceFunction_Park", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Purge ähnelt.
        /// </summary>
        public static string MaintenanceFunction_Purge {
            get {
                return ResourceManager.GetString("MaintenanceFunction_Purge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Read current absolute position ähnelt.
        /// </summary>
        public static string MaintenanceFunction_ReadCurrentAbsolutePosition {
            get {
                return ResourceManager.GetString("MaintenanceFunction_ReadCurrentAbsolutePosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set motor teaching values. ähnelt.
        /// </summary>
        public static string MaintenanceFunction_SetMotorTeachingValues {
            get {
                return ResourceManager.GetString("MaintenanceFunction_SetMotorTeachingValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unlatch cartridge ähnelt.
        /// </summary>
        public static string MaintenanceFunction_UnlatchCartridge {
            get {
                return ResourceManager.GetString("MaintenanceFunction_UnlatchCartridge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Latch cartridge not possible since because the cartridge door is closed. ähnelt.
        /// </summary>
        public static string MaintenanceService_CartridgeDoorClosedLatch {
            get {
                return ResourceManager.GetString("MaintenanceService_CartridgeDoorClosedLatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Purge not possible since because the cartridge door is closed. ähnelt.
        /// </summary>
        public static string MaintenanceService_CartridgeDoorClosedPurge {
            get {
                return ResourceManager.GetString("MaintenanceService_CartridgeDoorClosedPurge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cartridge Id not available. Please insert a cartridge. ähnelt.
        /// </summary>
        public static string MaintenanceService_CartridgeNotInserted {
            get {
                return ResourceManager.GetString("MaintenanceService_CartridgeNotInserted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Instrument command performed: {0} ähnelt.
        /// </summary>
        public static string MaintenanceService_CommandPerformed {
            get {
                return ResourceManager.GetString("MaintenanceService_CommandPerformed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execution not allowed! Control via terminal is not allowed! ähnelt.
        /// </summary>
        public static string MaintenanceService_ControlInstrumentViaTerminalPermissionMissing {
            get {
                return ResourceManager.GetString("MaintenanceService_ControlInstrumentViaTerminalPermissionMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die To perform this test first connect an afbi instance to the Welrevia instrument and switch it on! ähnelt.
        /// </summary>
        public static string MaintenanceService_DeviceNotConnected {
            get {
                return ResourceManager.GetString("MaintenanceService_DeviceNotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Empty N2 bottle is not allowed because the service environment is not enabled. ähnelt.
        /// </summary>
        public static string MaintenanceService_EmptyN2BottlePermissionMissing {
            get {
                return ResourceManager.GetString("MaintenanceService_EmptyN2BottlePermissionMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error ähnelt.
        /// </summary>
        public static string MaintenanceService_Error {
            get {
                return ResourceManager.GetString("MaintenanceService_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No maintenance function specified. ähnelt.
        /// </summary>
        public static string MaintenanceService_Error_No_Function {
            get {
                return ResourceManager.GetString("MaintenanceService_Error_No_Function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execution error. Check again. ähnelt.
        /// </summary>
        public static string MaintenanceService_ExecutionError {
            get {
                return ResourceManager.GetString("MaintenanceService_ExecutionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The used firmware command ist not in the allowed list ou fo firmware command default error messages. ähnelt.
        /// </summary>
        public static string MaintenanceService_FirmwareCommandNotInList {
            get {
                return ResourceManager.GetString("MaintenanceService_FirmwareCommandNotInList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execution not allowed because firmware is busy or unavailable! ähnelt.
        /// </summary>
        public static string MaintenanceService_InstrumentCallAlreadyRunning {
            get {
                return ResourceManager.GetString("MaintenanceService_InstrumentCallAlreadyRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Latch cartridge not possible since because the service environment is not enabled. ähnelt.
        /// </summary>
        public static string MaintenanceService_LatchPermissionMissing {
            get {
                return ResourceManager.GetString("MaintenanceService_LatchPermissionMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leakage rate overflow detected ähnelt.
        /// </summary>
        public static string MaintenanceService_LeakageRateOverflow {
            get {
                return ResourceManager.GetString("MaintenanceService_LeakageRateOverflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The motor coordinates are not properly set! ähnelt.
        /// </summary>
        public static string MaintenanceService_MotorCoordinatesNotSet {
            get {
                return ResourceManager.GetString("MaintenanceService_MotorCoordinatesNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motor teaching is not possible since because the service environment is not enabled. ähnelt.
        /// </summary>
        public static string MaintenanceService_MotorTeachingPermissionMissing {
            get {
                return ResourceManager.GetString("MaintenanceService_MotorTeachingPermissionMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Overflow detected during motor teaching. Operation failed. ähnelt.
        /// </summary>
        public static string MaintenanceService_OverflowInSetMotorTeaching {
            get {
                return ResourceManager.GetString("MaintenanceService_OverflowInSetMotorTeaching", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Purge not possible since because the service environment is not enabled. ähnelt.
        /// </summary>
        public static string MaintenanceService_PurgePermissionMissing {
            get {
                return ResourceManager.GetString("MaintenanceService_PurgePermissionMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unlatch cartridge not possible since because the service environment is not enabled. ähnelt.
        /// </summary>
        public static string MaintenanceService_UnlatchPermissionMissing {
            get {
                return ResourceManager.GetString("MaintenanceService_UnlatchPermissionMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wrong parameter count. Check param array length! ähnelt.
        /// </summary>
        public static string MaintenanceService_WrongParamCount {
            get {
                return ResourceManager.GetString("MaintenanceService_WrongParamCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Param array has invalid entries. Check data types! ähnelt.
        /// </summary>
        public static string MaintenanceService_WrongParamType {
            get {
                return ResourceManager.GetString("MaintenanceService_WrongParamType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motor is in zero position. Cannot move any further. ähnelt.
        /// </summary>
        public static string MaintenanceService_ZeroReached {
            get {
                return ResourceManager.GetString("MaintenanceService_ZeroReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unexpected error ({0}): ({1}) ähnelt.
        /// </summary>
        public static string MaintenanceWorkflows_UnexpectedError {
            get {
                return ResourceManager.GetString("MaintenanceWorkflows_UnexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Run controller is still running ähnelt.
        /// </summary>
        public static string RunControllerAdapter_IsBusy {
            get {
                return ResourceManager.GetString("RunControllerAdapter_IsBusy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unknown method name [{0}] in the A-Sync communication ähnelt.
        /// </summary>
        public static string RunControllerAdapter_UnknownMethod {
            get {
                return ResourceManager.GetString("RunControllerAdapter_UnknownMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The method {0} shouldn´t be called with the M2M async channel ähnelt.
        /// </summary>
        public static string RunControllerAdapter_WrongAsyncMethod {
            get {
                return ResourceManager.GetString("RunControllerAdapter_WrongAsyncMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The given request number does not exist in the M2M channel ähnelt.
        /// </summary>
        public static string RunControllerAdapter_WrongRequestNumber {
            get {
                return ResourceManager.GetString("RunControllerAdapter_WrongRequestNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error during System check! ähnelt.
        /// </summary>
        public static string SystemCheck_GenericError {
            get {
                return ResourceManager.GetString("SystemCheck_GenericError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cartridge inserted during movement check ähnelt.
        /// </summary>
        public static string TestService_CartridgeInsertedDuringMovementCheck {
            get {
                return ResourceManager.GetString("TestService_CartridgeInsertedDuringMovementCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verification of access to folder by copy of instrument config xml is not possible - use of XCopy is not permitted? ähnelt.
        /// </summary>
        public static string TestService_CopyToTroubleshootFolderNotPermitted {
            get {
                return ResourceManager.GetString("TestService_CopyToTroubleshootFolderNotPermitted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die During the Detector test an error occured. ähnelt.
        /// </summary>
        public static string TestService_DetectorTestError {
            get {
                return ResourceManager.GetString("TestService_DetectorTestError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execution not allowed! Uploaded instrument firmware version is too old! ähnelt.
        /// </summary>
        public static string TestService_DetectorTestNotPermitted {
            get {
                return ResourceManager.GetString("TestService_DetectorTestNotPermitted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Detector test not possible because since the service environment is disabled. ähnelt.
        /// </summary>
        public static string TestService_DetectorTestPermissionMissing {
            get {
                return ResourceManager.GetString("TestService_DetectorTestPermissionMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Device isnt connected. Please connect an instance of afbi to the instrument and switch it on. ähnelt.
        /// </summary>
        public static string TestService_DeviceNotConnected {
            get {
                return ResourceManager.GetString("TestService_DeviceNotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execution error! ähnelt.
        /// </summary>
        public static string TestService_ExecutionError {
            get {
                return ResourceManager.GetString("TestService_ExecutionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execution error: {0} ähnelt.
        /// </summary>
        public static string TestService_ExecutionError_Message {
            get {
                return ResourceManager.GetString("TestService_ExecutionError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execution not allowed because firmware is busy or unavailable! ähnelt.
        /// </summary>
        public static string TestService_InstrumentCallAlreadyRunning {
            get {
                return ResourceManager.GetString("TestService_InstrumentCallAlreadyRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die During the leakage test an error occured. ähnelt.
        /// </summary>
        public static string TestService_LeakageTestError {
            get {
                return ResourceManager.GetString("TestService_LeakageTestError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leakage test FAILED for {0}!
        ///Pressure in setup declined: {1} from {2} to {3} hPa over {4} seconds.
        ///
        /// ähnelt.
        /// </summary>
        public static string TestService_LeakageTestNotPermitted {
            get {
                return ResourceManager.GetString("TestService_LeakageTestNotPermitted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Loggingfile name for run controller ähnelt.
        /// </summary>
        public static string TestService_LogFileNameTemplate {
            get {
                return ResourceManager.GetString("TestService_LogFileNameTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sensor movement check not possible since because the service environment is not enabled. ähnelt.
        /// </summary>
        public static string TestService_SensorMovementCheckPermissionMissing {
            get {
                return ResourceManager.GetString("TestService_SensorMovementCheckPermissionMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service environment isnt enabled. ähnelt.
        /// </summary>
        public static string TestService_ServiceEnvironmentPermissionMissing {
            get {
                return ResourceManager.GetString("TestService_ServiceEnvironmentPermissionMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Copying of instrument config xml to your trooubleshoot folder failed! ähnelt.
        /// </summary>
        public static string TestService_TroubleshootCopyError {
            get {
                return ResourceManager.GetString("TestService_TroubleshootCopyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge für den Troubleshoot-Unterordner in My Documents.
        /// </summary>
        public static string TestService_TroubleShootSubFolder {
            get {
                return ResourceManager.GetString("TestService_TroubleShootSubFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Saving of system chek (log-) data was not possible because the instrument configuration is not editable - check your privileges. ähnelt.
        /// </summary>
        public static string TestService_WritePermissionMissing {
            get {
                return ResourceManager.GetString("TestService_WritePermissionMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wrong number of a valid detection channel: Could be 00 or 01! ähnelt.
        /// </summary>
        public static string TestService_WrongChannelNumber {
            get {
                return ResourceManager.GetString("TestService_WrongChannelNumber", resourceCulture);
            }
        }
    }
}
