namespace BRIVIMEX.ES.SWAT.PropertyCheck.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.PropertyCheck.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        internal static string dlg_Filter1 {
            get {
                return ResourceManager.GetString("dlg_Filter1", resourceCulture);
            }
        }
        
        internal static string dlg_Filter2 {
            get {
                return ResourceManager.GetString("dlg_Filter2", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string TEMP_HeaderName1 {
            get {
                return ResourceManager.GetString("TEMP_HeaderName1", resourceCulture);
            }
        }
        
        internal static string TEMP_HeaderName2 {
            get {
                return ResourceManager.GetString("TEMP_HeaderName2", resourceCulture);
            }
        }
        
        internal static string TEMP_HeaderName3 {
            get {
                return ResourceManager.GetString("TEMP_HeaderName3", resourceCulture);
            }
        }
        
        internal static string TEMP_HeaderName4 {
            get {
                return ResourceManager.GetString("TEMP_HeaderName4", resourceCulture);
            }
        }
        
        internal static string TEMP_HeaderName5 {
            get {
                return ResourceManager.GetString("TEMP_HeaderName5", resourceCulture);
            }
        }
        
        internal static string TEMP_HeaderName6 {
            get {
                return ResourceManager.GetString("TEMP_HeaderName6", resourceCulture);
            }
        }
        
        internal static string TEMP_PropertyType1 {
            get {
                return ResourceManager.GetString("TEMP_PropertyType1", resourceCulture);
            }
        }
        
        internal static string TEMP_PropertyType2 {
            get {
                return ResourceManager.GetString("TEMP_PropertyType2", resourceCulture);
            }
        }
        
        internal static string TEMP_RuleName1 {
            get {
                return ResourceManager.GetString("TEMP_RuleName1", resourceCulture);
            }
        }
        
        internal static string TEMP_RuleName2 {
            get {
                return ResourceManager.GetString("TEMP_RuleName2", resourceCulture);
            }
        }
        
        internal static string TEMP_RuleName3 {
            get {
                return ResourceManager.GetString("TEMP_RuleName3", resourceCulture);
            }
        }
        
        internal static string MSG_Result1 {
            get {
                return ResourceManager.GetString("MSG_Result1", resourceCulture);
            }
        }
        
        internal static string MSG_Result2 {
            get {
                return ResourceManager.GetString("MSG_Result2", resourceCulture);
            }
        }
        
        internal static string MSG_Result3 {
            get {
                return ResourceManager.GetString("MSG_Result3", resourceCulture);
            }
        }
        
        internal static string MSG_Result4 {
            get {
                return ResourceManager.GetString("MSG_Result4", resourceCulture);
            }
        }
        
        internal static string RESULT_HeaderName1 {
            get {
                return ResourceManager.GetString("RESULT_HeaderName1", resourceCulture);
            }
        }
        
        internal static string RESULT_HeaderName5 {
            get {
                return ResourceManager.GetString("RESULT_HeaderName5", resourceCulture);
            }
        }
        
        internal static string RESULT_HeaderName7 {
            get {
                return ResourceManager.GetString("RESULT_HeaderName7", resourceCulture);
            }
        }
        
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
    }
}
