namespace BRIVIMEX.ES.SWAT.CaptureImage.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.CaptureImage.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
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
        
        internal static string CMB_001 {
            get {
                return ResourceManager.GetString("CMB_001", resourceCulture);
            }
        }
        
        internal static string CMB_002 {
            get {
                return ResourceManager.GetString("CMB_002", resourceCulture);
            }
        }
        
        internal static string CMB_003 {
            get {
                return ResourceManager.GetString("CMB_003", resourceCulture);
            }
        }
        
        internal static string CMB_004 {
            get {
                return ResourceManager.GetString("CMB_004", resourceCulture);
            }
        }
        
        internal static string CMB_005 {
            get {
                return ResourceManager.GetString("CMB_005", resourceCulture);
            }
        }
        
        internal static string CMB_006 {
            get {
                return ResourceManager.GetString("CMB_006", resourceCulture);
            }
        }
        
        internal static string CMB_007 {
            get {
                return ResourceManager.GetString("CMB_007", resourceCulture);
            }
        }
        
        internal static string CMB_008 {
            get {
                return ResourceManager.GetString("CMB_008", resourceCulture);
            }
        }
        
        internal static string CMB_009 {
            get {
                return ResourceManager.GetString("CMB_009", resourceCulture);
            }
        }
        
        internal static string CMB_010 {
            get {
                return ResourceManager.GetString("CMB_010", resourceCulture);
            }
        }
    }
}
