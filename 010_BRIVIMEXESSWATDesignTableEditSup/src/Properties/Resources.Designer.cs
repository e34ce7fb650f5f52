namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.DesignTableEditSupport.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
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
        
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        internal static string MSG_019 {
            get {
                return ResourceManager.GetString("MSG_019", resourceCulture);
            }
        }
        
        internal static string MSG_020 {
            get {
                return ResourceManager.GetString("MSG_020", resourceCulture);
            }
        }
        
        internal static string MSG_021 {
            get {
                return ResourceManager.GetString("MSG_021", resourceCulture);
            }
        }
        
        internal static string MSG_022 {
            get {
                return ResourceManager.GetString("MSG_022", resourceCulture);
            }
        }
        
        internal static string MSG_023 {
            get {
                return ResourceManager.GetString("MSG_023", resourceCulture);
            }
        }
        
        internal static string MSG_024 {
            get {
                return ResourceManager.GetString("MSG_024", resourceCulture);
            }
        }
        
        internal static string MSG_025 {
            get {
                return ResourceManager.GetString("MSG_025", resourceCulture);
            }
        }
        
        internal static string MSG_026 {
            get {
                return ResourceManager.GetString("MSG_026", resourceCulture);
            }
        }
        
        internal static string MSG_027 {
            get {
                return ResourceManager.GetString("MSG_027", resourceCulture);
            }
        }
        
        internal static string MSG_037 {
            get {
                return ResourceManager.GetString("MSG_037", resourceCulture);
            }
        }
        
        internal static string MSG_038 {
            get {
                return ResourceManager.GetString("MSG_038", resourceCulture);
            }
        }
        
        internal static string MSG_039 {
            get {
                return ResourceManager.GetString("MSG_039", resourceCulture);
            }
        }
    }
}
