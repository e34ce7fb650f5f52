namespace BRIVIMEX.ES.SWAT.SketchFillet.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.SketchFillet.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   DLL_NAME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_001 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_002 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_003 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_004 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_005 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_006 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_007 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_008 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_009 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_010 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_011 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_012 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_013 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_013 {
            get {
                return ResourceManager.GetString("MSG_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TANTEN_SELECT_ORDER_WARNING1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TANTEN_SELECT_ORDER_WARNING1 {
            get {
                return ResourceManager.GetString("TANTEN_SELECT_ORDER_WARNING1", resourceCulture);
            }
        }
    }
}
