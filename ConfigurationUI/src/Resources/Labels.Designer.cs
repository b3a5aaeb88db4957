namespace Welrevia.ConfigurationUI.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ".ResX"-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Labels {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Labels() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welrevia.ConfigurationUI.Resources.Labels", typeof(Labels).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die ProfileManager ähnelt.
        /// </summary>
        public static string ConfigUI_ProfileManager_tab {
            get {
                return ResourceManager.GetString("ConfigUI.ProfileManager.tab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings ähnelt.
        /// </summary>
        public static string ConfigUI_Settings_tab {
            get {
                return ResourceManager.GetString("ConfigUI.Settings.tab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UserManager ähnelt.
        /// </summary>
        public static string ConfigUI_UserManager_tab {
            get {
                return ResourceManager.GetString("ConfigUI.UserManager.tab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Analysis Profile ähnelt.
        /// </summary>
        public static string ProfileManager_AnalysisProfile {
            get {
                return ResourceManager.GetString("ProfileManager.AnalysisProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Binary Peak Profile ähnelt.
        /// </summary>
        public static string ProfileManager_BinaryPeakProfile {
            get {
                return ResourceManager.GetString("ProfileManager.BinaryPeakProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Create Date ähnelt.
        /// </summary>
        public static string ProfileManager_CreatedDate {
            get {
                return ResourceManager.GetString("ProfileManager.CreatedDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete ähnelt.
        /// </summary>
        public static string ProfileManager_Delete {
            get {
                return ResourceManager.GetString("ProfileManager.Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Message ähnelt.
        /// </summary>
        public static string ProfileManager_Message {
            get {
                return ResourceManager.GetString("ProfileManager.Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Method Editor Profile ähnelt.
        /// </summary>
        public static string ProfileManager_MethodEditorProfile {
            get {
                return ResourceManager.GetString("ProfileManager.MethodEditorProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string ProfileManager_Name {
            get {
                return ResourceManager.GetString("ProfileManager.Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preview Report ähnelt.
        /// </summary>
        public static string ProfileManager_Print {
            get {
                return ResourceManager.GetString("ProfileManager.Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Process Profile ähnelt.
        /// </summary>
        public static string ProfileManager_ProcessProfile {
            get {
                return ResourceManager.GetString("ProfileManager.ProcessProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profile Type ähnelt.
        /// </summary>
        public static string ProfileManager_ProfileType {
            get {
                return ResourceManager.GetString("ProfileManager.ProfileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference Marker Table ähnelt.
        /// </summary>
        public static string ProfileManager_ReferenceMarkertable {
            get {
                return ResourceManager.GetString("ProfileManager.ReferenceMarkertable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Report Export Profile ähnelt.
        /// </summary>
        public static string ProfileManager_ReportExportProfile {
            get {
                return ResourceManager.GetString("ProfileManager.ReportExportProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Size Marker Table ähnelt.
        /// </summary>
        public static string ProfileManager_SizeMarkertable {
            get {
                return ResourceManager.GetString("ProfileManager.SizeMarkertable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LastChange Date ähnelt.
        /// </summary>
        public static string ProfileManager_UpdatedDate {
            get {
                return ResourceManager.GetString("ProfileManager.UpdatedDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 21 CFR Part 11 Support ähnelt.
        /// </summary>
        public static string SettingsEditor_21CfrPart11Support {
            get {
                return ResourceManager.GetString("SettingsEditor.21CfrPart11Support", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Authentic ähnelt.
        /// </summary>
        public static string SettingsEditor_Authentic {
            get {
                return ResourceManager.GetString("SettingsEditor.Authentic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auto Lock ähnelt.
        /// </summary>
        public static string SettingsEditor_AutoLock {
            get {
                return ResourceManager.GetString("SettingsEditor.AutoLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min ähnelt.
        /// </summary>
        public static string SettingsEditor_AutoLockUnits {
            get {
                return ResourceManager.GetString("SettingsEditor.AutoLockUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Browse... ähnelt.
        /// </summary>
        public static string SettingsEditor_Browse {
            get {
                return ResourceManager.GetString("SettingsEditor.Browse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Buffer Lot Ids ähnelt.
        /// </summary>
        public static string SettingsEditor_BufferLotIds {
            get {
                return ResourceManager.GetString("SettingsEditor.BufferLotIds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cartridge Id ähnelt.
        /// </summary>
        public static string SettingsEditor_CartridgeId {
            get {
                return ResourceManager.GetString("SettingsEditor.CartridgeId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die COM Channel ähnelt.
        /// </summary>
        public static string SettingsEditor_Comchannel {
            get {
                return ResourceManager.GetString("SettingsEditor.Comchannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Confirm connection on new COM port: ähnelt.
        /// </summary>
        public static string SettingsEditor_ConfirmConnectOnNewComPort {
            get {
                return ResourceManager.GetString("SettingsEditor.ConfirmConnectOnNewComPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connect through new port: ähnelt.
        /// </summary>
        public static string SettingsEditor_ConnectThroughNewPort {
            get {
                return ResourceManager.GetString("SettingsEditor.ConnectThroughNewPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Counter ähnelt.
        /// </summary>
        public static string SettingsEditor_Counter {
            get {
                return ResourceManager.GetString("SettingsEditor.Counter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Date ähnelt.
        /// </summary>
        public static string SettingsEditor_Date {
            get {
                return ResourceManager.GetString("SettingsEditor.Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Directories ähnelt.
        /// </summary>
        public static string SettingsEditor_Directories {
            get {
                return ResourceManager.GetString("SettingsEditor.Directories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Directory: ähnelt.
        /// </summary>
        public static string SettingsEditor_Directory {
            get {
                return ResourceManager.GetString("SettingsEditor.Directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Example: ähnelt.
        /// </summary>
        public static string SettingsEditor_Example {
            get {
                return ResourceManager.GetString("SettingsEditor.Example", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die False color rendering ähnelt.
        /// </summary>
        public static string SettingsEditor_FalseColorRendering {
            get {
                return ResourceManager.GetString("SettingsEditor.FalseColorRendering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gel image appearance ähnelt.
        /// </summary>
        public static string SettingsEditor_GelImageRepresenetation {
            get {
                return ResourceManager.GetString("SettingsEditor.GelImageRepresenetation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Generate UniqueRunId ähnelt.
        /// </summary>
        public static string SettingsEditor_GeneratePlateId {
            get {
                return ResourceManager.GetString("SettingsEditor.GeneratePlateId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global settings ähnelt.
        /// </summary>
        public static string SettingsEditor_GlobalSettings {
            get {
                return ResourceManager.GetString("SettingsEditor.GlobalSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string SettingsEditor_Id {
            get {
                return ResourceManager.GetString("SettingsEditor.Id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Instrument ähnelt.
        /// </summary>
        public static string SettingsEditor_Instrument {
            get {
                return ResourceManager.GetString("SettingsEditor.Instrument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inverse ähnelt.
        /// </summary>
        public static string SettingsEditor_Inverse {
            get {
                return ResourceManager.GetString("SettingsEditor.Inverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Latch cartridge automatically ähnelt.
        /// </summary>
        public static string SettingsEditor_LatchCartridgeAutomatically {
            get {
                return ResourceManager.GetString("SettingsEditor.LatchCartridgeAutomatically", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 10 KB ähnelt.
        /// </summary>
        public static string SettingsEditor_LogFileLengthUnits {
            get {
                return ResourceManager.GetString("SettingsEditor.LogFileLengthUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Log files (.log):	ähnelt.
        /// </summary>
        public static string SettingsEditor_LogFileLevel {
            get {
                return ResourceManager.GetString("SettingsEditor.LogFileLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Log files ähnelt.
        /// </summary>
        public static string SettingsEditor_LogFiles {
            get {
                return ResourceManager.GetString("SettingsEditor.LogFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Log type: ähnelt.
        /// </summary>
        public static string SettingsEditor_LogType {
            get {
                return ResourceManager.GetString("SettingsEditor.LogType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximum log level (Require restart!): ähnelt.
        /// </summary>
        public static string SettingsEditor_MainLogLevel {
            get {
                return ResourceManager.GetString("SettingsEditor.MainLogLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Marker Lot Ids ähnelt.
        /// </summary>
        public static string SettingsEditor_MarkerLotIds {
            get {
                return ResourceManager.GetString("SettingsEditor.MarkerLotIds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximum failed logins to deactivate user account: ähnelt.
        /// </summary>
        public static string SettingsEditor_MaxFailedLogins {
            get {
                return ResourceManager.GetString("SettingsEditor.MaxFailedLogins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximum log file size: ähnelt.
        /// </summary>
        public static string SettingsEditor_MaxLogFileLength {
            get {
                return ResourceManager.GetString("SettingsEditor.MaxLogFileLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximum number of log files history: ähnelt.
        /// </summary>
        public static string SettingsEditor_MaxLogFiles {
            get {
                return ResourceManager.GetString("SettingsEditor.MaxLogFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Order ähnelt.
        /// </summary>
        public static string SettingsEditor_Order {
            get {
                return ResourceManager.GetString("SettingsEditor.Order", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Peak Labeling ähnelt.
        /// </summary>
        public static string SettingsEditor_PeakLabels {
            get {
                return ResourceManager.GetString("SettingsEditor.PeakLabels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Base pair ähnelt.
        /// </summary>
        public static string SettingsEditor_PeakLabelType1 {
            get {
                return ResourceManager.GetString("SettingsEditor.PeakLabelType1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nucleotides ähnelt.
        /// </summary>
        public static string SettingsEditor_PeakLabelType2 {
            get {
                return ResourceManager.GetString("SettingsEditor.PeakLabelType2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Perform instrument calibration automatically ähnelt.
        /// </summary>
        public static string SettingsEditor_PerformCalibrationAutomatically {
            get {
                return ResourceManager.GetString("SettingsEditor.PerformCalibrationAutomatically", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} (Your private settings) ähnelt.
        /// </summary>
        public static string SettingsEditor_PrivateSettings {
            get {
                return ResourceManager.GetString("SettingsEditor.PrivateSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ask for sample information ähnelt.
        /// </summary>
        public static string SettingsEditor_ProvideSampleInformation {
            get {
                return ResourceManager.GetString("SettingsEditor.ProvideSampleInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reconnect through new port: ähnelt.
        /// </summary>
        public static string SettingsEditor_ReconnectThroughNewPort {
            get {
                return ResourceManager.GetString("SettingsEditor.ReconnectThroughNewPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rise time ähnelt.
        /// </summary>
        public static string SettingsEditor_RiseTime {
            get {
                return ResourceManager.GetString("SettingsEditor.RiseTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die s ähnelt.
        /// </summary>
        public static string SettingsEditor_RiseTimeUnit {
            get {
                return ResourceManager.GetString("SettingsEditor.RiseTimeUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save in network folder ähnelt.
        /// </summary>
        public static string SettingsEditor_SaveInNetworkFolder {
            get {
                return ResourceManager.GetString("SettingsEditor.SaveInNetworkFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings scope ähnelt.
        /// </summary>
        public static string SettingsEditor_SettingsScope {
            get {
                return ResourceManager.GetString("SettingsEditor.SettingsScope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Time ähnelt.
        /// </summary>
        public static string SettingsEditor_Time {
            get {
                return ResourceManager.GetString("SettingsEditor.Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apply ähnelt.
        /// </summary>
        public static string UserEditor_btnApply {
            get {
                return ResourceManager.GetString("UserEditor.btnApply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cancel ähnelt.
        /// </summary>
        public static string UserEditor_btnCancel {
            get {
                return ResourceManager.GetString("UserEditor.btnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allow user to set private settings ähnelt.
        /// </summary>
        public static string UserEditor_cbAllowPrivateSettings {
            get {
                return ResourceManager.GetString("UserEditor.cbAllowPrivateSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User account is activated ähnelt.
        /// </summary>
        public static string UserEditor_cbIsStatusActivated {
            get {
                return ResourceManager.GetString("UserEditor.cbIsStatusActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allow user to skip confirmation of run checks ähnelt.
        /// </summary>
        public static string UserEditor_cbMaySkipConfirmationOfRunChecks {
            get {
                return ResourceManager.GetString("UserEditor.cbMaySkipConfirmationOfRunChecks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DNA ähnelt.
        /// </summary>
        public static string UserEditor_cbModeDNA {
            get {
                return ResourceManager.GetString("UserEditor.cbModeDNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Protein ähnelt.
        /// </summary>
        public static string UserEditor_cbModeProtein {
            get {
                return ResourceManager.GetString("UserEditor.cbModeProtein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RNA ähnelt.
        /// </summary>
        public static string UserEditor_cbModeRNA {
            get {
                return ResourceManager.GetString("UserEditor.cbModeRNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Confirm password: ähnelt.
        /// </summary>
        public static string UserEditor_lblConfirmPassword {
            get {
                return ResourceManager.GetString("UserEditor.lblConfirmPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die First name: ähnelt.
        /// </summary>
        public static string UserEditor_lblFirstName {
            get {
                return ResourceManager.GetString("UserEditor.lblFirstName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Last name: ähnelt.
        /// </summary>
        public static string UserEditor_lblLastName {
            get {
                return ResourceManager.GetString("UserEditor.lblLastName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modes: ähnelt.
        /// </summary>
        public static string UserEditor_lblModes {
            get {
                return ResourceManager.GetString("UserEditor.lblModes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Options: ähnelt.
        /// </summary>
        public static string UserEditor_lblOptions {
            get {
                return ResourceManager.GetString("UserEditor.lblOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Password: ähnelt.
        /// </summary>
        public static string UserEditor_lblPassword {
            get {
                return ResourceManager.GetString("UserEditor.lblPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Role: ähnelt.
        /// </summary>
        public static string UserEditor_lblRole {
            get {
                return ResourceManager.GetString("UserEditor.lblRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User ID: ähnelt.
        /// </summary>
        public static string UserEditor_lblUserId {
            get {
                return ResourceManager.GetString("UserEditor.lblUserId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add ähnelt.
        /// </summary>
        public static string UserTable_btnAddUserAccount {
            get {
                return ResourceManager.GetString("UserTable.btnAddUserAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Show deactivated users ähnelt.
        /// </summary>
        public static string UserTable_cbShowDeactivatedUsers {
            get {
                return ResourceManager.GetString("UserTable.cbShowDeactivatedUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Create Date ähnelt.
        /// </summary>
        public static string UserTable_colCreationDateTime {
            get {
                return ResourceManager.GetString("UserTable.colCreationDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DNA ähnelt.
        /// </summary>
        public static string UserTable_colDNA {
            get {
                return ResourceManager.GetString("UserTable.colDNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die First Name ähnelt.
        /// </summary>
        public static string UserTable_colFirstName {
            get {
                return ResourceManager.GetString("UserTable.colFirstName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Change Date ähnelt.
        /// </summary>
        public static string UserTable_colLastModificationtionDateTime {
            get {
                return ResourceManager.GetString("UserTable.colLastModificationtionDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Last Name ähnelt.
        /// </summary>
        public static string UserTable_colLastName {
            get {
                return ResourceManager.GetString("UserTable.colLastName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Last Password Change ähnelt.
        /// </summary>
        public static string UserTable_colLastPwdChange {
            get {
                return ResourceManager.GetString("UserTable.colLastPwdChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skip confirmation of run checks ähnelt.
        /// </summary>
        public static string UserTable_colMaySkipConfirmationOfRunChecks {
            get {
                return ResourceManager.GetString("UserTable.colMaySkipConfirmationOfRunChecks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Private Settings ähnelt.
        /// </summary>
        public static string UserTable_colPrivateSettings {
            get {
                return ResourceManager.GetString("UserTable.colPrivateSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Protein ähnelt.
        /// </summary>
        public static string UserTable_colProtein {
            get {
                return ResourceManager.GetString("UserTable.colProtein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RNA ähnelt.
        /// </summary>
        public static string UserTable_colRNA {
            get {
                return ResourceManager.GetString("UserTable.colRNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Role ähnelt.
        /// </summary>
        public static string UserTable_colRole {
            get {
                return ResourceManager.GetString("UserTable.colRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User ID ähnelt.
        /// </summary>
        public static string UserTable_colUserId {
            get {
                return ResourceManager.GetString("UserTable.colUserId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User identities may be deactivated due to security reasons, but data generated by any user account are not affected. Deactivated ähnelt.
        /// </summary>
        public static string UserTable_DeactivatedUserAccountEntry {
            get {
                return ResourceManager.GetString("UserTable.DeactivatedUserAccountEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Define user account ähnelt.
        /// </summary>
        public static string UserTable_lblDefineUserAccount {
            get {
                return ResourceManager.GetString("UserTable.lblDefineUserAccount", resourceCulture);
            }
        }
    }
}
