namespace BRIVIMEX.ES.SWAT.HoleColoring.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.HoleColoring.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        internal static string MSG_DUPE {
            get {
                return ResourceManager.GetString("MSG_DUPE", resourceCulture);
            }
        }
        
        internal static string MSG_PART {
            get {
                return ResourceManager.GetString("MSG_PART", resourceCulture);
            }
        }
        
        internal static string TYPE_1 {
            get {
                return ResourceManager.GetString("TYPE_1", resourceCulture);
            }
        }
        
        internal static string TYPE_2 {
            get {
                return ResourceManager.GetString("TYPE_2", resourceCulture);
            }
        }
        
        internal static string TYPE_3 {
            get {
                return ResourceManager.GetString("TYPE_3", resourceCulture);
            }
        }
        
        internal static string TYPE_4 {
            get {
                return ResourceManager.GetString("TYPE_4", resourceCulture);
            }
        }
        
        internal static string TYPE_5 {
            get {
                return ResourceManager.GetString("TYPE_5", resourceCulture);
            }
        }
    }
}
