namespace BRIVIMEX.ES.SWAT.SearchForReference.Properties {
    /// <summary>
    ///   一個強型別的資源類別，用於查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動產生的，透過 StronglyTypedResourceBuilder
    // 類別來利用類似 ResGen 或 Visual Studio 的工具。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (以 /str 選項) 或重建您的 VS 專案。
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
        ///   傳回這個類別使用的快取 ResourceManager 執行個體。
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.SearchForReference.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象為所有
        ///   使用這個強型別資源類別的資源查閱。
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查詢當地語系化字串。
        /// </summary>
        internal static string DGV_001 {
            get {
                return ResourceManager.GetString("DGV_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 檔案路徑 之類的當地語系化字串。
        /// </summary>
        internal static string DGV_002 {
            get {
                return ResourceManager.GetString("DGV_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢當地語系化字串。
        /// </summary>
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 移動先フォルダ: 之類的當地語系化字串。
        /// </summary>
        internal static string LBL_001 {
            get {
                return ResourceManager.GetString("LBL_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 固定ドライブ以外のフォルダは指定できません。 之類的當地語系化字串。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ドライブの準備ができていません。 之類的當地語系化字串。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ネットワーク上のフォルダは指定できません。 之類的當地語系化字串。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢當地語系化字串。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢當地語系化字串。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢當地語系化字串。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 次のファイルは移動できませんでした。 之類的當地語系化字串。
        /// </summary>
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ファイルの移動が終了しました。 之類的當地語系化字串。
        /// </summary>
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢當地語系化字串。
        /// </summary>
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
    }
}
