namespace RALTEVO {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class AppResources {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("RALTEVO.AppResources", typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AuxEcuItem1 {
            get {
                return ResourceManager.GetString("AuxEcuItem1", resourceCulture);
            }
        }
        
        internal static string AuxEcuItem2 {
            get {
                return ResourceManager.GetString("AuxEcuItem2", resourceCulture);
            }
        }
        
        internal static string AuxEcuItem3 {
            get {
                return ResourceManager.GetString("AuxEcuItem3", resourceCulture);
            }
        }
        
        internal static string AuxEcuItem4 {
            get {
                return ResourceManager.GetString("AuxEcuItem4", resourceCulture);
            }
        }
        
        internal static string AuxEcuItem5 {
            get {
                return ResourceManager.GetString("AuxEcuItem5", resourceCulture);
            }
        }
        
        internal static string AuxEcuItem6 {
            get {
                return ResourceManager.GetString("AuxEcuItem6", resourceCulture);
            }
        }
        
        internal static string AuxEcuItem7 {
            get {
                return ResourceManager.GetString("AuxEcuItem7", resourceCulture);
            }
        }
        
        internal static string AuxEcuItem8 {
            get {
                return ResourceManager.GetString("AuxEcuItem8", resourceCulture);
            }
        }
        
        internal static string AuxEcuItemShort1 {
            get {
                return ResourceManager.GetString("AuxEcuItemShort1", resourceCulture);
            }
        }
        
        internal static string AuxEcuItemShort2 {
            get {
                return ResourceManager.GetString("AuxEcuItemShort2", resourceCulture);
            }
        }
        
        internal static string AuxEcuItemShort3 {
            get {
                return ResourceManager.GetString("AuxEcuItemShort3", resourceCulture);
            }
        }
        
        internal static string AuxEcuItemShort4 {
            get {
                return ResourceManager.GetString("AuxEcuItemShort4", resourceCulture);
            }
        }
        
        internal static string AuxEcuItemShort5 {
            get {
                return ResourceManager.GetString("AuxEcuItemShort5", resourceCulture);
            }
        }
        
        internal static string AuxEcuItemShort6 {
            get {
                return ResourceManager.GetString("AuxEcuItemShort6", resourceCulture);
            }
        }
        
        internal static string AuxEcuItemShort7 {
            get {
                return ResourceManager.GetString("AuxEcuItemShort7", resourceCulture);
            }
        }
        
        internal static string AuxEcuItemShort8 {
            get {
                return ResourceManager.GetString("AuxEcuItemShort8", resourceCulture);
            }
        }
        
        internal static string ClearFaultList {
            get {
                return ResourceManager.GetString("ClearFaultList", resourceCulture);
            }
        }
        
        internal static string EcuControlMode {
            get {
                return ResourceManager.GetString("EcuControlMode", resourceCulture);
            }
        }
        
        internal static string EcuDataTitle {
            get {
                return ResourceManager.GetString("EcuDataTitle", resourceCulture);
            }
        }
        
        internal static string ErrorDataString {
            get {
                return ResourceManager.GetString("ErrorDataString", resourceCulture);
            }
        }
        
        internal static string FailtDtcClear {
            get {
                return ResourceManager.GetString("FailtDtcClear", resourceCulture);
            }
        }
        
        internal static string FinishDtcCode {
            get {
                return ResourceManager.GetString("FinishDtcCode", resourceCulture);
            }
        }
        
        internal static string GaugeItem1 {
            get {
                return ResourceManager.GetString("GaugeItem1", resourceCulture);
            }
        }
        
        internal static string GaugeItem10 {
            get {
                return ResourceManager.GetString("GaugeItem10", resourceCulture);
            }
        }
        
        internal static string GaugeItem11 {
            get {
                return ResourceManager.GetString("GaugeItem11", resourceCulture);
            }
        }
        
        internal static string GaugeItem12 {
            get {
                return ResourceManager.GetString("GaugeItem12", resourceCulture);
            }
        }
        
        internal static string GaugeItem13 {
            get {
                return ResourceManager.GetString("GaugeItem13", resourceCulture);
            }
        }
        
        internal static string GaugeItem2 {
            get {
                return ResourceManager.GetString("GaugeItem2", resourceCulture);
            }
        }
        
        internal static string GaugeItem3 {
            get {
                return ResourceManager.GetString("GaugeItem3", resourceCulture);
            }
        }
        
        internal static string GaugeItem4 {
            get {
                return ResourceManager.GetString("GaugeItem4", resourceCulture);
            }
        }
        
        internal static string GaugeItem5 {
            get {
                return ResourceManager.GetString("GaugeItem5", resourceCulture);
            }
        }
        
        internal static string GaugeItem6 {
            get {
                return ResourceManager.GetString("GaugeItem6", resourceCulture);
            }
        }
        
        internal static string GaugeItem7 {
            get {
                return ResourceManager.GetString("GaugeItem7", resourceCulture);
            }
        }
        
        internal static string GaugeItem8 {
            get {
                return ResourceManager.GetString("GaugeItem8", resourceCulture);
            }
        }
        
        internal static string GaugeItem9 {
            get {
                return ResourceManager.GetString("GaugeItem9", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort1 {
            get {
                return ResourceManager.GetString("GaugeItemShort1", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort10 {
            get {
                return ResourceManager.GetString("GaugeItemShort10", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort11 {
            get {
                return ResourceManager.GetString("GaugeItemShort11", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort12 {
            get {
                return ResourceManager.GetString("GaugeItemShort12", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort13 {
            get {
                return ResourceManager.GetString("GaugeItemShort13", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort2 {
            get {
                return ResourceManager.GetString("GaugeItemShort2", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort3 {
            get {
                return ResourceManager.GetString("GaugeItemShort3", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort4 {
            get {
                return ResourceManager.GetString("GaugeItemShort4", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort5 {
            get {
                return ResourceManager.GetString("GaugeItemShort5", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort6 {
            get {
                return ResourceManager.GetString("GaugeItemShort6", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort7 {
            get {
                return ResourceManager.GetString("GaugeItemShort7", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort8 {
            get {
                return ResourceManager.GetString("GaugeItemShort8", resourceCulture);
            }
        }
        
        internal static string GaugeItemShort9 {
            get {
                return ResourceManager.GetString("GaugeItemShort9", resourceCulture);
            }
        }
        
        internal static string NotSupportedChart {
            get {
                return ResourceManager.GetString("NotSupportedChart", resourceCulture);
            }
        }
        
        internal static string NotSupportedString {
            get {
                return ResourceManager.GetString("NotSupportedString", resourceCulture);
            }
        }
        
        internal static string NotSupportString {
            get {
                return ResourceManager.GetString("NotSupportString", resourceCulture);
            }
        }
        
        internal static string ObdDataTitle {
            get {
                return ResourceManager.GetString("ObdDataTitle", resourceCulture);
            }
        }
        
        internal static string PressBackBtn {
            get {
                return ResourceManager.GetString("PressBackBtn", resourceCulture);
            }
        }
        
        internal static string ProgramExit {
            get {
                return ResourceManager.GetString("ProgramExit", resourceCulture);
            }
        }
        
        internal static string RefreshFaultList {
            get {
                return ResourceManager.GetString("RefreshFaultList", resourceCulture);
            }
        }
        
        internal static string RequestDtcClear {
            get {
                return ResourceManager.GetString("RequestDtcClear", resourceCulture);
            }
        }
        
        internal static string RequestDtcCode {
            get {
                return ResourceManager.GetString("RequestDtcCode", resourceCulture);
            }
        }
        
        internal static string SaveFileFail {
            get {
                return ResourceManager.GetString("SaveFileFail", resourceCulture);
            }
        }
        
        internal static string SaveFilePass {
            get {
                return ResourceManager.GetString("SaveFilePass", resourceCulture);
            }
        }
        
        internal static string SettingGaugeTitle1 {
            get {
                return ResourceManager.GetString("SettingGaugeTitle1", resourceCulture);
            }
        }
        
        internal static string SettingGaugeTitle2 {
            get {
                return ResourceManager.GetString("SettingGaugeTitle2", resourceCulture);
            }
        }
        
        internal static string SettingGaugeTitle3 {
            get {
                return ResourceManager.GetString("SettingGaugeTitle3", resourceCulture);
            }
        }
        
        internal static string SettingGaugeTitle4 {
            get {
                return ResourceManager.GetString("SettingGaugeTitle4", resourceCulture);
            }
        }
        
        internal static string SettingGaugeTitle5 {
            get {
                return ResourceManager.GetString("SettingGaugeTitle5", resourceCulture);
            }
        }
        
        internal static string SettingGaugeTitle6 {
            get {
                return ResourceManager.GetString("SettingGaugeTitle6", resourceCulture);
            }
        }
        
        internal static string SettingGaugeTitleMain {
            get {
                return ResourceManager.GetString("SettingGaugeTitleMain", resourceCulture);
            }
        }
        
        internal static string TitleControl {
            get {
                return ResourceManager.GetString("TitleControl", resourceCulture);
            }
        }
        
        internal static string TitleDtc {
            get {
                return ResourceManager.GetString("TitleDtc", resourceCulture);
            }
        }
        
        internal static string TitleFaultList {
            get {
                return ResourceManager.GetString("TitleFaultList", resourceCulture);
            }
        }
        
        internal static string TitleLog {
            get {
                return ResourceManager.GetString("TitleLog", resourceCulture);
            }
        }
        
        internal static string TitleRealtime {
            get {
                return ResourceManager.GetString("TitleRealtime", resourceCulture);
            }
        }
        
        internal static string TitleSetting {
            get {
                return ResourceManager.GetString("TitleSetting", resourceCulture);
            }
        }
    }
}
