namespace Welrevia.Infrastructure.Resources {
    /// <summary>
    ///   リソースのローカライズなどのために、型付けされた文字列を検索するリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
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
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welrevia.Infrastructure.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup 操作の
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   Invalid context を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string AuthenticationDialog_InvalidContext {
            get {
                return ResourceManager.GetString("AuthenticationDialog_InvalidContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unknown error を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string AuthenticationDialog_UnknownError {
            get {
                return ResourceManager.GetString("AuthenticationDialog_UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Password you entered does not match. Please input again. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string ChangePasswordDialog_ConfirmPasswordError_msg {
            get {
                return ResourceManager.GetString("ChangePasswordDialog_ConfirmPasswordError_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid password. Please input again. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string ChangePasswordDialog_OldPasswordError_msg {
            get {
                return ResourceManager.GetString("ChangePasswordDialog_OldPasswordError_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The password has been changed. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string ChangePasswordDialog_PasswordChange_msg {
            get {
                return ResourceManager.GetString("ChangePasswordDialog_PasswordChange_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Your password has expired. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string ChangePasswordDialog_PasswordExpired_msg {
            get {
                return ResourceManager.GetString("ChangePasswordDialog_PasswordExpired_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DetectorTest has been canceled. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string DetectorTestTrigger_DetectorTestCancel {
            get {
                return ResourceManager.GetString("DetectorTestTrigger_DetectorTestCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector test aborted due to failures. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string DetectorTestTrigger_DetectorTestError {
            get {
                return ResourceManager.GetString("DetectorTestTrigger_DetectorTestError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Results of the detector test were accepted. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string DetectorTestTrigger_DetectorTestResultsAccepted {
            get {
                return ResourceManager.GetString("DetectorTestTrigger_DetectorTestResultsAccepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Results of the detector test were rejected. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string DetectorTestTrigger_DetectorTestResultsRejected {
            get {
                return ResourceManager.GetString("DetectorTestTrigger_DetectorTestResultsRejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector test was successful. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string DetectorTestTrigger_DetectorTestSuccess {
            get {
                return ResourceManager.GetString("DetectorTestTrigger_DetectorTestSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector test is starting. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string DetectorTestTrigger_StartDetectorTest {
            get {
                return ResourceManager.GetString("DetectorTestTrigger_StartDetectorTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DropIndex is greater than DragDropListEntryCount を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string DragDropUtilities_InvalidInsertionIndex {
            get {
                return ResourceManager.GetString("DragDropUtilities_InvalidInsertionIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Device is not available. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooseDialog_DeviceNotAvailable {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooseDialog_DeviceNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Directories(*.d*) を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooseDialog_DirectoriesFilter {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooseDialog_DirectoriesFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (File) を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooseDialog_FileTypeText {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooseDialog_FileTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (Folder) を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooseDialog_FolderTypeText {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooseDialog_FolderTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ".." を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooseDialog_UpIdentifierText {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooseDialog_UpIdentifierText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No drive found. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_DriveCountZero {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_DriveCountZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Failed to create new folder. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_FailedToCreateFolder {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_FailedToCreateFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cannot find or create filterItem. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_FilterItemNotInList {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_FilterItemNotInList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   lookinItemIndex is greater than lookinList size. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_IndexOfSelectedItemOfLookInListGreaterThanListSize {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_IndexOfSelectedItemOfLookInListGreaterThanListSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Value of lookinItemIndex is negative. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_IndexOfSelectedItemOfLookInListSmallerThanNull {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_IndexOfSelectedItemOfLookInListSmallerThanNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid directory. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_InvalidDirectory {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_InvalidDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid folder name. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_InvalidFolderName {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_InvalidFolderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Current entry is invalid. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_ItemTypeFilterListEntryIsInvalid {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_ItemTypeFilterListEntryIsInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ItemTypes can not empty. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_ItemTypeFilterListIsEmpty {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_ItemTypeFilterListIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   New folder を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_NewFolder {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_NewFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   selectedFilterValue must have the format (*.*){x}(*.*) where is {x} is only character. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_SelectedFilterValueInvalidFormat {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_SelectedFilterValueInvalidFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cannot call Show multiple times from the same instance. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_ShowDialogCallMoreThanOnceFromSameInstance {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_ShowDialogCallMoreThanOnceFromSameInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SizeWhereToLookInList is not nullable if hasMyComputerLocation setting is set and there is only one drive. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_SizeWhereToLookInListIsNull {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_SizeWhereToLookInListIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StartupPath does not exist. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_StartupPathDoesNotExist {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_StartupPathDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StartupPath is empty. を分かりやすい文字列に変換して返します。
        /// </summary>
        public static string FileOrDirectoryChooser_StartupPathEmpty {
            get {
                return ResourceManager.GetString("FileOrDirectoryChooser_StartupPathEmpty", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_CancelInsertTissue {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_CancelInsertTissue", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_CancelRemoveCartridge {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_CancelRemoveCartridge", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_CloggedInformationConfirmed {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_CloggedInformationConfirmed", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_ConfirmLatched {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_ConfirmLatched", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_FilterCheckCancel {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_FilterCheckCancel", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_FilterCheckError {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_FilterCheckError", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_FilterCheckFailure {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_FilterCheckFailure", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_GelInTissue {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_GelInTissue", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_HeardNoise {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_HeardNoise", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_InsertTissue {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_InsertTissue", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_NoGelInTissue {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_NoGelInTissue", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_NoNoise {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_NoNoise", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_Purge {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_Purge", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_PurgeError {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_PurgeError", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_PurgeOk {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_PurgeOk", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_RemoveCartridge {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_RemoveCartridge", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_RemoveTissue {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_RemoveTissue", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_StartFilterCheck {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_StartFilterCheck", resourceCulture);
            }
        }
        
        public static string FilterCheckTrigger_StartPurge {
            get {
                return ResourceManager.GetString("FilterCheckTrigger_StartPurge", resourceCulture);
            }
        }
        
        public static string LatchError {
            get {
                return ResourceManager.GetString("LatchError", resourceCulture);
            }
        }
        
        public static string LatchOk {
            get {
                return ResourceManager.GetString("LatchOk", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_CancelLeakageTest {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_CancelLeakageTest", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_ChangeInternalN2SupplyCanceled {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_ChangeInternalN2SupplyCanceled", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_ChangeInternalN2SupplyConfirmed {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_ChangeInternalN2SupplyConfirmed", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_ExternalN2SupplyUsed {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_ExternalN2SupplyUsed", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_FinishTest {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_FinishTest", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_InsertExternalN2SupplyInputTubingCanceled {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_InsertExternalN2SupplyInputTubingCanceled", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_InsertExternalN2SupplyInputTubingConfirmed {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_InsertExternalN2SupplyInputTubingConfirmed", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_InternalN2SupplyUsed {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_InternalN2SupplyUsed", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_LeakageTestError {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_LeakageTestError", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_PressureBuildupInternalN2SupplyComplete {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_PressureBuildupInternalN2SupplyComplete", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_PressureLowExternalN2Supply {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_PressureLowExternalN2Supply", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_PressureLowInternalN2Supply {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_PressureLowInternalN2Supply", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_PressureOkExternalN2Supply {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_PressureOkExternalN2Supply", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_PressureOkInternalN2Supply {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_PressureOkInternalN2Supply", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_PressureTestCancel {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_PressureTestCancel", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_PressureTestFailed {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_PressureTestFailed", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_PressureTestSuccess {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_PressureTestSuccess", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_RemoveExternalN2SupplyInputTubingCanceled {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_RemoveExternalN2SupplyInputTubingCanceled", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_RemoveExternalN2SupplyInputTubingConfirmed {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_RemoveExternalN2SupplyInputTubingConfirmed", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_StartFallbackPressureTest {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_StartFallbackPressureTest", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_StartLeakageTest {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_StartLeakageTest", resourceCulture);
            }
        }
        
        public static string LeakageTestTrigger_StartPressureTest {
            get {
                return ResourceManager.GetString("LeakageTestTrigger_StartPressureTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cannot handle action value を分かり易い文字列に変換して返します。
        /// </summary>
        public static string WelreviaViewBase_UnexpectedActionValue {
            get {
                return ResourceManager.GetString("WelreviaViewBase_UnexpectedActionValue", resourceCulture);
            }
        }
        
        public static string StartUnlatch {
            get {
                return ResourceManager.GetString("StartUnlatch", resourceCulture);
            }
        }
        
        public static string UndoManager_CannotPerformRedo {
            get {
                return ResourceManager.GetString("UndoManager_CannotPerformRedo", resourceCulture);
            }
        }
        
        public static string UndoManager_CannotPerformUndo {
            get {
                return ResourceManager.GetString("UndoManager_CannotPerformUndo", resourceCulture);
            }
        }
        
        public static string UnlatchError {
            get {
                return ResourceManager.GetString("UnlatchError", resourceCulture);
            }
        }
        
        public static string UnlatchOk {
            get {
                return ResourceManager.GetString("UnlatchOk", resourceCulture);
            }
        }
    }
}
