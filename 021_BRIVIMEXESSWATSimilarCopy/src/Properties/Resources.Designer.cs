namespace BRIVIMEX.ES.SWAT.SimilarCopy.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.SimilarCopy.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   リソースの検索に使用するカルチャを取得または設定します。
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
        
        internal static string BTN_001 {
            get {
                return ResourceManager.GetString("BTN_001", resourceCulture);
            }
        }
        
        internal static string BTN_002 {
            get {
                return ResourceManager.GetString("BTN_002", resourceCulture);
            }
        }
        
        internal static string BTN_003 {
            get {
                return ResourceManager.GetString("BTN_003", resourceCulture);
            }
        }
        
        internal static string BTN_004 {
            get {
                return ResourceManager.GetString("BTN_004", resourceCulture);
            }
        }
        
        internal static string BTN_005 {
            get {
                return ResourceManager.GetString("BTN_005", resourceCulture);
            }
        }
        
        internal static string BTN_006 {
            get {
                return ResourceManager.GetString("BTN_006", resourceCulture);
            }
        }
        
        internal static string DGV_001 {
            get {
                return ResourceManager.GetString("DGV_001", resourceCulture);
            }
        }
        
        internal static string DGV_002 {
            get {
                return ResourceManager.GetString("DGV_002", resourceCulture);
            }
        }
        
        internal static string DLG_001 {
            get {
                return ResourceManager.GetString("DLG_001", resourceCulture);
            }
        }
        
        internal static string DLG_002 {
            get {
                return ResourceManager.GetString("DLG_002", resourceCulture);
            }
        }
        
        internal static string DLG_003 {
            get {
                return ResourceManager.GetString("DLG_003", resourceCulture);
            }
        }
        
        internal static string DLG_004 {
            get {
                return ResourceManager.GetString("DLG_004", resourceCulture);
            }
        }
        
        internal static string DLG_005 {
            get {
                return ResourceManager.GetString("DLG_005", resourceCulture);
            }
        }
        
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Icon_Assembly {
            get {
                object obj = ResourceManager.GetObject("Icon_Assembly", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Icon_Drawing {
            get {
                object obj = ResourceManager.GetObject("Icon_Drawing", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Icon_Folder {
            get {
                object obj = ResourceManager.GetObject("Icon_Folder", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Icon_Part {
            get {
                object obj = ResourceManager.GetObject("Icon_Part", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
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
        
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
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
        
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        internal static string MSG_013 {
            get {
                return ResourceManager.GetString("MSG_013", resourceCulture);
            }
        }
        
        internal static string MSG_014 {
            get {
                return ResourceManager.GetString("MSG_014", resourceCulture);
            }
        }
        
        internal static string MSG_015 {
            get {
                return ResourceManager.GetString("MSG_015", resourceCulture);
            }
        }
        
        internal static string MSG_016 {
            get {
                return ResourceManager.GetString("MSG_016", resourceCulture);
            }
        }
        
        internal static string MSG_017 {
            get {
                return ResourceManager.GetString("MSG_017", resourceCulture);
            }
        }
        
        internal static string MSG_018 {
            get {
                return ResourceManager.GetString("MSG_018", resourceCulture);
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
        
        internal static string MSG_028 {
            get {
                return ResourceManager.GetString("MSG_028", resourceCulture);
            }
        }
        
        internal static string MSG_029 {
            get {
                return ResourceManager.GetString("MSG_029", resourceCulture);
            }
        }
        
        internal static string STR_001 {
            get {
                return ResourceManager.GetString("STR_001", resourceCulture);
            }
        }
        
        internal static string STR_002 {
            get {
                return ResourceManager.GetString("STR_002", resourceCulture);
            }
        }
        
        internal static string TXT_001 {
            get {
                return ResourceManager.GetString("TXT_001", resourceCulture);
            }
        }
        
        internal static string TXT_002 {
            get {
                return ResourceManager.GetString("TXT_002", resourceCulture);
            }
        }
        
        internal static string TXT_003 {
            get {
                return ResourceManager.GetString("TXT_003", resourceCulture);
            }
        }
        
        internal static string TXT_004 {
            get {
                return ResourceManager.GetString("TXT_004", resourceCulture);
            }
        }
        
        internal static string TXT_005 {
            get {
                return ResourceManager.GetString("TXT_005", resourceCulture);
            }
        }
        
        internal static string TXT_006 {
            get {
                return ResourceManager.GetString("TXT_006", resourceCulture);
            }
        }
        
        internal static string TXT_007 {
            get {
                return ResourceManager.GetString("TXT_007", resourceCulture);
            }
        }
        
        internal static string TXT_008 {
            get {
                return ResourceManager.GetString("TXT_008", resourceCulture);
            }
        }
    }
}
