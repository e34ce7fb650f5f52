namespace BRIVIMEX.ES.SWAT.RenameFiles.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.RenameFiles.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        internal static string CapBtnSetTarget_1 {
            get {
                return ResourceManager.GetString("CapBtnSetTarget_1", resourceCulture);
            }
        }
        
        internal static string CapBtnSetTarget_2 {
            get {
                return ResourceManager.GetString("CapBtnSetTarget_2", resourceCulture);
            }
        }
        
        internal static string FILTER_SHOW_ALL {
            get {
                return ResourceManager.GetString("FILTER_SHOW_ALL", resourceCulture);
            }
        }
        
        internal static string FILTER_SHOW_NONVIRTUAL {
            get {
                return ResourceManager.GetString("FILTER_SHOW_NONVIRTUAL", resourceCulture);
            }
        }
        
        internal static string FILTER_SHOW_VIRTUAL {
            get {
                return ResourceManager.GetString("FILTER_SHOW_VIRTUAL", resourceCulture);
            }
        }
        
        internal static string MSG_ACCESS {
            get {
                return ResourceManager.GetString("MSG_ACCESS", resourceCulture);
            }
        }
        
        internal static string MSG_CHK_OK {
            get {
                return ResourceManager.GetString("MSG_CHK_OK", resourceCulture);
            }
        }
        
        internal static string MSG_CLEAR {
            get {
                return ResourceManager.GetString("MSG_CLEAR", resourceCulture);
            }
        }
        
        internal static string MSG_DIFF {
            get {
                return ResourceManager.GetString("MSG_DIFF", resourceCulture);
            }
        }
        
        internal static string MSG_ERR {
            get {
                return ResourceManager.GetString("MSG_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_INVALIDNAME {
            get {
                return ResourceManager.GetString("MSG_INVALIDNAME", resourceCulture);
            }
        }
        
        internal static string MSG_NOITEM {
            get {
                return ResourceManager.GetString("MSG_NOITEM", resourceCulture);
            }
        }
        
        internal static string MSG_NOOFLD {
            get {
                return ResourceManager.GetString("MSG_NOOFLD", resourceCulture);
            }
        }
        
        internal static string MSG_NOTARGET {
            get {
                return ResourceManager.GetString("MSG_NOTARGET", resourceCulture);
            }
        }
        
        internal static string MSG_OVERLAP {
            get {
                return ResourceManager.GetString("MSG_OVERLAP", resourceCulture);
            }
        }
        
        internal static string MSG_OVERLAP_ASM {
            get {
                return ResourceManager.GetString("MSG_OVERLAP_ASM", resourceCulture);
            }
        }
        
        internal static string MSG_RECOVER {
            get {
                return ResourceManager.GetString("MSG_RECOVER", resourceCulture);
            }
        }
        
        internal static string MSG_REF_CHG {
            get {
                return ResourceManager.GetString("MSG_REF_CHG", resourceCulture);
            }
        }
        
        internal static string MSG_RENAME {
            get {
                return ResourceManager.GetString("MSG_RENAME", resourceCulture);
            }
        }
        
        internal static string MSG_RENAME_ERR {
            get {
                return ResourceManager.GetString("MSG_RENAME_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_SAVE_ERR {
            get {
                return ResourceManager.GetString("MSG_SAVE_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_UPDATED {
            get {
                return ResourceManager.GetString("MSG_UPDATED", resourceCulture);
            }
        }
        
        internal static string MSG_UPSUB {
            get {
                return ResourceManager.GetString("MSG_UPSUB", resourceCulture);
            }
        }
        
        internal static string MSG_VAULT {
            get {
                return ResourceManager.GetString("MSG_VAULT", resourceCulture);
            }
        }
        
        internal static string VIRTUAL_PATH_NAME {
            get {
                return ResourceManager.GetString("VIRTUAL_PATH_NAME", resourceCulture);
            }
        }
        
    }
}
