namespace Welrevia.Infrastructure.Resources {
    /// <summary>
    ///   リソースのローカライズなどのために、型付けされた文字列を検索するリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class LogMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LogMessages() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welrevia.Infrastructure.Resources.LogMessages", typeof(LogMessages).Assembly);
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
        ///   IsBusy
        /// </summary>
        public static string AsyncServiceBase_BusyCheck_IsBusy_Msg {
            get {
                return ResourceManager.GetString("AsyncServiceBase_BusyCheck_IsBusy_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IsNotBusy
        /// </summary>
        public static string AsyncServiceBase_BusyCheck_IsNotBusy_Msg {
            get {
                return ResourceManager.GetString("AsyncServiceBase_BusyCheck_IsNotBusy_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IsNotBusy, HandleId:  {0}
        /// </summary>
        public static string AsyncServiceBase_BusyCheck_IsNotBusyWithHandleId_Msg {
            get {
                return ResourceManager.GetString("AsyncServiceBase_BusyCheck_IsNotBusyWithHandleId_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, Parameter: {2}{3}, IsNotNull
        /// </summary>
        public static string AsyncServiceBase_CheckParameterNotNull_ParamIsNotNull {
            get {
                return ResourceManager.GetString("AsyncServiceBase_CheckParameterNotNull_ParamIsNotNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, Parameter: {2}{3}, IsNull
        /// </summary>
        public static string AsyncServiceBase_CheckParameterNotNull_ParamIsNull {
            get {
                return ResourceManager.GetString("AsyncServiceBase_CheckParameterNotNull_ParamIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, Parameter: {2}{3}, Invalid
        ///Message: {4}
        /// </summary>
        public static string AsyncServiceBase_CheckParameterValidation_ParamValidation_Invalid_Msg {
            get {
                return ResourceManager.GetString("AsyncServiceBase_CheckParameterValidation_ParamValidation_Invalid_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, Parameter: {2}{3}, Valid
        /// </summary>
        public static string AsyncServiceBase_CheckParameterValidation_ParamValidation_Valid_Msg {
            get {
                return ResourceManager.GetString("AsyncServiceBase_CheckParameterValidation_ParamValidation_Valid_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StartThread. (ThreadName: {0}, HandleId: {1})
        /// </summary>
        public static string AsyncServiceBase_StartThread_Started_Msg {
            get {
                return ResourceManager.GetString("AsyncServiceBase_StartThread_Started_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StopThread
        /// </summary>
        public static string AsyncServiceBase_StopThread_Triggered_Msg {
            get {
                return ResourceManager.GetString("AsyncServiceBase_StopThread_Triggered_Msg", resourceCulture);
            }
        }
        
        public static string ConfirmationDialog_RequestLog {
            get {
                return ResourceManager.GetString("ConfirmationDialog_RequestLog", resourceCulture);
            }
        }
        
        public static string ConfirmationDialog_ResponseLog {
            get {
                return ResourceManager.GetString("ConfirmationDialog_ResponseLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IsWarning:{0}, Message:{1}, Reason:{2}, Recovery:{3}
        /// </summary>
        public static string ErrorDialog_LogDisplayEntry {
            get {
                return ResourceManager.GetString("ErrorDialog_LogDisplayEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, InstanceId:{2}, Already Subscribed!
        /// </summary>
        public static string WelreviaEventBase_DuplicateSubscribe {
            get {
                return ResourceManager.GetString("WelreviaEventBase_DuplicateSubscribe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, InstanceId:{2}
        /// </summary>
        public static string WelreviaEventBase_Publish {
            get {
                return ResourceManager.GetString("WelreviaEventBase_Publish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, InstanceId:{2}
        /// </summary>
        public static string WelreviaEventBase_Subscribe {
            get {
                return ResourceManager.GetString("WelreviaEventBase_Subscribe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, InstanceId:{2}
        /// </summary>
        public static string WelreviaEventBase_Unsubscribe {
            get {
                return ResourceManager.GetString("WelreviaEventBase_Unsubscribe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, Command: {2}{3}, Executed
        /// </summary>
        public static string WelreviaParameterCommand_CommandExecuted {
            get {
                return ResourceManager.GetString("WelreviaParameterCommand_CommandExecuted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, Command: {2}{3}, NotExecuted
        /// </summary>
        public static string WelreviaParameterCommand_CommandNotExecuted {
            get {
                return ResourceManager.GetString("WelreviaParameterCommand_CommandNotExecuted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, ViewName: {2}{3}, Initialize
        /// </summary>
        public static string WelreviaViewBase_Initialize {
            get {
                return ResourceManager.GetString("WelreviaViewBase_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, ViewName: {2}{3},Initialized
        /// </summary>
        public static string WelreviaViewBase_Initialized {
            get {
                return ResourceManager.GetString("WelreviaViewBase_Initialized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}, ValueChanged By User, ChangedValue: {1}, PropertyName:{2}
        /// </summary>
        public static string WelreviaViewBase_ValueChangedByUser {
            get {
                return ResourceManager.GetString("WelreviaViewBase_ValueChangedByUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, ViewName: {2}{3}, View.Loaded
        /// </summary>
        public static string WelreviaViewBase_ViewLoaded {
            get {
                return ResourceManager.GetString("WelreviaViewBase_ViewLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, ViewName: {2}{3}, View.Unloaded
        /// </summary>
        public static string WelreviaViewBase_ViewUnloaded {
            get {
                return ResourceManager.GetString("WelreviaViewBase_ViewUnloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: new, ServiceName: {0}, HandleId: {1}
        /// </summary>
        public static string ServiceBase_CreateService {
            get {
                return ResourceManager.GetString("ServiceBase_CreateService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: new, ViewModelName: {0}, HandleId: {1}
        /// </summary>
        public static string ViewModelBase_CreateViewModel {
            get {
                return ResourceManager.GetString("ViewModelBase_CreateViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, ViewName: {2}{3}, Resolve
        /// </summary>
        public static string ViewModelBase_Resolve {
            get {
                return ResourceManager.GetString("ViewModelBase_Resolve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, ViewName: {2}{3},Resolved
        /// </summary>
        public static string ViewModelBase_Resolved {
            get {
                return ResourceManager.GetString("ViewModelBase_Resolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, {2}{3}, ViewVisibility, Before: {4}, After: {5}
        /// </summary>
        public static string ViewModelBase_ViewVisibilityChanged {
            get {
                return ResourceManager.GetString("ViewModelBase_ViewVisibilityChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method: {0}.{1}, ModelName: {2}{3}, EventName: {4}, WaitCursor: {5}
        /// </summary>
        public static string ViewModelBase_WaitCursor {
            get {
                return ResourceManager.GetString("ViewModelBase_WaitCursor", resourceCulture);
            }
        }
    }
}
